// Stands in for the Unity engine: baked light probes (an asset, kept, unused).
namespace UnityEngine
{
    public sealed class LightProbes : Object
    {
    }
}
