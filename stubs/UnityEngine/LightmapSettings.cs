// Stands in for the Unity engine: the scene's lightmaps and light probes (kept, light nothing).
namespace UnityEngine
{
    public static class LightmapSettings
    {
        static LightmapData[] maps = new LightmapData[0];

        public static LightmapData[] lightmaps
        {
            get { return maps; }
            set { maps = value ?? new LightmapData[0]; }
        }

        public static LightProbes lightProbes { get; set; }
    }
}
