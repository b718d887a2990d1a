/*
 * Round-trips an animated picture's chat text: MakeAnimTexData turns the values into one string,
 * ParseAnimTexData reads it back, and a string with a different prefix or too few fields reads
 * back as null.
 */
using Xunit;

public class UIAnimTextureWidgetTests
{
    // The text a chat line carries for an animated picture reads back into the same values.
    [Fact]
    public void AnimTexDataReadsBackWhatWasMade()
    {
        // The eleven values go in this order: size 48×32, resource name, texture 256×128, 12,
        // frame count 8, frame index 2, loop flag and user data. Only some of them are checked
        // after the parse.
        string data = UIAnimTextureWidget.AnimTexParam.MakeAnimTexData(48, 32, "emo_pkg", 256, 128, 12, 8, 2, true, "u1");

        UIAnimTextureWidget.AnimTexParam p = UIAnimTextureWidget.AnimTexParam.ParseAnimTexData(data);

        Assert.Equal(48f, p.vSize.x);
        Assert.Equal(32f, p.vSize.y);
        Assert.Equal("emo_pkg", p.szRes);
        Assert.Equal(128, p.nTexHeight);
        Assert.Equal(8, p.nFrameCount);
        Assert.Equal(2, p.nFrameIndex);
        Assert.True(p.bLoop);
        Assert.Equal("u1", p.szUserData);
    }

    [Fact]
    public void OtherPrefixOrTooFewFieldsGiveNothing()
    {
        // Has all eleven fields, but the prefix is AS rather than AT, so it is rejected on the
        // prefix alone.
        Assert.Null(UIAnimTextureWidget.AnimTexParam.ParseAnimTexData("AS:48:32:emo_pkg:256:128:12:8:2:True:u1"));
        // Has the right AT prefix but stops after the loop flag, one field short, so it is
        // rejected on the field count.
        Assert.Null(UIAnimTextureWidget.AnimTexParam.ParseAnimTexData("AT:48:32:emo_pkg:256:128:12:8:2:True"));
    }
}
