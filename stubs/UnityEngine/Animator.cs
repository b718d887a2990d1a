// Stands in for the Unity engine: the Animator component (keeps its settings, animates nothing).
namespace UnityEngine
{
    public class Animator : Behaviour
    {
    }
}
