// Stands in for the Unity engine: UnityEngine.AudioType.
namespace UnityEngine
{
    public enum AudioType
    {
        UNKNOWN = 0,
        MPEG = 13
    }
}
