// Stands in for the Unity engine: how many bones skin each vertex.
namespace UnityEngine
{
    public enum SkinQuality
    {
        Auto = 0,
        Bone4 = 4
    }
}
