using System.Collections.Generic;
using Xunit;
using ZenmeTec;

public class HelpSettingTests
{
    // A package name flagged but null is left out of the message, so it reads back unflagged.
    [Fact]
    public void FlaggedNullPackageIsLeftOutAndTheNamesReadBack()
    {
        HelpSetting sent = new HelpSetting();
        sent.NId = 4;
        sent.SzPKG = null;
        sent.VObjName = new List<string> { "Btn1", "Btn2" };

        HelpSetting got = new HelpSetting();
        ClientThriftSerialize.DeSerialize(got, ClientThriftSerialize.Serialize(sent));

        Assert.Equal(4, got.NId);
        Assert.False(got.__isset.szPKG);
        Assert.Equal(2, got.ObjCount());
        Assert.Equal("Btn2", got.VObjName[1]);
        Assert.Equal(0, new HelpSetting().ObjCount());
    }
}
