// Stands in for the Unity engine: a light (keeps its settings, lights nothing).
namespace UnityEngine
{
    public sealed class Light : Behaviour
    {
    }
}
