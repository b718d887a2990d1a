// Stands in for the Unity engine: an animation clip (a named asset with a length; no curves).
namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length { get; set; }
    }
}
