/*
 * Encodes a texture as JPEG at the given quality (1 to 100) with the game's Jpeg class. The work
 * is done in the constructor, so isDone is true at once and GetBytes gives the file's bytes.
 */
using System.IO;
using UnityEngine;

public class JPGEncoder
{
    private byte[] m_Bytes;

    public bool isDone
    {
        get { return m_Bytes != null; }
    }

    public JPGEncoder(Texture2D texture, float quality)
    {
        Jpeg jpeg = new Jpeg();
        jpeg.CompressionParameters.Quality = Mathf.Clamp((int)quality, 1, 100);
        using (MemoryStream stream = new MemoryStream())
        {
            jpeg.Compress(texture, stream);
            m_Bytes = stream.ToArray();
        }
    }

    public byte[] GetBytes()
    {
        return m_Bytes;
    }
}
