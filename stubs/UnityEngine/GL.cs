// Stands in for the Unity engine: UnityEngine.GL, immediate-mode drawing. Nothing is drawn here;
// the calls are accepted and do nothing.
namespace UnityEngine
{
    public static class GL
    {
        public const int QUADS = 7;

        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadOrtho() { }
        public static void LoadIdentity() { }
        public static void MultMatrix(Matrix4x4 mat) { }
        public static void Begin(int mode) { }
        public static void End() { }
        public static void TexCoord2(float x, float y) { }
        public static void Vertex3(float x, float y, float z) { }
    }
}
