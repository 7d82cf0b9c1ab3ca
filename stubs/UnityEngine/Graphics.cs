// Stand-in for the Unity engine: textures, colours, rectangles, immediate-mode GUI, maths and screen.

namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        public static Color green => new Color(0, 1, 0, 1);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        readonly Color[] pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        /// <summary>
        /// Out-of-range pixels are dropped in this stub, whereas Unity clamps or repeats them by
        /// the texture's wrap mode.
        /// </summary>
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color; }
        /// <summary>
        /// Apply does nothing here, whereas Unity uploads the set pixels to the GPU.
        /// </summary>
        public void Apply() { }
    }

    public static class GUI
    {
        public static int depth { get; set; }
        /// <summary>Nothing is rendered outside the engine.</summary>
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public static class Mathf
    {
        public static float SmoothStep(float from, float to, float t)
        {
            t = t < 0 ? 0 : t > 1 ? 1 : t;
            t = -2f * t * t * t + 3f * t * t;
            return to * t + from * (1f - t);
        }
    }

    /// <summary>Setters are stand-in only.</summary>
    public static class Screen
    {
        public static int width { get; set; } = 1024;
        public static int height { get; set; } = 768;
        public static float dpi { get; set; } = 96;
    }
}
