// Stand-in for Unity's animation, plain: the Animator moves between states by a controller table that the host
// supplies (the asset a scene would hold), legacy Animation plays named clips for their length; ParticleSystem keeps its emission flag.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    /// <summary>Components the engine moves on once a frame, after Update.</summary>
    internal interface IKareBileseni { void KareIlerle(float dt); }

    /// <summary>
    /// The controller table: states with clip lengths (a looping state repeats, another goes on to its exit
    /// state when its clip ends), and trigger transitions from a state or from any state.
    /// </summary>
    public class RuntimeAnimatorController : Object
    {
        public string defaultState = "IDLE";
        public readonly Dictionary<string, float> lengths = new Dictionary<string, float>();
        public readonly HashSet<string> loops = new HashSet<string>();
        public readonly Dictionary<string, string> exits = new Dictionary<string, string>();
        public readonly List<(string from, string trigger, string to)> transitions = new List<(string, string, string)>();

        public RuntimeAnimatorController State(string name, float length, bool loop = false, string exit = null)
        {
            lengths[name] = length;
            if (loop) loops.Add(name);
            if (exit != null) exits[name] = exit;
            return this;
        }
        /// <summary>from null means any state.</summary>
        public RuntimeAnimatorController Transition(string from, string trigger, string to) { transitions.Add((from, trigger, to)); return this; }
    }

    public struct AnimatorStateInfo
    {
        internal string ad;
        public int nameHash { get; internal set; }
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }
        public bool loop { get; internal set; }
        public bool IsName(string name) { return name == ad || name == "Base Layer." + ad; }
    }

    public struct AnimatorTransitionInfo
    {
        public int nameHash { get; internal set; }
        public float normalizedTime { get; internal set; }
    }

    public class Animator : Behaviour, IKareBileseni
    {
        readonly HashSet<string> tetikler = new HashSet<string>();
        readonly Dictionary<string, float> sayilar = new Dictionary<string, float>();
        string durum;
        float gecen;
        /// <summary>The blend a trigger started ("Base Layer.A -> Base Layer.B"), shown for GecisSuresi seconds of animator time.</summary>
        string gecis;
        float gecisGecen;
        /// <summary>
        /// Every transition blends for this fixed time, where Unity takes each transition's
        /// duration from the controller asset.
        /// </summary>
        const float GecisSuresi = 0.1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;

        public static int StringToHash(string name)
        {
            unchecked
            {
                uint h = 2166136261;
                foreach (char c in name) { h ^= c; h *= 16777619; }
                return (int)h;
            }
        }

        /// <summary>The current state's name (for the host and tests).</summary>
        public string CurrentState { get { return durum ?? runtimeAnimatorController?.defaultState; } }

        float Uzunluk(string s)
        {
            float l;
            return runtimeAnimatorController != null && runtimeAnimatorController.lengths.TryGetValue(s, out l) && l > 0 ? l : 1f;
        }

        /// <summary>
        /// The transition is taken at once, inside SetTrigger, so CurrentState has changed before
        /// the call returns; in Unity the trigger only sets a parameter and the state changes on
        /// the animator's next update.
        /// </summary>
        public void SetTrigger(string name) { tetikler.Add(name); Gecis(); }
        public void ResetTrigger(string name) { tetikler.Remove(name); }
        public float GetFloat(string name) { return sayilar.TryGetValue(name, out var v) ? v : 0f; }
        public void Play(string stateName) { Play(stateName, 0); }
        /// <summary>
        /// The state changes at once and the layer argument is ignored; in Unity, Play takes effect
        /// on the animator's next update and on the layer given.
        /// </summary>
        public void Play(string stateName, int layer) { durum = stateName.Replace("Base Layer.", ""); gecen = 0; gecis = null; }
        public bool IsInTransition(int layer) { return gecis != null; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            string s = CurrentState ?? "";
            float l = Uzunluk(s);
            return new AnimatorStateInfo { ad = s, nameHash = StringToHash("Base Layer." + s), normalizedTime = gecen / l, length = l, loop = runtimeAnimatorController != null && runtimeAnimatorController.loops.Contains(s) };
        }
        public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layer)
        {
            return gecis == null ? new AnimatorTransitionInfo() : new AnimatorTransitionInfo { nameHash = StringToHash(gecis), normalizedTime = gecisGecen / GecisSuresi };
        }

        /// <summary>Takes the first transition whose trigger is set, from this state or from any state.</summary>
        void Gecis()
        {
            if (runtimeAnimatorController == null) return;
            string s = CurrentState;
            foreach (var t in runtimeAnimatorController.transitions)
                if ((t.from == null || t.from == s) && tetikler.Contains(t.trigger) && t.to != s)
                {
                    tetikler.Remove(t.trigger);
                    gecis = "Base Layer." + s + " -> Base Layer." + t.to; gecisGecen = 0;
                    durum = t.to; gecen = 0;
                    return;
                }
        }

        void IKareBileseni.KareIlerle(float dt)
        {
            if (!enabled) return;
            if (gecis != null && (gecisGecen += dt * speed) >= GecisSuresi) gecis = null;
            Gecis();
            gecen += dt * speed;
            string s = CurrentState;
            if (s == null || runtimeAnimatorController == null) return;
            if (gecen >= Uzunluk(s) && !runtimeAnimatorController.loops.Contains(s) && runtimeAnimatorController.exits.TryGetValue(s, out var cikis))
            {
                durum = cikis; gecen = 0;
            }
        }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
    }

    public class AnimationState
    {
        public string name { get; internal set; }
        public AnimationClip clip { get; internal set; }
        public float length { get { return clip.length; } }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
        public WrapMode wrapMode { get; set; }
        public bool enabled { get; set; }
    }

    public class Animation : Behaviour, IKareBileseni, IEnumerable<AnimationState>
    {
        // The clips, which Instantiate copies (the same clip assets); a copy makes its own states from them on first use.
        List<KeyValuePair<string, AnimationClip>> klipler = new List<KeyValuePair<string, AnimationClip>>();
        readonly Dictionary<string, AnimationState> _durumlar = new Dictionary<string, AnimationState>();
        Dictionary<string, AnimationState> durumlar
        {
            get
            {
                foreach (var k in klipler) if (!_durumlar.ContainsKey(k.Key)) _durumlar[k.Key] = new AnimationState { name = k.Key, clip = k.Value, wrapMode = k.Value.wrapMode };
                return _durumlar;
            }
        }
        public WrapMode wrapMode { get; set; }

        public void AddClip(AnimationClip c, string name) { klipler.Add(new KeyValuePair<string, AnimationClip>(name, c)); durumlar[name] = new AnimationState { name = name, clip = c, wrapMode = c.wrapMode }; }
        public AnimationState this[string name] { get { return durumlar.TryGetValue(name, out var s) ? s : null; } }
        public IEnumerator<AnimationState> GetEnumerator() { return durumlar.Values.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public bool Play(string name)
        {
            if (!durumlar.TryGetValue(name, out var s)) return false;
            foreach (var d in durumlar.Values) if (d != s) d.enabled = false;
            // a clip already playing goes on from where it is, as in Unity (Play does not rewind it)
            if (!s.enabled) { s.enabled = true; s.time = 0; }
            return true;
        }
        /// <summary>
        /// mode is ignored: every other state stops either way.
        /// </summary>
        public bool Play(string name, PlayMode mode) { return Play(name); }
        /// <summary>
        /// This switches at once as Play does, with no fade; Unity's CrossFade blends the clip in
        /// over 0.3 seconds by default, and over fadeLength in the overload below, which is ignored
        /// here.
        /// </summary>
        public void CrossFade(string name) { if (!IsPlaying(name)) Play(name); }
        public void CrossFade(string name, float fadeLength) { CrossFade(name); }
        public void Stop() { foreach (var d in durumlar.Values) { d.enabled = false; d.time = 0; } }
        public void Stop(string name) { if (durumlar.TryGetValue(name, out var s)) { s.enabled = false; s.time = 0; } }
        public bool IsPlaying(string name) { return durumlar.TryGetValue(name, out var s) && s.enabled; }
        public bool isPlaying { get { return durumlar.Values.Any(d => d.enabled); } }

        void IKareBileseni.KareIlerle(float dt)
        {
            foreach (var d in durumlar.Values.Where(d => d.enabled))
            {
                d.time += dt * d.speed;
                WrapMode w = d.wrapMode != WrapMode.Default ? d.wrapMode : wrapMode;
                if (d.time >= d.length && w != WrapMode.Loop && w != WrapMode.PingPong && w != WrapMode.ClampForever) { d.enabled = false; d.time = 0; }
            }
        }
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission { get; set; } = true;
        /// <summary>
        /// Play and Stop do nothing here and leave enableEmission as it is, where Unity starts and
        /// stops the system's playback and emission.
        /// </summary>
        public void Play() { }
        public void Stop() { }
    }
}
