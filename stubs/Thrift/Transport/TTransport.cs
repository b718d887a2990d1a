// Stand-in for the Apache Thrift 0.8 C# runtime: the byte source and sink under a protocol.
namespace Thrift.Transport
{
    public abstract class TTransport : System.IDisposable
    {
        public abstract bool IsOpen { get; }

        public abstract void Open();

        public abstract void Close();

        public abstract int Read(byte[] buf, int off, int len);

        public abstract void Write(byte[] buf, int off, int len);

        public virtual void Flush()
        {
        }

        public int ReadAll(byte[] buf, int off, int len)
        {
            int got = 0;
            while (got < len)
            {
                int ret = Read(buf, off + got, len - got);
                if (ret <= 0)
                {
                    // In this stub the exception carries only this message, while Thrift's own
                    // TTransportException also reports an EndOfFile type.
                    throw new TTransportException("Cannot read, remote side has closed");
                }
                got += ret;
            }
            return got;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
