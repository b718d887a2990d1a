// Stands in for the Unity engine: how an animation behaves at its end.
namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Loop = 2,
        PingPong = 4
    }
}
