// Stands in for the Unity engine: UnityEngine.TouchPhase.
namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }
}
