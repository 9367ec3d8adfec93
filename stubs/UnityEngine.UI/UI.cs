// Stand-in for Unity's UI components: plain holders that keep what is set (Text, Image, RawImage, Slider, Button, Canvas);
// a graphic builds its quad, through its vertex effects, in the frame it is new or changed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour, IKareBileseni
    {
        Color _color = Color.white;
        internal bool kirli = true;
        public Color color { get { return _color; } set { _color = value; kirli = true; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }

        /// <summary>The mesh the UI built for this graphic when it was new or changed: its rect's quad, passed through the object's vertex effects.</summary>
        public List<UIVertex> BuiltVertices { get; private set; }
        void IKareBileseni.KareIlerle(float dt)
        {
            if (!kirli) return;
            kirli = false;
            Rect r = rectTransform != null ? rectTransform.rect : new Rect(0, 0, 0, 0);
            var koseler = new List<UIVertex>();
            foreach (var k in new[] { new Vector2(r.xMin, r.yMin), new Vector2(r.xMin, r.yMax), new Vector2(r.xMax, r.yMax), new Vector2(r.xMax, r.yMin) })
                koseler.Add(new UIVertex { position = k, color = color });
            foreach (var etki in GetComponents<BaseVertexEffect>()) etki.ModifyVertices(koseler);
            BuiltVertices = koseler;
        }
    }
    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        string _text = "";
        public string text { get { return _text; } set { if (value != _text) kirli = true; _text = value; } }
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }

    public class Selectable : Behaviour
    {
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent
        {
            readonly List<Action> dinleyiciler = new List<Action>();
            public void AddListener(Action a) { dinleyiciler.Add(a); }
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
    }
}

namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
    }
}

namespace UnityEngine.UI
{
    /// <summary>Unity 4.6/5.0's vertex effect base: the graphic on its object calls ModifyVertices when it builds its mesh.</summary>
    public abstract class BaseVertexEffect : Behaviour
    {
        public abstract void ModifyVertices(List<UIVertex> verts);
        public bool IsActive() { return isActiveAndEnabled; }
    }
}
