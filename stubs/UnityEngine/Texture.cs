// Stand-in for UnityEngine.Texture, Texture2D, TextureFormat and Sprite (Unity engine; not on any registry). No pixels are kept.
namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, DXT1 = 10, DXT5 = 12 }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public TextureFormat format { get; private set; }
        public int mipmapCount { get; private set; }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            base.width = width;
            base.height = height;
            format = textureFormat;
            mipmapCount = mipChain ? MipCount(width, height) : 1;
        }

        static int MipCount(int w, int h)
        {
            int n = 1, s = System.Math.Max(w, h);
            while (s > 1) { s /= 2; n++; }
            return n;
        }

        /// <summary>
        /// Reads the size of PNG or JPEG data, as Unity's LoadImage does; the texture becomes RGBA32
        /// (PNG) or RGB24 (JPEG). Returns false for data that is neither.
        /// </summary>
        public bool LoadImage(byte[] data)
        {
            int w, h;
            TextureFormat f;
            // On data it cannot read, the texture keeps its old size and format here, unlike
            // Unity, which replaces it with an 8x8 question-mark image.
            if (!ReadSize(data, out w, out h, out f)) return false;
            width = w; height = h; format = f;
            mipmapCount = mipmapCount > 1 ? MipCount(w, h) : 1;
            return true;
        }

        static bool ReadSize(byte[] d, out int w, out int h, out TextureFormat f)
        {
            w = h = 0; f = TextureFormat.RGBA32;
            if (d == null) return false;
            if (d.Length >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
            {
                w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
                h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
                return true;
            }
            if (d.Length >= 4 && d[0] == 0xFF && d[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < d.Length)
                {
                    if (d[i] != 0xFF) { i++; continue; }
                    byte m = d[i + 1];
                    int len = (d[i + 2] << 8) | d[i + 3];
                    if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
                    {
                        h = (d[i + 5] << 8) | d[i + 6];
                        w = (d[i + 7] << 8) | d[i + 8];
                        f = TextureFormat.RGB24;
                        return true;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }

        // As in Unity: no texture gives null, and a rect outside the texture throws.
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            if (texture == null) return null;
            if (rect.xMax > texture.width || rect.yMax > texture.height)
                throw new System.ArgumentException("Could not create sprite (" + rect.x + ", " + rect.y + ", " + rect.width + ", " + rect.height + ") from a " + texture.width + "x" + texture.height + " texture.");
            // Sprite.pivot is in pixels of the rect; Create takes it normalised.
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit };
        }
    }
}
