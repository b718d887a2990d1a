/*
 * Collects bytes written one at a time into an in-memory stream through a BinaryWriter, and hands
 * them all back as one array by rewinding to position zero.
 */
using System.IO;

internal class ByteArray
{
    private System.IO.MemoryStream stream;
    private System.IO.BinaryWriter writer;

    public ByteArray()
    {
        this.stream = new System.IO.MemoryStream();
        this.writer = new System.IO.BinaryWriter(this.stream);
    }
    public void writeByte(byte value)
    {
        this.writer.Write(value);
    }
    public byte[] GetAllBytes()
    {
        byte[] buff = new byte[stream.Length];
        stream.Position = 0;
        stream.Read(buff, 0, buff.Length);
        return buff;
    }
}
