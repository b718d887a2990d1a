// Stands in for the Unity engine: UnityEngine.CombineInstance, one sub-mesh to combine.
namespace UnityEngine
{
    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
    }
}
