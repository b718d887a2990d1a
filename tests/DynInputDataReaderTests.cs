/*
 * Checks that a chart file in XML is parsed into chart objects and then filed into per-level
 * tables keyed by song id. A repeated song and level keeps its first chart, and a level with no
 * chart leaves its table empty.
 */
using System.Collections;
using System.IO;
using System.Text;
using Xunit;

public class DynInputDataReaderTests
{
    [Fact]
    public void ChartsAreFiledByLevelAndSongKeepingTheFirstOfARepeatedSong()
    {
        // There are three charts for song 12. The first is a full level-2 chart with one slide
        // note. The second repeats level 2 with a length of 1 ms. The third is a bare level-0
        // chart.
        string xml = "<?xml version=\"1.0\"?><DynInputDataArray>"
            + "<Mu><In><Id>12</Id><Lv>2</Lv><TL>90000</TL></In>"
            + "<Sc><E>30000</E><I><O>1500</O><I>3</I><S>EAIT_Slide</S><P><x>512</x><y>384</y><T>1500</T><D>90</D></P></I></Sc></Mu>"
            + "<Mu><In><Id>12</Id><Lv>2</Lv><TL>1</TL></In></Mu>"
            + "<Mu><In><Id>12</Id><Lv>0</Lv></In></Mu>"
            + "</DynInputDataArray>";
        DynInputDataArray charts = DynInputDataReader.ParseDynInputData(new MemoryStream(Encoding.UTF8.GetBytes(xml)));
        // There is one table per level index. A chart's Lv value picks the table, and its Id is
        // the key inside it.
        Hashtable[] levels = { new Hashtable(), new Hashtable(), new Hashtable(), new Hashtable() };

        DynInputDataReader.Array2Hash(charts, ref levels);

        // The 90000 ms length proves that the first level-2 chart won over the later one of 1 ms.
        DynInputData hard = (DynInputData)levels[2][12];
        Assert.Equal(90000, hard.sMusicInfo.nTimeLenMS);
        ActiveNoteInputData note = hard.vSection[0].vInput[0];
        Assert.Equal(EActiveInputType.EAIT_Slide, note.eStyle);
        Assert.Equal(1500, note.nOffset);
        Assert.Equal(90, note.vInputPoint[0].nDirection);
        // The level-0 chart is filed as well. Level 1 had no chart, so its table stays empty.
        Assert.True(levels[0].ContainsKey(12));
        Assert.Empty(levels[1]);
    }
}
