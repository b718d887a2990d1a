// Stands in for the display: prints the active UI under /UI Root (2D) as an indented tree with each
// label's text, each input's text, each checkbox's state, each button, the sprite that a sprite
// with an atlas shows and the name of the image a texture widget shows (a downloaded picture's key).
using System.Text;
using UnityEngine;

namespace Player
{
    public static class Screen
    {
        public static string Print()
        {
            var text = new StringBuilder();
            GameObject root = GameObject.Find("/UI Root (2D)");
            if (root != null)
            {
                Print(root.transform, 0, text);
            }
            return text.ToString();
        }

        static void Print(Transform t, int depth, StringBuilder text)
        {
            if (!t.gameObject.activeSelf)
            {
                return;
            }
            text.Append(' ', depth * 2).Append(t.name);
            UIInput input = t.GetComponent<UIInput>();
            UILabel label = t.GetComponent<UILabel>();
            UICheckbox box = t.GetComponent<UICheckbox>();
            if (input != null)
            {
                text.Append(" [input \"").Append(input.text).Append("\"]");
            }
            else if (label != null)
            {
                text.Append(" \"").Append(label.text).Append('"');
            }
            UISprite sprite = t.GetComponent<UISprite>();
            if (sprite != null && sprite.atlas != null)
            {
                text.Append(" [sprite ").Append(sprite.spriteName).Append(']');
            }
            UITexture texture = t.GetComponent<UITexture>();
            if (texture != null && texture.mainTexture != null && !string.IsNullOrEmpty(texture.mainTexture.name))
            {
                text.Append(" [texture ").Append(texture.mainTexture.name).Append(']');
            }
            if (box != null)
            {
                text.Append(box.isChecked ? " [x]" : " [ ]");
            }
            if (t.GetComponent<UIButton>() != null || t.GetComponent<UIImageButton>() != null || t.GetComponent<UIButtonMessage>() != null)
            {
                text.Append(" [button]");
            }
            text.Append('\n');
            for (int i = 0; i < t.childCount; i++)
            {
                Print(t.GetChild(i), depth + 1, text);
            }
        }
    }
}
