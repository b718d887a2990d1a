// Stands in for the Unity engine: UnityEngine.TextureFormat.
namespace UnityEngine
{
    public enum TextureFormat
    {
        Default = -1,
        RGB24 = 3,
        RGBA32 = 4
    }
}
