/*
 * Reads a motif file named by the first argument, with the species and gene counts taken from the
 * second and third, and prints each motif block in turn. A fresh Motif is built for each block
 * while ReadAMotif advances the shared reader, so the loop stops when the stream runs out. A row
 * too short for the species count surfaces as IndexOutOfRangeException, reported with exit code 1.
 */
using System;
using System.IO;

class Program
{
    static int Main(string[] args)
    {
        int speciesNum = Convert.ToInt32(args[1]);
        int geneNum = Convert.ToInt32(args[2]);
        using (var sr = new StreamReader(args[0]))
        {
            try
            {
                while (!sr.EndOfStream)
                {
                    var m = new Motif(speciesNum, geneNum);
                    m.ReadAMotif(sr);
                    Console.WriteLine("{0} score {1} width {2} consensus {3}",
                        m.Name, m.SignificanceScore, m.Width, string.Join(" ", m.MotifConcensus));
                    for (int k = 0; k < speciesNum; k++)
                    {
                        Console.WriteLine("  species {0}:", k + 1);
                        // Dimension 1 indexes motif positions, and four entries are printed for
                        // each position.
                        for (int i = 0; i < m.ProbabilityMatrix.GetLength(1); i++)
                            Console.WriteLine("    {0} {1} {2} {3}", m.ProbabilityMatrix[k, i, 0],
                                m.ProbabilityMatrix[k, i, 1], m.ProbabilityMatrix[k, i, 2], m.ProbabilityMatrix[k, i, 3]);
                    }
                    for (int j = 0; j < geneNum; j++)
                    {
                        Console.Write("  {0}", m.GeneName[j]);
                        for (int k = 0; k < speciesNum; k++)
                            Console.Write(" {0} {1}", m.MotifInstance[j, k * 2], m.MotifInstance[j, k * 2 + 1]);
                        Console.WriteLine();
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {
                Console.Error.WriteLine("{0}: a line is too short for {1} species", args[0], speciesNum);
                return 1;
            }
        }
        return 0;
    }
}
