// Stands in for the Unity engine: UnityEngine.Font, a dynamic font. No glyph is rasterised here:
// the font has a texture of fixed size, and every character it is asked for gets a cell of its
// size (half as wide for the ASCII range), laid out in rows, so that text can be measured.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Font : Object
    {
        public delegate void FontTextureRebuildCallback();

        const int TextureSize = 512;

        readonly Dictionary<long, CharacterInfo> glyphs = new Dictionary<long, CharacterInfo>();
        int cursorX;
        int cursorY;
        int rowHeight;

        public Font(string name)
        {
            this.name = name;
            Texture2D texture = new Texture2D(TextureSize, TextureSize);
            texture.name = name;
            material = new Material(Shader.Find("Font"));
            material.mainTexture = texture;
        }

        public Material material { get; set; }

        public FontTextureRebuildCallback textureRebuildCallback { get; set; }

        public void RequestCharactersInTexture(string characters, int size)
        {
            foreach (char c in characters)
            {
                long key = ((long)size << 16) | c;
                if (glyphs.ContainsKey(key))
                {
                    continue;
                }
                int w = c < 128 ? (size + 1) / 2 : size;
                if (cursorX + w > TextureSize)
                {
                    cursorX = 0;
                    cursorY += rowHeight;
                    rowHeight = 0;
                }
                CharacterInfo info = new CharacterInfo();
                info.uv = new Rect((float)cursorX / TextureSize, 1f - (float)cursorY / TextureSize, (float)w / TextureSize, -(float)size / TextureSize);
                info.vert = new Rect(0f, 0f, w, -size);
                info.width = w;
                glyphs[key] = info;
                cursorX += w;
                rowHeight = Mathf.Max(rowHeight, size);
            }
        }

        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
        {
            return glyphs.TryGetValue(((long)size << 16) | ch, out info);
        }
    }
}
