// Stands in for the Unity engine: a GUI text (keeps its text, font and material, draws nothing).
namespace UnityEngine
{
    public class GUIText : Behaviour
    {
        public string text { get; set; }

        public Font font { get; set; }

        public Material material { get; set; }
    }
}
