// Stands in for the Unity engine: UnityEngine.RenderTextureFormat.
namespace UnityEngine
{
    public enum RenderTextureFormat
    {
        Default = 7
    }
}
