// Stands in for the Unity engine: UnityEngine.TextEditor, the text editing of the immediate-mode
// GUI, as far as the game uses it: pasting the copy buffer into its content.
namespace UnityEngine
{
    public class TextEditor
    {
        bool focused;

        public GUIContent content { get; set; } = new GUIContent("");

        public void OnFocus()
        {
            focused = true;
        }

        // OnFocus selects the whole text; Paste puts the copy buffer in place of the selection.
        // True when something was pasted.
        public bool Paste()
        {
            string buffer = GUIUtility.systemCopyBuffer;
            if (!focused || string.IsNullOrEmpty(buffer))
            {
                return false;
            }
            content.text = buffer;
            return true;
        }
    }
}
