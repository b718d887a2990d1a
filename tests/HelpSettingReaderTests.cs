using System;
using System.Collections;
using System.Collections.Generic;
using Xunit;

public class HelpSettingReaderTests
{
    static HelpSetting Help(int id, string pkg)
    {
        HelpSetting h = new HelpSetting();
        h.NId = id;
        h.SzPKG = pkg;
        return h;
    }

    [Fact]
    public void EntriesAreKeyedByTheirIdAndARepeatedIdIsRefused()
    {
        HelpSettingArray array = new HelpSettingArray();
        array.VHelpSetting = new List<HelpSetting> { Help(3, "help_a"), Help(7, "help_b") };
        Hashtable map = new Hashtable();

        HelpSettingReader.Array2Hash(array, ref map);

        Assert.Equal("help_b", ((HelpSetting)map[7]).SzPKG);
        Assert.Equal(2, map.Count);

        array.VHelpSetting = new List<HelpSetting> { Help(3, "again") };
        Assert.Throws<ArgumentException>(() => HelpSettingReader.Array2Hash(array, ref map));
    }
}
