// Stand-in for the Apache Thrift 0.8 C# runtime: the error a protocol raises on malformed input.
namespace Thrift.Protocol
{
    public class TProtocolException : System.Exception
    {
        public const int UNKNOWN = 0;
        public const int INVALID_DATA = 1;
        public const int NEGATIVE_SIZE = 2;
        public const int SIZE_LIMIT = 3;
        public const int BAD_VERSION = 4;
        public const int NOT_IMPLEMENTED = 5;

        public TProtocolException(int type, string message)
            : base(message)
        {
            Type = type;
        }

        public int Type { get; private set; }
    }
}
