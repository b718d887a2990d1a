using System.Collections.Generic;
using System.Reflection;
using Xunit;
using Zentetra.Util;

// The chat word and name filters as the game fills them from the data loader's bad word and bad name tables.
public class BadWordParserTests
{
    static BadWordArray Table(string word)
    {
        BadWordArray table = new BadWordArray();
        BadWord row = new BadWord();
        row.SzBadWord = word;
        table.VBadWord = new List<BadWord> { row };
        return table;
    }

    // A data loader holding the two tables, its second load not yet done, and no filter built yet.
    static XmlLoader Install(string badWord, string badName)
    {
        BadWordParser.Release();
        XmlLoader xml = TestDataLoader.Install();
        xml.ParseThriftBadWord(TestDataLoader.Bytes(Table(badWord)));
        xml.ParseThriftBadName(TestDataLoader.Bytes(Table(badName)));
        return xml;
    }

    static void SecondLoadDone()
    {
        typeof(ClientDataLoader).GetField("m_bSecondDataLoad", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(GlobalScriptInstanceMgr.Instance._DataLoader, true);
    }

    static void CleanUp()
    {
        BadWordParser.Release();
        TestDataLoader.Remove();
    }

    // Asked before the second load the name filter is empty; the same filter takes the bad names on a later request.
    [Fact]
    public void NameFilterIsFilledOnTheFirstRequestAfterTheSecondLoad()
    {
        Install("damn", "boss");
        try
        {
            TrieFilter names = BadWordParser.GetNameFilter();
            Assert.False(names.HasBadWord("the boss"));

            SecondLoadDone();
            Assert.Same(names, BadWordParser.GetNameFilter());
            Assert.True(names.HasBadWord("the boss"));
        }
        finally
        {
            CleanUp();
        }
    }

    // The chat filter takes the bad word table and the name filter the bad name table, neither the other's.
    [Fact]
    public void WordAndNameFiltersTakeTheirOwnTables()
    {
        Install("damn", "boss");
        try
        {
            SecondLoadDone();

            Assert.True(BadWordParser.GetWordFilter().HasBadWord("damn it"));
            Assert.False(BadWordParser.GetWordFilter().HasBadWord("the boss"));
            Assert.True(BadWordParser.GetNameFilter().HasBadWord("the boss"));
            Assert.False(BadWordParser.GetNameFilter().HasBadWord("damn it"));
        }
        finally
        {
            CleanUp();
        }
    }

    // A filled filter is not filled again from a reloaded table; after Release the next request builds one from it.
    [Fact]
    public void ReleaseRebuildsTheFilterFromTheTableLoadedNow()
    {
        XmlLoader xml = Install("damn", "boss");
        try
        {
            SecondLoadDone();
            TrieFilter old = BadWordParser.GetNameFilter();
            xml.ParseThriftBadName(TestDataLoader.Bytes(Table("chief")));
            Assert.False(BadWordParser.GetNameFilter().HasBadWord("chief"));

            BadWordParser.Release();
            TrieFilter rebuilt = BadWordParser.GetNameFilter();
            Assert.NotSame(old, rebuilt);
            Assert.True(rebuilt.HasBadWord("chief"));
            Assert.False(rebuilt.HasBadWord("boss"));
            Assert.True(old.HasBadWord("boss"));
        }
        finally
        {
            CleanUp();
        }
    }
}
