// Stands in for the Unity engine: the lightmap textures of one lightmap slot (kept, unused).
namespace UnityEngine
{
    public sealed class LightmapData
    {
        public Texture2D lightmapFar { get; set; }
    }
}
