// Stand-in for Unity's rendering and asset holders: Sprite, Texture, Font, Material, Renderer, Camera, Canvas, Animation, ParticleSystem.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class Texture : Object
    {
        public int width { get; set; } = 1;
        public int height { get; set; } = 1;
    }
    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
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
        public Material(Material kaynak) { if (kaynak != null) { color = kaynak.color; mainTexture = kaynak.mainTexture; foreach (var kv in kaynak.sayilar) sayilar[kv.Key] = kv.Value; } }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get; set; }
        public void SetFloat(string n, float v) { sayilar[n] = v; }
        public float GetFloat(string n) { return sayilar.TryGetValue(n, out var v) ? v : 0f; }
        public void SetColor(string n, Color c) { renkler[n] = c; }
        public Color GetColor(string n) { return renkler.TryGetValue(n, out var v) ? v : Color.white; }
        public bool HasProperty(string n) { return true; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        Material _material;
        public Material sharedMaterial { get; set; }
        public Material material { get { return _material ?? (_material = new Material(sharedMaterial)); } set { _material = value; } }
        public Material[] materials { get { return new[] { material }; } set { if (value != null && value.Length > 0) material = value[0]; } }
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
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
    }

    public class Canvas : Behaviour { }
}
