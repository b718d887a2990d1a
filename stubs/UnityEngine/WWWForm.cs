// Stands in for the Unity engine: UnityEngine.WWWForm, the fields and files of a form that WWW
// posts as multipart/form-data.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        internal sealed class Part
        {
            internal string fieldName;
            internal byte[] data;
            internal string fileName;
            internal string mimeType;
        }

        internal readonly List<Part> parts = new List<Part>();

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            Part part = new Part();
            part.fieldName = fieldName;
            part.data = contents;
            part.fileName = fileName;
            part.mimeType = mimeType;
            parts.Add(part);
        }
    }
}
