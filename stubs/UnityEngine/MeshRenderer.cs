// Stands in for the Unity engine: a mesh renderer (draws nothing).
namespace UnityEngine
{
    public class MeshRenderer : Renderer
    {
    }
}
