// Stands in for the Unity engine: a skinned mesh renderer (keeps its mesh and bones, draws nothing).
namespace UnityEngine
{
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }

        public Transform[] bones { get; set; } = new Transform[0];

        public SkinQuality quality { get; set; }
    }
}
