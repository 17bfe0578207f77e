/*
 * Feeds ReadAMotif in-memory text and checks the parsed fields. Two back-to-back blocks show that
 * one call consumes one block and leaves the reader at the next header. A truncated row checks the
 * exception that Program.cs catches.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

public class MotifTests
{
    static StreamReader Reader(string text)
    {
        return new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(text)));
    }

    [Fact]
    public void ReadsBlocksOneAfterAnother()
    {
        var sr = Reader(
            "M1 0.95 2\n" +
            "ACG TCG\n" +
            "0.1 0.2 0.3 0.4 0.5 0.6 0.7 0.8\n" +
            "0.9 0.8 0.7 0.6 0.5 0.4 0.3 0.2\n" +
            "geneA 10 + 12 -\n" +
            "geneB 20 - 22 +\n" +
            "M2 0.5 1\n" +
            "AA CC\n" +
            "1 0 0 0 0 1 0 0\n" +
            "g1 1 + 2 +\n" +
            "g2 3 - 4 -\n");
        var m = new Motif(2, 2);
        m.ReadAMotif(sr);
        Assert.Equal("M1", m.Name);
        Assert.Equal("0.95", m.SignificanceScore);
        Assert.Equal("2", m.Width);
        Assert.Equal("TCG", m.MotifConcensus[1]);
        // With two species each row holds eight values, and species 1 takes the last four, so
        // [1,1,2] is the seventh value of the second row, 0.3.
        Assert.Equal("0.3", m.ProbabilityMatrix[1, 1, 2]);
        Assert.Equal("geneB", m.GeneName[1]);
        Assert.Equal("22", m.MotifInstance[1, 2]);
        Assert.Equal("+", m.MotifInstance[1, 3]);
        var second = new Motif(2, 2);
        second.ReadAMotif(sr);
        Assert.Equal("M2", second.Name);
    }

    [Fact]
    public void ShortProbabilityRowThrows()
    {
        var sr = Reader("M1 0.95 1\nACG TCG\n0.1 0.2 0.3 0.4\ngeneA 10 + 12 -\n");
        // Two species need eight values per row, but this row has only four.
        Assert.Throws<IndexOutOfRangeException>(() => new Motif(2, 2).ReadAMotif(sr));
    }
}
