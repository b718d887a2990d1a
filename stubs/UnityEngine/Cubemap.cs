// Stands in for the Unity engine: UnityEngine.Cubemap, six square faces of colours in memory.
namespace UnityEngine
{
    public sealed class Cubemap : Texture
    {
        readonly Color[][] faces = new Color[6][];

        public Cubemap(int size, TextureFormat format, bool mipmap)
        {
            textureWidth = size;
            textureHeight = size;
            for (int i = 0; i < faces.Length; i++)
            {
                faces[i] = new Color[size * size];
            }
        }

        public Color[] GetPixels(CubemapFace face)
        {
            return (Color[])faces[(int)face].Clone();
        }
    }
}
