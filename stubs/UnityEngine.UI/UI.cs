// Stand-in for Unity's UI components: plain holders that keep what is set (Text, Image, RawImage, Slider, Button, Canvas).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public Material material { get; set; }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public bool raycastTarget { get; set; } = true;
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { var c = color; c.a = alpha; color = c; }
        public void CrossFadeColor(Color target, float duration, bool ignoreTimeScale, bool useAlpha) { color = target; }
    }
    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
        public Font font { get; set; }
        public TextAnchor alignment { get; set; }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public Sprite sprite { get; set; }
        public Sprite overrideSprite { get { return sprite; } set { sprite = value; } }
        public float fillAmount { get; set; } = 1f;
        public Type type { get; set; }
        public bool preserveAspect { get; set; }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
        public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
        public Graphic targetGraphic { get; set; }
        public Image image { get { return targetGraphic as Image ?? GetComponent<Image>(); } }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent
        {
            readonly List<Action> dinleyiciler = new List<Action>();
            public void AddListener(Action a) { dinleyiciler.Add(a); }
            public void RemoveListener(Action a) { dinleyiciler.Remove(a); }
            public void RemoveAllListeners() { dinleyiciler.Clear(); }
            public void Invoke() { foreach (var a in dinleyiciler.ToArray()) a(); }
        }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class Slider : Selectable
    {
        float _value;
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;
        public bool wholeNumbers { get; set; }
        public float value
        {
            get { return _value; }
            set { float v = Mathf.Clamp(value, minValue, maxValue); _value = wholeNumbers ? Mathf.Round(v) : v; }
        }
        public float normalizedValue { get { return Mathf.InverseLerp(minValue, maxValue, _value); } set { value = Mathf.Lerp(minValue, maxValue, value); } }
    }
}

namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector2 uv0;
    }
}

namespace UnityEngine.UI
{
    /// <summary>Unity 4.6/5.0's vertex effect base: the host may call ModifyVertices with a quad's vertices.</summary>
    public abstract class BaseVertexEffect : Behaviour
    {
        public abstract void ModifyVertices(List<UIVertex> verts);
        public bool IsActive() { return isActiveAndEnabled; }
    }
}
