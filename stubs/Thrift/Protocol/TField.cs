// Stand-in for the Apache Thrift 0.8 C# runtime: a field header (name, wire type, id).
namespace Thrift.Protocol
{
    public struct TField
    {
        public TField(string name, TType type, short id)
        {
            Name = name;
            Type = type;
            ID = id;
        }

        public string Name { get; set; }

        public TType Type { get; set; }

        public short ID { get; set; }
    }
}
