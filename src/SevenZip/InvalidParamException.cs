// InvalidParamException.cs
using System;
namespace SevenZip
{ 
    /// <summary>
    /// Holds no detail beyond its fixed message, so only its type distinguishes it.
    /// </summary>
    class InvalidParamException: ApplicationException
    {
        public InvalidParamException(): base("Invalid Parameter") { }
    }
}
