using Xunit;

// Text formatting that never throws: a bad template gives an empty text, a message id is looked up
// in the message table first, and Base64 carries UTF-8 text (chat messages).
public class StringFormatTests
{
    [Fact]
    public void FormatsTheMessageTextOfAnId()
    {
        XmlLoader loader = TestDataLoader.Install();
        try
        {
            TestDataLoader.Messages(loader, "501", "Level {0} needed");

            Assert.Equal("Level 12 needed", StringFormat.Format(501, 12));
            Assert.Equal(string.Empty, StringFormat.Format(502, 12));
        }
        finally
        {
            TestDataLoader.Remove();
        }
    }

    [Fact]
    public void ABadTemplateGivesAnEmptyText()
    {
        Assert.Equal(string.Empty, StringFormat.Format("{0} and {1}", 1));
        Assert.Equal(string.Empty, StringFormat.Format((string)null, 1));
    }

    [Fact]
    public void Base64KeepsUtf8TextAndRejectsMalformedInput()
    {
        string text = "舞蹈 dance";

        Assert.Equal(text, StringFormat.Base64ToString(StringFormat.StringToBase64(text)));
        Assert.Equal(string.Empty, StringFormat.Base64ToString("not base64!"));
    }
}
