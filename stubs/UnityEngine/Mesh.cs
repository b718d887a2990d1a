// Stands in for the Unity engine: UnityEngine.Mesh, a data holder of its sub-mesh count (no
// geometry is kept or drawn here).
namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        public int subMeshCount { get; set; } = 1;

        // Without mergeSubMeshes every combined sub-mesh stays one of its own.
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            subMeshCount = mergeSubMeshes ? 1 : combine.Length;
        }
    }
}
