// A stand-in for the Unity engine's API (not a renderer): sprites, textures and colours as plain data.
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color black => new Color(0f, 0f, 0f);
        public static Color blue => new Color(0f, 0f, 1f);

        public static Color Lerp(Color a, Color b, float t)
        {
            t = System.Math.Clamp(t, 0f, 1f);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }
    }

    public class Texture2D : Object
    {
        public int width, height;

        /// <summary>RGBA, 4 bytes a pixel, rows from the top.</summary>
        public readonly byte[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new byte[width * height * 4];
        }

        public byte[] EncodeToPNG()
        {
            using var stream = new MemoryStream();
            new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlueAlpha, stream);
            return stream.ToArray();
        }
    }

    public class Sprite : Object
    {
        /// <summary>
        /// A plain field any code may set, whereas Unity's Sprite.texture can only be read.
        /// </summary>
        public Texture2D texture;
    }

    public class SpriteRenderer : Component
    {
        public int sortingOrder;
        public Sprite sprite;
    }
}
