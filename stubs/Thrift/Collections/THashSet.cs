// Stand-in for the Apache Thrift 0.8 C# runtime: the set type that generated code uses for
// Thrift set fields.
using System.Collections.Generic;

namespace Thrift.Collections
{
    [System.Serializable]
    public class THashSet<T> : HashSet<T>
    {
    }
}
