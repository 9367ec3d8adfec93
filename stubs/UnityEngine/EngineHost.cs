// Stand-in for the Unity player loop: the objects of the loaded scene, frames on a fixed step, messages, coroutines,
// Destroy, scene loading (the host program registers a builder per scene) and Instantiate's deep copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }
    public class WaitForSeconds : YieldInstruction { internal float sure; public WaitForSeconds(float seconds) { sure = seconds; } }
    public class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour sahip;
        internal readonly IEnumerator rutin;
        internal string ad;
        internal bool bitti;
        object bekleme;
        float bitisZamani;
        int kare;
        readonly Stack<IEnumerator> yigin = new Stack<IEnumerator>();

        internal Coroutine(MonoBehaviour sahip, IEnumerator rutin) { this.sahip = sahip; this.rutin = rutin; yigin.Push(rutin); }

        internal void Durdur() { bitti = true; sahip.rutinler.Remove(this); }

        /// <summary>True when it may go on in this pass (endOfFrame: the pass after LateUpdate).</summary>
        internal bool Hazir(bool kareSonu)
        {
            if (bitti) return false;
            if (!kareSonu && Time.frameCount <= kare) return false;
            switch (bekleme)
            {
                case WaitForEndOfFrame _: return kareSonu;
                case WaitForSeconds _: return !kareSonu && Time.time >= bitisZamani;
                case Coroutine c: return !kareSonu && c.bitti;
                case AsyncOperation a: return !kareSonu && a.isDone;
                case WWW w: return !kareSonu && w.isDone;
                default: return !kareSonu;
            }
        }

        internal void Ilerle()
        {
            while (!bitti)
            {
                IEnumerator e = yigin.Peek();
                bool devam;
                try { devam = e.MoveNext(); }
                catch (Exception ex) { EngineHost.Hata(ex, sahip); Durdur(); return; }
                if (!devam)
                {
                    yigin.Pop();
                    if (yigin.Count == 0) { Durdur(); return; }
                    continue;
                }
                object y = e.Current;
                if (y is IEnumerator ic) { yigin.Push(ic); continue; }
                bekleme = y;
                kare = Time.frameCount;
                if (y is WaitForSeconds w) bitisZamani = Time.time + w.sure;
                return;
            }
        }
    }

    public static class EngineHost
    {
        static readonly List<GameObject> nesneler = new List<GameObject>();
        static readonly List<KeyValuePair<Object, float>> yokEdilecekler = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, Action> sahneKurucular = new Dictionary<string, Action>();
        static readonly List<string> sahneSirasi = new List<string>();
        static readonly Dictionary<(Type, string), MethodInfo> metodlar = new Dictionary<(Type, string), MethodInfo>();
        static string bekleyenSahne;
        static AsyncOperation bekleyenIslem;
        static int kurulumDerinligi;
        static readonly List<Component> uyanacaklar = new List<Component>();

        /// <summary>Errors raised by game code during frames (Unity logs them and goes on).</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        public static readonly List<string> OpenedUrls = new List<string>();
        /// <summary>Names of the clips started, in order (what a listener would have heard).</summary>
        public static readonly List<string> PlayedSounds = new List<string>();
        public static bool QuitRequested { get; internal set; }
        /// <summary>
        /// Every frame moves game time on by exactly this many seconds (times timeScale), where
        /// Unity's deltaTime follows the real time each frame took.
        /// </summary>
        public static float Step = 0.02f;

        internal static void Kaydet(GameObject g) { nesneler.Add(g); }
        internal static IEnumerable<GameObject> TumNesneler() { return nesneler.Where(g => !g.destroyed).ToList(); }
        internal static IEnumerable<Behaviour> Davranislar(GameObject g)
        {
            return g.transform.AltAgac().SelectMany(t => t.gameObject.bilesenler).OfType<Behaviour>().Where(b => !b.destroyed).ToList();
        }

        // ---- scenes ----
        /// <summary>Registers the scenes in build order with the builders that make their objects.</summary>
        public static void RegisterScene(string name, Action builder) { sahneKurucular[name] = builder; if (!sahneSirasi.Contains(name)) sahneSirasi.Add(name); }
        public static string SceneName(int index) { return sahneSirasi[index]; }

        /// <summary>Clears everything (objects, time, input) so a run or a test starts afresh.</summary>
        public static void Reset()
        {
            foreach (var g in nesneler.ToList()) { g.destroyed = true; foreach (var c in g.bilesenler) c.destroyed = true; }
            nesneler.Clear(); yokEdilecekler.Clear(); uyanacaklar.Clear(); Errors.Clear(); OpenedUrls.Clear(); PlayedSounds.Clear();
            bekleyenSahne = null; bekleyenIslem = null; QuitRequested = false; kurulumDerinligi = 0;
            Time.Sifirla(); Input.Sifirla(); Physics.Sifirla(); TouchControlsKit.InputManager.Sifirla();
            Soomla.Store.StoreEvents.Sifirla(); ChartboostSDK.Chartboost.Sifirla(); AndroidJavaObject.Sifirla();
            Application.loadedLevelName = null; Application.loadedLevel = -1;
            AudioListener.volume = 1f; AudioListener.pause = false;
            Random.InitState(1);
        }

        /// <summary>Builds the scene now (destroying what is not kept across loads) and wakes its objects.</summary>
        public static void LoadScene(string name)
        {
            if (!sahneKurucular.TryGetValue(name, out var kur)) { Debug.LogError("Scene '" + name + "' is not in the build"); return; }
            foreach (var g in TumNesneler().Where(g => g.transform.parent == null && !g.kalici).ToList()) DestroyNow(g);
            Application.loadedLevelName = name;
            Application.loadedLevel = sahneSirasi.IndexOf(name);
            Time.timeSinceLevelLoad = 0;
            Build(kur);
        }
        internal static void SahneIste(string ad, AsyncOperation islem) { bekleyenSahne = ad; bekleyenIslem = islem; }

        /// <summary>Runs a builder with Awake held back until all its objects and fields are set, as a scene file would.</summary>
        public static void Build(Action builder)
        {
            kurulumDerinligi++;
            try { builder(); }
            finally { kurulumDerinligi--; }
            if (kurulumDerinligi == 0) Uyandir();
        }

        internal static void Uyandir(Component c)
        {
            if (kurulumDerinligi > 0) { uyanacaklar.Add(c); return; }
            UyandirTek(c);
        }
        static void Uyandir()
        {
            var liste = uyanacaklar.ToList(); uyanacaklar.Clear();
            foreach (var c in liste) UyandirTek(c);
        }
        static void UyandirTek(Component c)
        {
            if (!(c is Behaviour b) || b.destroyed || !c.gameObject.activeInHierarchy || b.uyandi) return;
            b.uyandi = true;
            Cagir(b, "Awake");
            if (b.isActiveAndEnabled && !b.etkinCagrildi) { b.etkinCagrildi = true; Cagir(b, "OnEnable"); }
        }

        internal static void EtkinlikDegisti(Behaviour b, bool oncekiEtkin)
        {
            if (b.destroyed) return;
            if (!b.uyandi) { if (b.gameObject.activeInHierarchy && kurulumDerinligi == 0) UyandirTek(b); else if (b.gameObject.activeInHierarchy) Uyandir((Component)b); return; }
            bool simdi = b.isActiveAndEnabled;
            if (simdi && !oncekiEtkin) { b.etkinCagrildi = true; Cagir(b, "OnEnable"); }
            else if (!simdi && oncekiEtkin)
            {
                b.etkinCagrildi = false;
                Cagir(b, "OnDisable");
                if (!b.gameObject.activeInHierarchy && b is MonoBehaviour m) m.StopAllCoroutines();
            }
        }

        // ---- destroy ----
        internal static void ScheduleDestroy(Object o, float zaman) { yokEdilecekler.Add(new KeyValuePair<Object, float>(o, zaman)); }
        internal static void DestroyNow(Object o)
        {
            if (ReferenceEquals(o, null) || o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (var t in g.transform.AltAgac().Reverse().ToList())
                {
                    foreach (var c in t.gameObject.bilesenler.ToList()) BilesenYokEt(c);
                    t.gameObject.destroyed = true;
                }
                g.transform.parent?.cocuklar.Remove(g.transform);
                nesneler.RemoveAll(x => x.destroyed);
            }
            else if (o is Component c)
            {
                BilesenYokEt(c);
                c.gameObject.bilesenler.Remove(c);
            }
            else o.destroyed = true;
        }
        static void BilesenYokEt(Component c)
        {
            if (c.destroyed) return;
            if (c is Behaviour b)
            {
                if (b.uyandi && b.isActiveAndEnabled) Cagir(b, "OnDisable");
                if (b.uyandi) Cagir(b, "OnDestroy");
                if (b is MonoBehaviour m) m.StopAllCoroutines();
            }
            c.destroyed = true;
        }

        // ---- messages ----
        internal static MethodInfo Metod(Type t, string ad)
        {
            if (!metodlar.TryGetValue((t, ad), out var m))
            {
                for (Type x = t; x != null && m == null; x = x.BaseType)
                    m = x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(mi => mi.Name == ad && mi.GetParameters().Length <= 1).OrderBy(mi => mi.GetParameters().Length).FirstOrDefault();
                metodlar[(t, ad)] = m;
            }
            return m;
        }
        /// <summary>Calls a message method if the behaviour has it; a coroutine method is started. False when it has none.</summary>
        internal static bool Cagir(Behaviour b, string ad, object deger = null)
        {
            MethodInfo m = Metod(b.GetType(), ad);
            if (m == null) return false;
            try
            {
                var p = m.GetParameters();
                object r = m.Invoke(b, p.Length == 0 ? null : new[] { deger });
                if (r is IEnumerator e && b is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Hata(ex.InnerException, b); }
            return true;
        }
        internal static void Hata(Exception ex, Object kim)
        {
            Errors.Add(ex);
            Debug.LogError(ex.GetType().Name + ": " + ex.Message + " (" + kim + ")\n" + ex.StackTrace);
        }

        // ---- frames ----
        static IEnumerable<MonoBehaviour> Etkinler()
        {
            return nesneler.ToList().Where(g => !g.destroyed && g.activeInHierarchy)
                .SelectMany(g => g.bilesenler.ToList()).OfType<MonoBehaviour>().Where(b => !b.destroyed && b.uyandi && b.isActiveAndEnabled);
        }

        /// <summary>Runs one frame: Start, FixedUpdate and physics, Update, coroutines, LateUpdate, end of frame, destroys, scene load.</summary>
        public static void Frame()
        {
            float onceki = Time.time;
            Time.Ilerle(Step);
            // a script destroyed (Destroy, no delay) before its first frame, e.g. a duplicate singleton in Awake, never starts
            foreach (var b in Etkinler().Where(b => !b.basladi && !yokEdilecekler.Any(kv => kv.Value <= onceki
                && (ReferenceEquals(kv.Key, b) || ReferenceEquals(kv.Key, b.gameObject)))).ToList()) { b.basladi = true; Cagir(b, "Start"); }
            if (Time.timeScale > 0)
            {
                // FixedUpdate runs exactly once per frame while timeScale is above zero, unlike
                // Unity, which runs it zero or more times a frame to keep pace with
                // fixedDeltaTime.
                foreach (var b in Etkinler().ToList()) if (b.isActiveAndEnabled) Cagir(b, "FixedUpdate");
                Physics.Adim();
            }
            foreach (var b in Etkinler().ToList()) if (b.isActiveAndEnabled && b.basladi) Cagir(b, "Update");
            RutinleriYurut(false);
            foreach (var k in Object.FindObjectsOfType<Component>().OfType<IKareBileseni>().ToList())
                if (!(k is Behaviour b) || b.enabled) k.KareIlerle(Time.deltaTime);
            foreach (var b in Etkinler().ToList()) if (b.isActiveAndEnabled && b.basladi) Cagir(b, "LateUpdate");
            RutinleriYurut(true);
            foreach (var kv in yokEdilecekler.Where(kv => kv.Value <= Time.time).ToList()) { yokEdilecekler.Remove(kv); DestroyNow(kv.Key); }
            Input.KareSonu(); TouchControlsKit.InputManager.KareSonu();
            // Progress rises by 0.25 each frame and stops at 0.9 (0.25, 0.5, 0.75, 0.9), so with
            // activation allowed a LoadLevelAsync scene is built at the end of the fourth frame
            // counting the one that asked, where Unity's progress follows the real loading.
            if (bekleyenIslem != null) bekleyenIslem.Ilerle();
            if (bekleyenSahne != null && (bekleyenIslem == null || bekleyenIslem.allowSceneActivation && bekleyenIslem.progress >= 0.9f))
            {
                string ad = bekleyenSahne; var islem = bekleyenIslem;
                bekleyenSahne = null; bekleyenIslem = null;
                LoadScene(ad);
                islem?.Bitir();
            }
        }
        static void RutinleriYurut(bool kareSonu)
        {
            foreach (var c in nesneler.ToList().SelectMany(g => g.bilesenler.ToList()).OfType<MonoBehaviour>().SelectMany(m => m.rutinler.ToList()).ToList())
                if (!c.sahip.destroyed && c.Hazir(kareSonu)) c.Ilerle();
        }

        /// <summary>Runs frames for the given game time (at least one frame).</summary>
        public static void RunSeconds(float seconds)
        {
            int n = Math.Max(1, (int)Math.Round(seconds / Step));
            for (int i = 0; i < n && !QuitRequested; i++) Frame();
        }
    }

    /// <summary>Instantiate's deep copy: the object tree with its components' serialized fields, references inside the tree remapped.</summary>
    internal static class Kopyalayici
    {
        internal static Object KopyalaVarlik(Object o)
        {
            var kopya = (Object)Activator.CreateInstance(o.GetType());
            foreach (var f in Alanlar(o.GetType())) f.SetValue(kopya, f.GetValue(o));
            kopya.name = o.name + "(Clone)";
            return kopya;
        }

        internal static GameObject Kopyala(GameObject kaynak, Action<GameObject> yerlestir)
        {
            var esler = new Dictionary<Object, Object>();
            GameObject kopya = null;
            EngineHost.Build(() =>
            {
                kopya = AgacKopyala(kaynak, null, esler);
                kopya.name = kaynak.name + "(Clone)";
                foreach (var kv in esler.ToList())
                    if (kv.Key is Component c && !(c is Transform))
                        foreach (var f in Alanlar(c.GetType())) f.SetValue(kv.Value, Esle(f.GetValue(c), esler));
                yerlestir(kopya);
            });
            return kopya;
        }

        static GameObject AgacKopyala(GameObject k, Transform ebeveyn, Dictionary<Object, Object> esler)
        {
            var g = new GameObject(k.name, k.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]) { tag = k.tag, layer = k.layer };
            g._activeSelf = k._activeSelf;
            esler[k] = g; esler[k.transform] = g.transform;
            g.transform._localPosition = k.transform._localPosition;
            g.transform._localRotation = k.transform._localRotation;
            g.transform._localScale = k.transform._localScale;
            if (k.transform is RectTransform r) ((RectTransform)g.transform).sizeDelta = r.sizeDelta;
            if (ebeveyn != null) g.transform.SetParent(ebeveyn, false);
            foreach (var c in k.bilesenler.Where(c => !(c is Transform) && !c.destroyed))
            {
                var y = (Component)Activator.CreateInstance(c.GetType());
                if (y is Behaviour yb) yb.enabled = ((Behaviour)c).enabled;
                g.Bagla(y);
                esler[c] = y;
                EngineHost.Uyandir(y);
            }
            foreach (var cocuk in k.transform.cocuklar.ToList()) AgacKopyala(cocuk.gameObject, g.transform, esler);
            return g;
        }

        static object Esle(object v, Dictionary<Object, Object> esler)
        {
            if (v is Object o) return esler.TryGetValue(o, out var y) ? y : v;
            if (v is Array a && !a.GetType().GetElementType().IsValueType)
            {
                var yeni = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) yeni.SetValue(Esle(a.GetValue(i), esler), i);
                return yeni;
            }
            if (v is Array d) return d.Clone();
            // listeners added at run time (AddListener) stay with the original: a copy's button starts with none
            if (v is UI.Button.ButtonClickedEvent) return new UI.Button.ButtonClickedEvent();
            if (v is IList l && v.GetType().IsGenericType)
            {
                var yeni = (IList)Activator.CreateInstance(v.GetType());
                foreach (var x in l) yeni.Add(Esle(x, esler));
                return yeni;
            }
            // Any other value, such as an instance of a plain class or a dictionary, ends up
            // shared by original and copy, whereas Unity copies a serializable class by value and
            // leaves a field whose type it cannot serialize at its initial value.
            return v;
        }

        static readonly Dictionary<Type, FieldInfo[]> alanOnbellek = new Dictionary<Type, FieldInfo[]>();
        /// <summary>The fields Unity serializes: public or [SerializeField], not static, below the engine's own classes.</summary>
        static FieldInfo[] Alanlar(Type t)
        {
            if (alanOnbellek.TryGetValue(t, out var f)) return f;
            // Engine stand-ins keep their state in private fields: all of those are copied.
            var liste = new List<FieldInfo>();
            for (Type x = t; x != null && x != typeof(MonoBehaviour) && x != typeof(Behaviour) && x != typeof(Component) && x != typeof(Object); x = x.BaseType)
            {
                bool motor = x.Assembly == typeof(Object).Assembly;
                liste.AddRange(x.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(fi => motor || (fi.IsPublic || fi.IsDefined(typeof(SerializeField))) && !fi.IsDefined(typeof(NonSerializedAttribute))));
            }
            return alanOnbellek[t] = liste.Where(fi => !fi.IsInitOnly).ToArray();
        }
    }
}
