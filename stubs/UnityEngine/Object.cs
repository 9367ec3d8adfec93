// Stand-in for the Unity engine's object model: Object (fake-null after Destroy), GameObject, Component, Behaviour, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        static int sonrakiId = 1;
        internal bool destroyed;
        readonly int id = sonrakiId++;
        string _name = "";

        public virtual string name { get { return _name; } set { _name = value; } }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && IsNull(this); }
        public override int GetHashCode() { return id; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            EngineHost.ScheduleDestroy(obj, Time.time + t);
        }
        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.kalici = true;
        }

        public static Object Instantiate(Object original) { return Instantiate(original, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Instantiate(original, go => { go.transform.position = position; go.transform.rotation = rotation; });
        }
        static Object Instantiate(Object original, Action<GameObject> yerlestir)
        {
            GameObject kaynak = original as GameObject ?? (original as Component)?.gameObject;
            if (kaynak == null) return original is Object ? Kopyalayici.KopyalaVarlik(original) : null;
            GameObject kopya = Kopyalayici.Kopyala(kaynak, k => yerlestir?.Invoke(k));
            // With two components of that type on the clone this gives the first one, while Unity
            // gives the clone's counterpart of the very component that was copied.
            if (original is Component c) return kopya.GetComponents<Component>().FirstOrDefault(x => x.GetType() == c.GetType());
            return kopya;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type t) { return FindObjectsOfType(t).FirstOrDefault(); }
        public static Object[] FindObjectsOfType(Type t)
        {
            return EngineHost.TumNesneler().Where(g => g.activeInHierarchy)
                .SelectMany(g => t == typeof(GameObject) ? new Object[] { g } : g.bilesenler.Where(t.IsInstanceOfType).Cast<Object>()).ToArray();
        }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool inactive) { return go.GetComponentsInChildren<T>(inactive); }
        public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }

        // The legacy shortcuts of Unity 4.
        public AudioSource audio { get { return go.GetComponent<AudioSource>(); } }
        public Rigidbody rigidbody { get { return go.GetComponent<Rigidbody>(); } }
        public Animation animation { get { return go.GetComponent<Animation>(); } }
        public Renderer renderer { get { return go.GetComponent<Renderer>(); } }
        public Camera camera { get { return go.GetComponent<Camera>(); } }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                bool onceki = isActiveAndEnabled;
                _enabled = value;
                if (go != null && uyandi) EngineHost.EtkinlikDegisti(this, onceki);
            }
        }
        public bool isActiveAndEnabled { get { return _enabled && go != null && go.activeInHierarchy; } }
        internal bool uyandi, basladi, etkinCagrildi;
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> rutinler = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) return null;
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            rutinler.Add(c);
            c.Ilerle();
            return c;
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = EngineHost.Metod(GetType(), methodName);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var c = StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null));
            if (c != null) c.ad = methodName;
            return c;
        }
        public void StopCoroutine(string methodName) { foreach (var c in rutinler.Where(r => r.ad == methodName).ToList()) c.Durdur(); }
        public void StopAllCoroutines() { foreach (var c in rutinler.ToList()) c.Durdur(); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> bilesenler = new List<Component>();
        internal bool _activeSelf = true, kalici;
        public Transform transform { get; private set; }
        /// <summary>
        /// Any tag and any layer number are accepted here; Unity throws for a tag not defined in
        /// its tag manager and logs an error for a layer outside 0 to 31.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = (Transform)Bagla(components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            EngineHost.Kaydet(this);
            foreach (var t in components) if (t != typeof(Transform) && t != typeof(RectTransform)) AddComponent(t);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return _activeSelf; } }
        public bool activeInHierarchy { get { return _activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (_activeSelf == value) return;
            var etkinler = EngineHost.Davranislar(this).ToDictionary(b => b, b => b.isActiveAndEnabled);
            _activeSelf = value;
            foreach (var kv in etkinler) EngineHost.EtkinlikDegisti(kv.Key, kv.Value);
        }

        internal Component Bagla(Component c) { c.go = this; bilesenler.Add(c); return c; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type t)
        {
            // A type that is not a Component throws InvalidCastException here, where Unity logs an
            // error and returns null.
            var c = Bagla((Component)Activator.CreateInstance(t));
            EngineHost.Uyandir(c);
            return c;
        }

        IEnumerable<Component> Canli { get { return bilesenler.Where(c => !c.destroyed); } }
        public T GetComponent<T>() { return Canli.OfType<T>().FirstOrDefault(); }
        public Component GetComponent(Type t) { return Canli.FirstOrDefault(t.IsInstanceOfType); }
        public T[] GetComponents<T>() { return Canli.OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return transform.AltAgac().Where(t => includeInactive || t.gameObject.activeInHierarchy)
                .SelectMany(t => t.gameObject.Canli.OfType<T>()).ToArray();
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent) { var c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
            return default(T);
        }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool alan = false;
            if (!activeInHierarchy) return;
            foreach (var b in Canli.OfType<MonoBehaviour>().ToList())
                alan |= EngineHost.Cagir(b, methodName, value);
            if (!alan && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            if (name == null) return null;
            if (name.Contains("/"))
            {
                string[] parcalar = name.Trim('/').Split('/');
                foreach (var kok in EngineHost.TumNesneler().Where(g => g.transform.parent == null && g.name == parcalar[0]))
                {
                    Transform t = parcalar.Length == 1 ? kok.transform : kok.transform.Find(string.Join("/", parcalar.Skip(1)));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return EngineHost.TumNesneler().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag gives an empty array here, unlike Unity, which throws.
            return EngineHost.TumNesneler().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
    }
}
