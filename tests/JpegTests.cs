using System.IO;
using BitMiracle.LibJpeg;
using UnityEngine;
using Xunit;

public class JpegTests
{
    [Fact]
    public void CompressWritesTheTopRowOfTheTextureFirst()
    {
        // Unity's row 0 is the bottom one: blue below, red above
        Texture2D tex = new Texture2D(16, 16);
        for (int y = 0; y < 16; y++)
        {
            for (int x = 0; x < 16; x++)
            {
                tex.SetPixel(x, y, y < 8 ? new Color(0f, 0f, 1f, 1f) : Color.red);
            }
        }
        Jpeg jpeg = new Jpeg();
        jpeg.CompressionParameters.Quality = 100;
        MemoryStream output = new MemoryStream();
        jpeg.Compress(tex, output);

        output.Position = 0;
        using (JpegImage image = new JpegImage(output))
        {
            Assert.Equal(16, image.Width);
            Assert.Equal(16, image.Height);
            Sample top = image.GetRow(2).GetAt(4);
            Sample bottom = image.GetRow(13).GetAt(4);
            Assert.True(top.GetComponent(0) > 200 && top.GetComponent(2) < 60);
            Assert.True(bottom.GetComponent(2) > 200 && bottom.GetComponent(0) < 60);
        }
    }
}
