// Stand-in for Unity's rendering types (the host engine is not rebuilt): Texture, Texture2D,
// TextureFormat, Sprite, Shader, Material, MaterialPropertyBlock, Renderer, MeshRenderer,
// SpriteRenderer, Camera, Canvas and CanvasGroup. Nothing is drawn; they hold the values set on
// them. Texture2D keeps its pixels in memory. There is no image codec: EncodeToJPG writes the
// stand-in's own raw form ("RAW1", width, height, RGBA bytes), which WWW reads back; of other
// files WWW gives a blank texture of the size a PNG header states (else 8x8).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGB24 = 3,
        RGBA32 = 4,
    }

    public class Texture : Object
    {
        public int width { get; internal set; }

        public int height { get; internal set; }
    }

    public class Texture2D : Texture
    {
        private Color32[] pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        /// <summary>
        /// textureFormat and mipChain are ignored, so every texture holds Color32 pixels with alpha
        /// and no mipmaps, unlike Unity, which stores the format it is given.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            Resize(width, height);
        }

        private void Resize(int w, int h)
        {
            width = w;
            height = h;
            pixels = new Color32[Math.Max(0, w) * Math.Max(0, h)];
        }

        public Color GetPixel(int x, int y)
        {
            // Out-of-range coordinates are clamped to the edge here, while Unity clamps or repeats
            // them according to the texture's wrap mode.
            x = Mathf.Clamp(x, 0, width - 1);
            y = Mathf.Clamp(y, 0, height - 1);
            return pixels.Length == 0 ? Color.clear : (Color)pixels[y * width + x];
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < width && y < height)
            {
                pixels[y * width + x] = color;
            }
        }

        public Color32[] GetPixels32()
        {
            return (Color32[])pixels.Clone();
        }

        public void SetPixels32(Color32[] colors)
        {
            Array.Copy(colors, pixels, Math.Min(colors.Length, pixels.Length));
        }

        /// <summary>
        /// Nothing is uploaded, so Apply has no effect here, whereas Unity copies the pixels to the
        /// GPU.
        /// </summary>
        public void Apply()
        {
        }

        public void Apply(bool updateMipmaps)
        {
        }

        /// <summary>
        /// makeNoLongerReadable is ignored, so the pixels stay readable, unlike Unity, where
        /// reading pixels of such a texture then fails.
        /// </summary>
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
        {
        }

        // Places the textures left to right in rows no wider than maxSize, copies their pixels in
        // and answers each one's place as a rect in 0..1 units.
        public Rect[] PackTextures(Texture2D[] textures, int padding, int maximumAtlasSize, bool makeNoLongerReadable)
        {
            // Unlike Unity, no texture is scaled down to fit and the atlas height has no limit, so
            // the result can exceed maximumAtlasSize; makeNoLongerReadable is ignored.
            Rect[] places = new Rect[textures.Length];
            int x = 0;
            int y = 0;
            int rowHeight = 0;
            int usedWidth = 0;
            int[,] origins = new int[textures.Length, 2];
            for (int i = 0; i < textures.Length; i++)
            {
                if (x > 0 && x + textures[i].width > maximumAtlasSize)
                {
                    x = 0;
                    y += rowHeight + padding;
                    rowHeight = 0;
                }
                origins[i, 0] = x;
                origins[i, 1] = y;
                x += textures[i].width + padding;
                usedWidth = Math.Max(usedWidth, x - padding);
                rowHeight = Math.Max(rowHeight, textures[i].height);
            }
            Resize(Math.Max(1, usedWidth), Math.Max(1, y + rowHeight));
            for (int i = 0; i < textures.Length; i++)
            {
                Texture2D t = textures[i];
                for (int ty = 0; ty < t.height; ty++)
                {
                    Array.Copy(t.pixels, ty * t.width, pixels, (origins[i, 1] + ty) * width + origins[i, 0], t.width);
                }
                places[i] = new Rect((float)origins[i, 0] / width, (float)origins[i, 1] / height, (float)t.width / width, (float)t.height / height);
            }
            return places;
        }

        public byte[] EncodeToJPG()
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(new[] { (byte)'R', (byte)'A', (byte)'W', (byte)'1' });
            writer.Write(width);
            writer.Write(height);
            foreach (Color32 c in pixels)
            {
                writer.Write(new[] { c.r, c.g, c.b, c.a });
            }
            writer.Flush();
            return stream.ToArray();
        }

        internal static Texture2D FromBytes(byte[] data)
        {
            if (data.Length >= 12 && data[0] == 'R' && data[1] == 'A' && data[2] == 'W' && data[3] == '1')
            {
                int w = BitConverter.ToInt32(data, 4);
                int h = BitConverter.ToInt32(data, 8);
                Texture2D raw = new Texture2D(w, h);
                for (int i = 0; i < raw.pixels.Length && 12 + i * 4 + 3 < data.Length; i++)
                {
                    int at = 12 + i * 4;
                    raw.pixels[i] = new Color32(data[at], data[at + 1], data[at + 2], data[at + 3]);
                }
                return raw;
            }
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                int w = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                int h = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                return new Texture2D(w, h);
            }
            return new Texture2D(8, 8);
        }
    }

    public class Sprite : Object
    {
        private Texture2D spriteTexture;
        private Rect rect;

        private Sprite()
        {
        }

        /// <summary>
        /// pivot and pixelsPerUnit are ignored, so the sprite keeps only its texture and rect.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            Sprite sprite = new Sprite();
            sprite.spriteTexture = texture;
            sprite.rect = rect;
            return sprite;
        }

        public Texture2D texture
        {
            get { return spriteTexture; }
        }

        public Rect textureRect
        {
            get { return rect; }
        }

        // The rect's corners in texture units: top-left, top-right, bottom-left, bottom-right.
        public Vector2[] uv
        {
            get
            {
                float w = spriteTexture != null && spriteTexture.width > 0 ? spriteTexture.width : 1f;
                float h = spriteTexture != null && spriteTexture.height > 0 ? spriteTexture.height : 1f;
                float x0 = rect.x / w;
                float x1 = (rect.x + rect.width) / w;
                float y0 = rect.y / h;
                float y1 = (rect.y + rect.height) / h;
                return new[] { new Vector2(x0, y1), new Vector2(x1, y1), new Vector2(x0, y0), new Vector2(x1, y0) };
            }
        }
    }

    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        private Shader()
        {
        }

        /// <summary>
        /// Any name gives a new shader here, never null, which Unity answers for a shader it cannot
        /// find.
        /// </summary>
        public static Shader Find(string name)
        {
            Shader shader = new Shader();
            shader.name = name;
            return shader;
        }

        public static int PropertyToID(string name)
        {
            int id;
            if (!ids.TryGetValue(name, out id))
            {
                id = ids.Count + 1;
                ids[name] = id;
            }
            return id;
        }
    }

    public class Material : Object
    {
        private Dictionary<string, object> properties = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        internal Shader shader;

        public void CopyPropertiesFromMaterial(Material mat)
        {
            properties = new Dictionary<string, object>(mat.properties);
        }

        public float GetFloat(string name)
        {
            object value;
            return properties.TryGetValue(name, out value) && value is float ? (float)value : 0f;
        }

        public void SetFloat(string name, float value)
        {
            properties[name] = value;
        }

        public void SetColor(string name, Color value)
        {
            properties[name] = value;
        }

        public void SetTexture(string name, Texture value)
        {
            properties[name] = value;
        }

        public void SetTextureOffset(string name, Vector2 value)
        {
            properties[name + "_ST_Offset"] = value;
        }

        public void SetTextureScale(string name, Vector2 value)
        {
            properties[name + "_ST_Scale"] = value;
        }
    }

    public sealed class MaterialPropertyBlock
    {
        internal readonly Dictionary<int, Color> colors = new Dictionary<int, Color>();

        public void SetColor(int nameID, Color value)
        {
            colors[nameID] = value;
        }

        public void Clear()
        {
            colors.Clear();
        }
    }

    public class Renderer : Component
    {
        [SerializeField]
        private Material[] materialList = new Material[0];
        [SerializeField]
        private int order;
        private MaterialPropertyBlock block;

        public Material[] materials
        {
            // The array is new but holds the same Material objects, unlike Unity, which first
            // copies the materials for this renderer, so a change made through it reaches every
            // renderer sharing that material.
            get { return (Material[])materialList.Clone(); }
            set { materialList = value != null ? (Material[])value.Clone() : new Material[0]; }
        }

        public int sortingOrder
        {
            get { return order; }
            set { order = value; }
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            block = new MaterialPropertyBlock();
            foreach (KeyValuePair<int, Color> pair in properties.colors)
            {
                block.colors[pair.Key] = pair.Value;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class SpriteRenderer : Renderer
    {
        [field: SerializeField]
        public Sprite sprite { get; set; }

        [field: SerializeField]
        public Color color { get; set; } = Color.white;
    }

    // An orthographic camera over the Screen size; its transform gives the view centre.
    public sealed class Camera : Behaviour
    {
        [SerializeField]
        private float size = 5f;

        public float orthographicSize
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        /// The camera's rotation and any perspective are ignored, whereas Unity projects through
        /// the camera's full view.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 centre = transform.position;
            float unitsToPixels = Screen.height / (2f * size);
            return new Vector3((position.x - centre.x) * unitsToPixels + Screen.width / 2f, (position.y - centre.y) * unitsToPixels + Screen.height / 2f, position.z - centre.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
        }
    }

    public sealed class Canvas : Behaviour
    {
        public static void ForceUpdateCanvases()
        {
        }
    }

    public sealed class CanvasGroup : Behaviour
    {
        [SerializeField]
        private float alphaValue = 1f;

        public float alpha
        {
            get { return alphaValue; }
            set { alphaValue = Mathf.Clamp01(value); }
        }
    }
}
