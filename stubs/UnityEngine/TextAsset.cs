// Stands in for the Unity engine: UnityEngine.TextAsset, a file's bytes and its text (UTF-8).
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] content;

        internal TextAsset(string name, byte[] content)
        {
            this.name = name;
            this.content = content;
        }

        public byte[] bytes
        {
            get { return content; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(content); }
        }
    }
}
