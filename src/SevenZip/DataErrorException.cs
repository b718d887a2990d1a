// DataErrorException.cs
using System;

namespace SevenZip
{
    /// <summary>
    /// Carries only a fixed message, so catch sites can tell it apart only by its type.
    /// </summary>
    class DataErrorException: ApplicationException
    {
        public DataErrorException(): base("Data Error") { }
    }
}
