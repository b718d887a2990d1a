// Stand-in for the Apache Thrift 0.8 C# runtime: a transport over an input and an output stream.
using System.IO;

namespace Thrift.Transport
{
    public class TStreamTransport : TTransport
    {
        protected Stream inputStream;
        protected Stream outputStream;

        public TStreamTransport(Stream inputStream, Stream outputStream)
        {
            this.inputStream = inputStream;
            this.outputStream = outputStream;
        }

        public Stream OutputStream
        {
            get { return outputStream; }
        }

        public Stream InputStream
        {
            get { return inputStream; }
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
            if (inputStream != null)
            {
                inputStream.Close();
                inputStream = null;
            }
            if (outputStream != null)
            {
                outputStream.Close();
                outputStream = null;
            }
        }

        public override int Read(byte[] buf, int off, int len)
        {
            if (inputStream == null)
            {
                // Thrift tags this exception with its NotOpen type. The stub's TTransportException
                // carries only a message, as it does for the write below.
                throw new TTransportException("Cannot read from null inputstream");
            }
            return inputStream.Read(buf, off, len);
        }

        public override void Write(byte[] buf, int off, int len)
        {
            if (outputStream == null)
            {
                throw new TTransportException("Cannot write to null outputstream");
            }
            outputStream.Write(buf, off, len);
        }

        public override void Flush()
        {
            if (outputStream != null)
            {
                outputStream.Flush();
            }
        }
    }
}
