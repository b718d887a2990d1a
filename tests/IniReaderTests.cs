using System.Text;
using UnityEngine;
using Xunit;

// The defaultini reader: sections and keys without regard to case, comments, and typed look-ups
// that fall back to the caller's value.
public class IniReaderTests
{
    private static IniReader Read(string text)
    {
        TextAsset ini = AssetBundle.CreateFromMemory(Encoding.UTF8.GetBytes("UnityWeb text defaultini\n" + text)).assetBundle.mainAsset as TextAsset;
        IniReader reader = new IniReader();
        reader.Parse(ini);
        return reader;
    }

    [Fact]
    public void ReadsKeysOfSectionsWhateverTheirCase()
    {
        IniReader reader = Read("Lost=1\r\n[Color]\r\n  ;Hidden=1\r\nBoy=FF0000\r\nPic=a=b\r\nBoy=00FF00\r\n[Size]\r\nWidth=640\r\n");

        Assert.Equal("FF0000", reader.GetString("COLOR", "boy", "none"));
        Assert.Equal("a=b", reader.GetString("color", "PIC", "none"));
        Assert.Equal(640, reader.GetInt("Size", "Width", 0));
        Assert.Equal("none", reader.GetString("Color", ";Hidden", "none"));
        Assert.Equal(-1, reader.GetInt("Color", "Lost", -1));
    }

    [Fact]
    public void TypedLookupsFallBackOnMissingOrMalformedValues()
    {
        IniReader reader = Read("[Game]\nSpeed=3.5\nName=\nCount=x\n");

        Assert.Equal(7, reader.GetInt("Game", "Speed", 7));
        Assert.Equal(7, reader.GetInt("Game", "Count", 7));
        Assert.Equal("dflt", reader.GetString("Game", "Name", "dflt"));
        Assert.Equal(2.0, reader.GetDouble("Game", "Missing", 2.0));
        Assert.Equal(1f, reader.GetFloat("Other", "Speed", 1f));
    }
}
