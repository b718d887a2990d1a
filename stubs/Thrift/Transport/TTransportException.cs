// Stand-in for the Apache Thrift 0.8 C# runtime: the error a transport raises when it is closed
// or its data ends early.
namespace Thrift.Transport
{
    public class TTransportException : System.Exception
    {
        public TTransportException(string message)
            : base(message)
        {
        }
    }
}
