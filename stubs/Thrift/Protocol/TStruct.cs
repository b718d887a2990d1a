// Stand-in for the Apache Thrift 0.8 C# runtime: a struct header (its name only).
namespace Thrift.Protocol
{
    public struct TStruct
    {
        public TStruct(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
