// Stand-in for TouchControlsKit's InputManager: on-screen buttons and axes, pressed by the host program or a test.
using System.Collections.Generic;

namespace TouchControlsKit
{
    public static class InputManager
    {
        static readonly HashSet<string> basili = new HashSet<string>(), inen = new HashSet<string>(), kalkan = new HashSet<string>(), birakilacak = new HashSet<string>();
        static readonly Dictionary<string, float> eksenler = new Dictionary<string, float>();
        static readonly HashSet<string> kapaliEksenler = new HashSet<string>();

        /// <summary>Presses a button: down this frame; held until ReleaseButton when hold is true, else up on the next frame.</summary>
        public static void PressButton(string name, bool hold = false) { inen.Add(name); basili.Add(name); if (!hold) birakilacak.Add(name); }
        public static void ReleaseButton(string name) { if (basili.Remove(name)) kalkan.Add(name); }
        public static void SetAxis(string controller, string axis, float value) { eksenler[controller + "/" + axis] = value; }

        public static bool GetButtonDown(string name) { return inen.Contains(name); }
        public static bool GetButton(string name) { return basili.Contains(name); }
        public static bool GetButtonUp(string name) { return kalkan.Contains(name); }
        public static float GetAxis(string controller, string axis)
        {
            string k = controller + "/" + axis;
            return !kapaliEksenler.Contains(k) && eksenler.TryGetValue(k, out var v) ? v : 0f;
        }
        public static void SetAxisEnable(string controller, string axis, bool value)
        {
            if (value) kapaliEksenler.Remove(controller + "/" + axis); else kapaliEksenler.Add(controller + "/" + axis);
        }
        public static bool GetAxisEnable(string controller, string axis) { return !kapaliEksenler.Contains(controller + "/" + axis); }

        internal static void KareSonu()
        {
            inen.Clear(); kalkan.Clear();
            foreach (var b in birakilacak) if (basili.Remove(b)) kalkan.Add(b);
            birakilacak.Clear();
        }
        internal static void Sifirla() { basili.Clear(); inen.Clear(); kalkan.Clear(); birakilacak.Clear(); eksenler.Clear(); kapaliEksenler.Clear(); }
    }
}
