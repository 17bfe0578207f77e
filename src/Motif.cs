/*
 * Reads one motif record, line by line, from an open text reader into string arrays whose sizes
 * come from SpeciesNum and GeneNum. The counts must be set through the constructor before
 * ReadAMotif runs, since they fix every array size and loop bound. With the parameterless
 * constructor both are zero, so no instance lines are read.
 */
using System;
using System.IO;
using System.Windows.Forms;


class Motif
{
    public int SpeciesNum;
    public int GeneNum;
    public string Name;
    public string SignificanceScore;
    public string Width;
    public string[] MotifConcensus;
    public string[] GeneName;
    public string[,,] ProbabilityMatrix;
    public string[,] MotifInstance;

    public Motif(int sn, int gn)
    {
        this.SpeciesNum = sn;
        this.GeneNum = gn;
    }
    public Motif()
    {
        this.SpeciesNum = 0;
        this.GeneNum = 0;
    }
    public void ReadAMotif(StreamReader sr)
    {
        string raw;
        string[] tmp;
        //read name, score and width
        raw = sr.ReadLine();
        char[] separators = { ' ', '\t' };
        // RemoveEmptyEntries lets runs of spaces or tabs act as one separator.
        tmp = raw.Split(separators, System.StringSplitOptions.RemoveEmptyEntries);
        Name = tmp[0];
        SignificanceScore = tmp[1];
        Width = tmp[2];
        //read consensus
        raw = sr.ReadLine();
        tmp = raw.Split(separators, System.StringSplitOptions.RemoveEmptyEntries);
        MotifConcensus = new string[(SpeciesNum)];
        for (int mc = 0; mc < (SpeciesNum); mc++)
        {
            MotifConcensus.SetValue(tmp[mc], mc);
        }

        //read width
        int width = Convert.ToInt32(Width);
        // Indexed by species, motif position, then the four per-base columns of a row.
        ProbabilityMatrix = new string[SpeciesNum, width, 4];

        //read one row per motif position
        for (int i = 0; i < width; i++)
        {
            raw = sr.ReadLine();
            tmp = raw.Split(separators, System.StringSplitOptions.RemoveEmptyEntries);
            for (int k = 0; k < (SpeciesNum); k++)
            {

                for (int w = 0; w < 4; w++)
                {
                   
                    // Each row holds four values per species side by side, so species 1, column 2
                    // reads token 1*4+2=6.
                    ProbabilityMatrix.SetValue(tmp[k * 4 + w], k, i, w);
                }
            }
            
        }
        
        //---------------------read instance
        
         MotifInstance = new string[GeneNum, (SpeciesNum) * 2];
         GeneName = new string[GeneNum];
         for (int j= 0; j < (GeneNum) ; j++)
        {
            raw = sr.ReadLine();
            // Token 0 is the gene name, followed by a position and strand pair for each species.
            tmp = raw.Split(separators, System.StringSplitOptions.RemoveEmptyEntries);
            GeneName.SetValue(tmp[0],j);
            for (int k = 0; k < (SpeciesNum); k++)
            {
                //position
                MotifInstance.SetValue(tmp[k * 2 + 1],j,k*2);
                //strand          
                MotifInstance.SetValue(tmp[k * 2 + 2],j,k*2+1);
            }
        }
    }

}
