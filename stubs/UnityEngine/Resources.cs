// Stands in for the Unity engine: UnityEngine.Resources. Assets are plain objects here, freed by
// the .NET collector, so unloading the unused ones is asking it to collect.
namespace UnityEngine
{
    public static class Resources
    {
        public static AsyncOperation UnloadUnusedAssets()
        {
            System.GC.Collect();
            return new AsyncOperation();
        }
    }
}
