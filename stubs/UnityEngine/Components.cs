// Stand-in for Unity's rendering and asset holders: Sprite, Texture, Font, Material, Renderer, Camera, Canvas, Animation, ParticleSystem.
using System.Collections.Generic;

namespace UnityEngine
{

    public class Texture : Object
    {
        public int width { get; set; } = 1;
        public int height { get; set; } = 1;
    }
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture2D : Texture
    {
        Color[] pikseller = new Color[1];
        public Texture2D() { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; pikseller = new Color[width * height]; }
        /// <summary>
        /// Outside the texture this gives Color.clear, whereas Unity clamps or repeats out-of-range
        /// coordinates according to the texture's wrap mode.
        /// </summary>
        public Color GetPixel(int x, int y) { return x >= 0 && y >= 0 && x < width && y < height ? pikseller[y * width + x] : Color.clear; }
        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) pikseller[y * width + x] = c; }
        /// <summary>Copies from the active render texture (its pixels, or blank when it holds none).</summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
        {
            RenderTexture kaynak = RenderTexture.active;
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++)
                    SetPixel(destX + x, destY + y, kaynak != null ? kaynak.Piksel((int)source.x + x, (int)source.y + y) : Color.black);
        }
        public void Apply() { }
        /// <summary>A real PNG (8-bit RGBA), written by the BigGustave package; row 0 of the image is the texture's top.</summary>
        public byte[] EncodeToPNG()
        {
            var png = BigGustave.PngBuilder.Create(width, height, true);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    Color32 c = GetPixel(x, y);
                    png.SetPixel(new BigGustave.Pixel(c.r, c.g, c.b, c.a, false), x, height - 1 - y);
                }
            var akis = new System.IO.MemoryStream();
            png.Save(akis);
            return akis.ToArray();
        }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        /// <summary>What the camera drew: nothing is rendered here, so it stays black.</summary>
        internal Color Piksel(int x, int y) { return Color.black; }
    }

    public class Mesh : Object { }
    public class TextMesh : Component
    {
        public string text { get; set; } = "";
    }
    public class SkinnedMeshRenderer : Renderer
    {
        public Transform rootBone { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Mesh sharedMesh { get; set; }
    }
    public class Sprite : Object
    {
        public Texture2D texture { get; set; }
    }
    public class Font : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, float> sayilar = new Dictionary<string, float>();
        readonly Dictionary<string, Color> renkler = new Dictionary<string, Color>();
        public Material() { }
        /// <summary>
        /// Only the _Color entry, mainTexture and the floats are copied, so other colors set
        /// through SetColor read as white in the copy, unlike Unity's copy constructor, which
        /// copies every property.
        /// </summary>
        public Material(Material kaynak) { if (kaynak != null) { color = kaynak.color; mainTexture = kaynak.mainTexture; foreach (var kv in kaynak.sayilar) sayilar[kv.Key] = kv.Value; } }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get; set; }
        public void SetFloat(string n, float v) { sayilar[n] = v; }
        public float GetFloat(string n) { return sayilar.TryGetValue(n, out var v) ? v : 0f; }
        public void SetColor(string n, Color c) { renkler[n] = c; }
        public Color GetColor(string n) { return renkler.TryGetValue(n, out var v) ? v : Color.white; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        Material _material;
        public Material sharedMaterial { get; set; }
        public Material material { get { return _material ?? (_material = new Material(sharedMaterial)); } set { _material = value; } }
    }
    public class MeshRenderer : Renderer { }

    public class Camera : Behaviour
    {
        public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }
        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; }
        public float fieldOfView { get; set; } = 60f;
        public int pixelWidth { get; set; } = 1280;
        public int pixelHeight { get; set; } = 720;
        public RenderTexture targetTexture { get; set; }

        /// <summary>A pinhole camera: the ray from the camera through a pixel, with fieldOfView vertical.</summary>
        public Ray ScreenPointToRay(Vector3 p)
        {
            // The orthographic flag and orthographicSize are ignored, so rays always fan out as
            // from a perspective camera, while Unity casts parallel rays from an orthographic one.
            float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), a = (float)pixelWidth / pixelHeight;
            float x = (2f * p.x / pixelWidth - 1f) * t * a, y = (2f * p.y / pixelHeight - 1f) * t;
            return new Ray(transform.position, transform.TransformDirection(new Vector3(x, y, 1f)));
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
            float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), a = (float)pixelWidth / pixelHeight;
            // A point at or behind the camera gives (-1, -1, depth) here, where Unity still
            // projects it, returning mirrored screen coordinates with a negative z.
            if (l.z <= 0) return new Vector3(-1, -1, l.z);
            return new Vector3((l.x / l.z / (t * a) + 1f) * 0.5f * pixelWidth, (l.y / l.z / t + 1f) * 0.5f * pixelHeight, l.z);
        }
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect r) { }
        public static void EndArea() { }
    }

    public class Canvas : Behaviour { }
}
