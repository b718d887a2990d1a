// Stand-in for the Apache Thrift 0.8 C# runtime: a transport over an in-memory buffer, read from
// the start and written at the end.
using System.IO;

namespace Thrift.Transport
{
    public class TMemoryBuffer : TTransport
    {
        private readonly MemoryStream byteStream;

        public TMemoryBuffer()
        {
            byteStream = new MemoryStream();
        }

        public TMemoryBuffer(byte[] buf)
        {
            byteStream = new MemoryStream(buf);
        }

        public override bool IsOpen
        {
            get { return true; }
        }

        public override void Open()
        {
        }

        public override void Close()
        {
        }

        public override int Read(byte[] buf, int off, int len)
        {
            return byteStream.Read(buf, off, len);
        }

        public override void Write(byte[] buf, int off, int len)
        {
            byteStream.Write(buf, off, len);
        }

        public byte[] GetBuffer()
        {
            return byteStream.ToArray();
        }
    }
}
