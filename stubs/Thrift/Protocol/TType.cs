// Stand-in for the Apache Thrift 0.8 C# runtime: the wire type codes of the binary protocol.
namespace Thrift.Protocol
{
    public enum TType : byte
    {
        Stop = 0,
        Void = 1,
        Bool = 2,
        Byte = 3,
        Double = 4,
        I16 = 6,
        I32 = 8,
        I64 = 10,
        String = 11,
        Struct = 12,
        Map = 13,
        Set = 14,
        List = 15
    }
}
