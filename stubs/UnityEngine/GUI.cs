// Stands in for the Unity engine: UnityEngine.GUI, the immediate-mode debug GUI. Nothing is drawn
// here and no button is ever pressed.
namespace UnityEngine
{
    public static class GUI
    {
        public static void Label(Rect position, string text) { }

        public static void DrawTexture(Rect position, Texture image) { }

        public static bool Button(Rect position, string text)
        {
            return false;
        }
    }
}
