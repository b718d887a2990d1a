// Stands in for the Unity engine: UnityEngine.AudioClip, a sound's data kept as bytes; nothing is
// decoded or played. Its length is read from a WAV header (the data chunk's size over the byte rate);
// other data has length 0.
using System;
using System.Text;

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
            get
            {
                if (data == null || data.Length < 12 || Encoding.ASCII.GetString(data, 0, 4) != "RIFF")
                {
                    return 0f;
                }
                int byteRate = 0;
                for (int i = 12; i + 8 <= data.Length; i += 8 + BitConverter.ToInt32(data, i + 4))
                {
                    string chunk = Encoding.ASCII.GetString(data, i, 4);
                    if (chunk == "fmt " && i + 16 <= data.Length)
                    {
                        byteRate = BitConverter.ToInt32(data, i + 16);
                    }
                    else if (chunk == "data" && byteRate > 0)
                    {
                        return (float)BitConverter.ToInt32(data, i + 4) / byteRate;
                    }
                }
                return 0f;
            }
        }
    }
}
