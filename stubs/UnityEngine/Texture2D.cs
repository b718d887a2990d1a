// Stands in for the Unity engine: UnityEngine.Texture2D, an image kept as colours in memory
// (row 0 at the bottom, as in Unity). LoadImage reads PNG files fully; of a JPEG only the size is
// read (its pixels stay grey). EncodeToPNG writes a real PNG. Nothing is uploaded to a GPU.
using System;

namespace UnityEngine
{
    public class Texture2D : Texture
    {
        internal Color[] pixels;

        public Texture2D(int width, int height)
            : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            Resize(width, height);
        }

        void Resize(int w, int h)
        {
            textureWidth = w;
            textureHeight = h;
            pixels = new Color[Math.Max(0, w * h)];
        }

        public Color GetPixel(int x, int y)
        {
            x = Mathf.Clamp(x, 0, textureWidth - 1);
            y = Mathf.Clamp(y, 0, textureHeight - 1);
            return pixels[y * textureWidth + x];
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < textureWidth && y < textureHeight)
            {
                pixels[y * textureWidth + x] = color;
            }
        }

        public Color[] GetPixels()
        {
            return (Color[])pixels.Clone();
        }

        public void SetPixels(Color[] colors)
        {
            if (colors.Length != pixels.Length)
            {
                throw new ArgumentException("SetPixels: the array holds " + colors.Length + " colours, the texture " + pixels.Length);
            }
            Array.Copy(colors, pixels, colors.Length);
        }

        // Copies from the active render texture, which here never holds a drawn image: the
        // region becomes black.
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = 0; y < (int)source.height; y++)
            {
                for (int x = 0; x < (int)source.width; x++)
                {
                    SetPixel(destX + x, destY + y, Color.black);
                }
            }
        }

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            ReadPixels(source, destX, destY);
        }

        public void Apply()
        {
        }

        public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
        {
        }

        public bool LoadImage(byte[] data)
        {
            int w, h;
            Color[] decoded = PngCodec.Decode(data, out w, out h);
            if (decoded != null)
            {
                textureWidth = w;
                textureHeight = h;
                pixels = decoded;
                return true;
            }
            if (PngCodec.JpegSize(data, out w, out h))
            {
                Resize(w, h);
                for (int i = 0; i < pixels.Length; i++)
                {
                    pixels[i] = Color.gray;
                }
                return true;
            }
            // Unity shows a small red question-mark image for data it cannot read.
            Resize(8, 8);
            for (int i = 0; i < pixels.Length; i++)
            {
                pixels[i] = Color.red;
            }
            return false;
        }

        public byte[] EncodeToPNG()
        {
            return PngCodec.Encode(pixels, textureWidth, textureHeight);
        }
    }
}
