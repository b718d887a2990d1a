// Stands in for Unity's standard-asset MirrorReflection script (planar mirror reflections): a
// behaviour that can be switched on and off and renders nothing here.
public class MirrorReflection : UnityEngine.MonoBehaviour
{
}
