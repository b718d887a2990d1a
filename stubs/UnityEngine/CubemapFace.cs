// Stands in for the Unity engine: UnityEngine.CubemapFace.
namespace UnityEngine
{
    public enum CubemapFace
    {
        PositiveX,
        NegativeX,
        PositiveY,
        NegativeY,
        PositiveZ,
        NegativeZ
    }
}
