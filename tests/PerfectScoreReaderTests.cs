/*
 * Parses a small PerfectScoreArray XML, turns it into a hashtable keyed by song id, and reads the
 * score for each mode and level.
 */
using System.Collections;
using System.IO;
using System.Text;
using Xunit;

public class PerfectScoreReaderTests
{
    [Fact]
    public void TableIsKeyedByIdAndGivesEachModesScorePerLevel()
    {
        // Both Music entries have Id 7, yet the table ends with one entry whose values are the
        // first entry's, so the second does not replace it.
        string xml = "<?xml version=\"1.0\"?><PerfectScoreArray>"
            + "<Music><Id>7</Id><TE>100</TE><DH>900</DH><LC>1500</LC></Music>"
            + "<Music><Id>7</Id><TE>1</TE></Music>"
            + "</PerfectScoreArray>";
        PerfectScoreArray array = PerfectScoreReader.ParsePerfectScoreData(new MemoryStream(Encoding.UTF8.GetBytes(xml)));
        Hashtable table = new Hashtable();

        PerfectScoreReader.Array2Hash(array, ref table);

        PerfectScoreData song = (PerfectScoreData)table[7];
        Assert.Single(table);
        // Here TE, DH and LC are read as traditional easy, dynamic hard and battle crazy, and a
        // mode with no value reads as 0.
        Assert.Equal(100, song.GetData(EDanceMode.DANCE_MODE_TRADITIONAL, EMusicLevel.EMusicLevel_Easy));
        Assert.Equal(900, song.GetData(EDanceMode.DANCE_MODE_DYNAMIC, EMusicLevel.EMusicLevel_Hard));
        Assert.Equal(1500, song.GetData(EDanceMode.DANCE_MODE_BATTLE, EMusicLevel.EMusicLevel_Crazy));
        Assert.Equal(0, song.GetData(EDanceMode.DANCE_MODE_LOVERS_DYNAMIC, EMusicLevel.EMusicLevel_Hard));
    }
}
