/*
 * Tests XmlLoader's table parsers. Each test builds a Thrift table in memory, serializes it with
 * ClientThriftSerialize, passes the bytes as a stream to a ParseThrift method, then checks the
 * lookups by each table's key. One test also parses the same rows written as XML and expects the
 * same lookups from both loaders. Each test makes its own XmlLoader, so tables loaded in one test
 * do not reach another.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;
using ZenmeTec;

public class XmlLoaderTests
{
    /// <summary>
    /// Serializes a Thrift table into a stream, the form the ParseThrift methods read.
    /// </summary>
    private static MemoryStream Bytes(Thrift.Protocol.TBase table)
    {
        return new MemoryStream(ClientThriftSerialize.Serialize(table));
    }

    /// <summary>
    /// Encodes the XML text as UTF-8 bytes for the XML parser.
    /// </summary>
    private static MemoryStream Xml(string text)
    {
        return new MemoryStream(Encoding.UTF8.GetBytes(text));
    }

    /// <summary>
    /// Builds a group holding one limit row whose MessageID is ten times its limit id, e.g. limit 4
    /// gives 40; the XML text below writes the same numbers.
    /// </summary>
    private static LimitDataGroup Group(int id, int logic, int limitId)
    {
        LimitData data = new LimitData();
        data.LimitId = limitId;
        data.MessageID = limitId * 10;
        LimitDataGroup row = new LimitDataGroup();
        row.LimitId = id;
        row.Logic = logic;
        row.VLimitData = new List<LimitData> { data };
        return row;
    }

    [Fact]
    public void XmlAndThriftPackagesLoadTheSameRowsFoundById()
    {
        LimitDataGroupArray table = new LimitDataGroupArray();
        table.VLimitDataGroup = new List<LimitDataGroup> { Group(7, 1, 3), Group(9, 0, 4) };
        XmlLoader fromThrift = new XmlLoader();
        XmlLoader fromXml = new XmlLoader();

        // Both parsers are expected to report success.
        Assert.True(fromThrift.ParseThriftLimitDataGroup(Bytes(table)));
        Assert.True(fromXml.ParseLimitDataGroup(Xml(
            "<LimitDataGroupArray><VLimitDataGroup>" +
            "<LimitDataGroup><LimitId>7</LimitId><Logic>1</Logic>" +
            "<VLimitData><LimitData><LimitId>3</LimitId><MessageID>30</MessageID></LimitData></VLimitData></LimitDataGroup>" +
            "<LimitDataGroup><LimitId>9</LimitId><Logic>0</Logic>" +
            "<VLimitData><LimitData><LimitId>4</LimitId><MessageID>40</MessageID></LimitData></VLimitData></LimitDataGroup>" +
            "</VLimitDataGroup></LimitDataGroupArray>")));

        // Both loaders get the same checks, so any difference between the two formats fails here.
        foreach (XmlLoader loader in new XmlLoader[] { fromThrift, fromXml })
        {
            Assert.Equal(1, loader.GetLimitDataGroup(7).Logic);
            // Group 9 holds limit 4, so its message id is 40.
            Assert.Equal(40, loader.GetLimitDataGroup(9).VLimitData[0].MessageID);
            // Id 8 was never loaded, and the lookup returns null.
            Assert.Null(loader.GetLimitDataGroup(8));
        }
    }

    [Fact]
    public void ShortKeyedTablesAreFoundByShortId()
    {
        SoundListTabLine sound = new SoundListTabLine();
        sound.M_wId = 12;
        sound.M_szName = "click";
        SoundListArray table = new SoundListArray();
        table.VSoundList = new List<SoundListTabLine> { sound };
        XmlLoader loader = new XmlLoader();

        loader.ParseThriftSoundList(Bytes(table));

        // The short cast picks the short-keyed lookup.
        Assert.Equal("click", loader.GetSoundList((short)12).M_szName);
    }

    [Fact]
    public void RankingRowsAreGroupedByRankingType()
    {
        OnthelistArray table = new OnthelistArray();
        table.VOnthelist = new List<Onthelist>();
        // Tops 1, 4, 1 give two Popularity rows and one Lovers row with top rank 4.
        foreach (int top in new int[] { 1, 4, 1 })
        {
            Onthelist row = new Onthelist();
            row.RankingType = top == 4 ? ERankingType.Lovers : ERankingType.Popularity;
            row.TopRank = top;
            table.VOnthelist.Add(row);
        }
        XmlLoader loader = new XmlLoader();

        loader.ParseThriftOnthelist(Bytes(table));

        Assert.Equal(2, loader.GetOnthelist(ERankingType.Popularity).Count);
        Assert.Equal(4, loader.GetOnthelist(ERankingType.Lovers)[0].TopRank);
        // A ranking type with no rows gives null, not an empty list.
        Assert.Null(loader.GetOnthelist(ERankingType.LoversWeek));
    }

    [Fact]
    public void ConstellationSwapIsFoundByConstellationAndStar()
    {
        ConstellationSwapLine line = new ConstellationSwapLine();
        line.ConsID = 3;
        line.Star = 2;
        ConstellationSwapLineArray table = new ConstellationSwapLineArray();
        table.VConstellationSwapLine = new List<ConstellationSwapLine> { line };
        XmlLoader loader = new XmlLoader();

        loader.ParseThriftConstellationSwapLine(Bytes(table));

        Assert.Equal(2, loader.GetConstellationSwapLine(3, 2).Star);
        // The key is constellation first, then star, so the swapped pair (2, 3) finds nothing.
        Assert.Null(loader.GetConstellationSwapLine(2, 3));
    }

    [Fact]
    public void ActivityResourcesAreListedByStyleAndOnlyLoadedOnesInAll()
    {
        ActivityResourceArray table = new ActivityResourceArray();
        table.VActivityResource = new List<ActivityResource>();
        // Ids 1 and 2 are Name style and id 3 is Head style. Only id 2 has IsLoad 0, so the Name
        // list holds 2 rows (ids 1 and 2), and the all list also holds 2 (ids 1 and 3).
        for (int id = 1; id <= 3; id++)
        {
            ActivityResource res = new ActivityResource();
            res.ID = id;
            res.eStyle = id == 3 ? EVipResStyle.Head : EVipResStyle.Name;
            res.IsLoad = id == 2 ? 0 : 1;
            table.VActivityResource.Add(res);
        }
        XmlLoader loader = new XmlLoader();

        loader.ParseThriftActivityResource(Bytes(table));

        Assert.Equal(2, loader.GetActivityResource(EVipResStyle.Name).Count);
        Assert.Equal(2, loader.GetActivityResource().Count);
        Assert.Equal(EVipResStyle.Head, loader.GetActivityResource(3).eStyle);
    }

    [Fact]
    public void ExpressionsAreFoundByIdAndByDescription()
    {
        ExpressionTxt exp = new ExpressionTxt();
        exp.NId = 4;
        exp.SzDesc = "smile";
        exp.szExpression = "#4";
        ExpressionTxtArray table = new ExpressionTxtArray();
        table.ListExpressionTxt = new List<ExpressionTxt> { exp };
        XmlLoader loader = new XmlLoader();

        loader.ParseThriftExpressionTxt(Bytes(table));

        Assert.Equal("#4", loader.GetExpressionTxt("smile").szExpression);
        // The id lookup and the description lookup return the same object.
        Assert.Same(loader.GetExpressionTxt(4), loader.GetExpressionTxt("smile"));
    }
}
