// Stands in for the Unity engine: the mesh holder of a GameObject.
namespace UnityEngine
{
    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }
}
