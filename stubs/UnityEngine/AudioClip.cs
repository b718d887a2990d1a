// Stands in for the Unity engine: UnityEngine.AudioClip, a sound's data kept as bytes; nothing is
// decoded or played, so its length is 0.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        readonly byte[] data;

        internal AudioClip(string name, byte[] data)
        {
            this.name = name;
            this.data = data;
        }

        public float length
        {
            get { return 0f; }
        }
    }
}
