// Stands in for the Unity engine: UnityEngine.Texture, the base of images; a data holder of its size.
namespace UnityEngine
{
    public class Texture : Object
    {
        internal int textureWidth;
        internal int textureHeight;

        public int width
        {
            get { return textureWidth; }
        }

        public int height
        {
            get { return textureHeight; }
        }
    }
}
