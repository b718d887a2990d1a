// Stands in for the Unity engine: UnityEngine.CharacterInfo, where a glyph of a dynamic font
// lies in its texture (uv) and how it is placed (vert, width).
namespace UnityEngine
{
    public struct CharacterInfo
    {
        public Rect uv;
        public Rect vert;
        public float width;
        public bool flipped;
    }
}
