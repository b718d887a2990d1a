// Stands in for the Unity engine's image reading and writing (used by Texture2D): PNG decoding
// of 8-bit non-interlaced images (grey, RGB, palette, grey+alpha, RGBA), PNG encoding as RGBA,
// and the size of a JPEG from its frame header.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    internal static class PngCodec
    {
        static readonly byte[] Signature = { 137, 80, 78, 71, 13, 10, 26, 10 };

        // Colours bottom row first, or null when the data is no PNG this reads.
        public static Color[] Decode(byte[] data, out int width, out int height)
        {
            width = 0;
            height = 0;
            if (data == null || data.Length < 8 || !StartsWith(data, Signature))
            {
                return null;
            }
            int colorType = 0, bitDepth = 0, interlace = 0;
            byte[] palette = null, paletteAlpha = null;
            MemoryStream idat = new MemoryStream();
            int pos = 8;
            while (pos + 8 <= data.Length)
            {
                int length = ReadInt(data, pos);
                string type = System.Text.Encoding.ASCII.GetString(data, pos + 4, 4);
                int body = pos + 8;
                if (length < 0 || body + length > data.Length)
                {
                    return null;
                }
                if (type == "IHDR")
                {
                    width = ReadInt(data, body);
                    height = ReadInt(data, body + 4);
                    bitDepth = data[body + 8];
                    colorType = data[body + 9];
                    interlace = data[body + 12];
                }
                else if (type == "PLTE")
                {
                    palette = new byte[length];
                    Array.Copy(data, body, palette, 0, length);
                }
                else if (type == "tRNS")
                {
                    paletteAlpha = new byte[length];
                    Array.Copy(data, body, paletteAlpha, 0, length);
                }
                else if (type == "IDAT")
                {
                    idat.Write(data, body, length);
                }
                else if (type == "IEND")
                {
                    break;
                }
                pos = body + length + 4;
            }
            int channels = colorType == 0 ? 1 : colorType == 2 ? 3 : colorType == 3 ? 1 : colorType == 4 ? 2 : colorType == 6 ? 4 : 0;
            // Any bit depth other than 8 makes this return null, while Unity's image loading also
            // reads palette images with fewer bits per pixel and 16-bit PNGs.
            if (bitDepth != 8 || interlace != 0 || channels == 0 || width <= 0 || height <= 0 || (colorType == 3 && palette == null))
            {
                return null;
            }
            int stride = width * channels;
            byte[] raw = new byte[(stride + 1) * height];
            idat.Position = 0;
            using (ZLibStream z = new ZLibStream(idat, CompressionMode.Decompress))
            {
                int read = 0;
                int n;
                while (read < raw.Length && (n = z.Read(raw, read, raw.Length - read)) > 0)
                {
                    read += n;
                }
                if (read < raw.Length)
                {
                    return null;
                }
            }
            byte[] prev = new byte[stride];
            byte[] line = new byte[stride];
            Color[] result = new Color[width * height];
            for (int y = 0; y < height; y++)
            {
                int filter = raw[y * (stride + 1)];
                Array.Copy(raw, y * (stride + 1) + 1, line, 0, stride);
                for (int i = 0; i < stride; i++)
                {
                    int a = i >= channels ? line[i - channels] : 0;
                    int b = prev[i];
                    int c = i >= channels ? prev[i - channels] : 0;
                    int add = filter == 1 ? a : filter == 2 ? b : filter == 3 ? (a + b) / 2 : filter == 4 ? Paeth(a, b, c) : 0;
                    line[i] = (byte)(line[i] + add);
                }
                int row = (height - 1 - y) * width;
                for (int x = 0; x < width; x++)
                {
                    int p = x * channels;
                    Color32 c32;
                    switch (colorType)
                    {
                        case 0:
                            c32 = new Color32(line[p], line[p], line[p], 255);
                            break;
                        case 2:
                            c32 = new Color32(line[p], line[p + 1], line[p + 2], 255);
                            break;
                        case 3:
                            int index = line[p] * 3;
                            byte alpha = paletteAlpha != null && line[p] < paletteAlpha.Length ? paletteAlpha[line[p]] : (byte)255;
                            c32 = index + 2 < palette.Length ? new Color32(palette[index], palette[index + 1], palette[index + 2], alpha) : new Color32(0, 0, 0, alpha);
                            break;
                        case 4:
                            c32 = new Color32(line[p], line[p], line[p], line[p + 1]);
                            break;
                        default:
                            c32 = new Color32(line[p], line[p + 1], line[p + 2], line[p + 3]);
                            break;
                    }
                    result[row + x] = c32;
                }
                byte[] swap = prev;
                prev = line;
                line = swap;
            }
            return result;
        }

        public static byte[] Encode(Color[] pixels, int width, int height)
        {
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Optimal, true))
            {
                byte[] line = new byte[width * 4 + 1];
                for (int y = height - 1; y >= 0; y--)
                {
                    for (int x = 0; x < width; x++)
                    {
                        Color32 c = pixels[y * width + x];
                        line[1 + x * 4] = c.r;
                        line[2 + x * 4] = c.g;
                        line[3 + x * 4] = c.b;
                        line[4 + x * 4] = c.a;
                    }
                    z.Write(line, 0, line.Length);
                }
            }
            MemoryStream png = new MemoryStream();
            png.Write(Signature, 0, Signature.Length);
            byte[] header = new byte[13];
            WriteInt(header, 0, width);
            WriteInt(header, 4, height);
            header[8] = 8;
            header[9] = 6;
            WriteChunk(png, "IHDR", header);
            WriteChunk(png, "IDAT", raw.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        /// <summary>
        /// Only the width and height are read, from the first frame header. Unity's image loading
        /// decodes the JPEG's pixels as well.
        /// </summary>
        public static bool JpegSize(byte[] data, out int width, out int height)
        {
            width = 0;
            height = 0;
            if (data == null || data.Length < 4 || data[0] != 0xFF || data[1] != 0xD8)
            {
                return false;
            }
            int pos = 2;
            while (pos + 9 < data.Length)
            {
                if (data[pos] != 0xFF)
                {
                    return false;
                }
                int marker = data[pos + 1];
                int length = (data[pos + 2] << 8) | data[pos + 3];
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    height = (data[pos + 5] << 8) | data[pos + 6];
                    width = (data[pos + 7] << 8) | data[pos + 8];
                    return width > 0 && height > 0;
                }
                pos += 2 + length;
            }
            return false;
        }

        static int Paeth(int a, int b, int c)
        {
            int p = a + b - c;
            int pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
            return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
        }

        static bool StartsWith(byte[] data, byte[] prefix)
        {
            for (int i = 0; i < prefix.Length; i++)
            {
                if (data[i] != prefix[i])
                {
                    return false;
                }
            }
            return true;
        }

        static int ReadInt(byte[] data, int pos)
        {
            return (data[pos] << 24) | (data[pos + 1] << 16) | (data[pos + 2] << 8) | data[pos + 3];
        }

        static void WriteInt(byte[] data, int pos, int value)
        {
            data[pos] = (byte)(value >> 24);
            data[pos + 1] = (byte)(value >> 16);
            data[pos + 2] = (byte)(value >> 8);
            data[pos + 3] = (byte)value;
        }

        static void WriteChunk(Stream s, string type, byte[] body)
        {
            byte[] head = new byte[8];
            WriteInt(head, 0, body.Length);
            System.Text.Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
            s.Write(head, 0, 8);
            s.Write(body, 0, body.Length);
            uint crc = Crc(head, 4, 4, 0xFFFFFFFFu);
            crc = Crc(body, 0, body.Length, crc) ^ 0xFFFFFFFFu;
            byte[] tail = new byte[4];
            WriteInt(tail, 0, (int)crc);
            s.Write(tail, 0, 4);
        }

        static uint Crc(byte[] data, int offset, int count, uint crc)
        {
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= data[i];
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320u ^ (crc >> 1) : crc >> 1;
                }
            }
            return crc;
        }
    }
}
