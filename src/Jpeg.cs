/*
 * Compress reads each pixel through GetPixel and turns the image into 8-bit RGB rows from top to
 * bottom, dropping alpha. It passes the rows and the shared CompressionParameters to JpegImage,
 * which writes the file to the output stream.
 */
using System.IO;
using BitMiracle.LibJpeg;
using UnityEngine;

// 把贴图压成 JPEG 数据（上传头像、照片用），编码交给 LibJpeg.NET
public class Jpeg
{
    private CompressionParameters compressionParameters = new CompressionParameters();

    public CompressionParameters CompressionParameters
    {
        get { return compressionParameters; }
    }

    public void Compress(Texture2D texture, Stream output)
    {
        int width = texture.width;
        int height = texture.height;
        SampleRow[] rows = new SampleRow[height];
        for (int r = 0; r < height; r++)
        {
            // 贴图的第 0 行在最下方，JPEG 从最上方一行开始
            int y = height - 1 - r;
            byte[] rgb = new byte[width * 3];
            for (int x = 0; x < width; x++)
            {
                Color c = texture.GetPixel(x, y);
                // Values are clamped to 0..1 first and the cast truncates, so 0.5 becomes 127
                // rather than 128.
                rgb[x * 3] = (byte)(Mathf.Clamp01(c.r) * 255f);
                rgb[x * 3 + 1] = (byte)(Mathf.Clamp01(c.g) * 255f);
                rgb[x * 3 + 2] = (byte)(Mathf.Clamp01(c.b) * 255f);
            }
            // Each sample has 3 components of 8 bits.
            rows[r] = new SampleRow(rgb, width, 8, 3);
        }
        using (JpegImage image = new JpegImage(rows, Colorspace.RGB))
        {
            image.WriteJpeg(output, compressionParameters);
        }
    }
}
