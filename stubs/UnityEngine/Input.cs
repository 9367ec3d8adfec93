// Stand-in for Unity's Input: keys, touches and axes, fed by the host program or a test for the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, Space = 32, A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Escape = 27, Return = 13, LeftShift = 304 }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public int fingerId { get; set; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> basili = new HashSet<KeyCode>(), inen = new HashSet<KeyCode>(), kalkan = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> eksenler = new Dictionary<string, float>();
        static Touch[] dokunmalar = new Touch[0];

        /// <summary>Presses a key: down this frame; held until released when hold is true, else up on the next frame.</summary>
        public static void PressKey(KeyCode k, bool hold = false) { inen.Add(k); basili.Add(k); if (!hold) birakilacak.Add(k); }
        public static void ReleaseKey(KeyCode k) { if (basili.Remove(k)) kalkan.Add(k); }
        public static void SetTouches(params Touch[] touches) { dokunmalar = touches; }
        static readonly HashSet<KeyCode> birakilacak = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode k) { return basili.Contains(k); }
        public static bool GetKeyDown(KeyCode k) { return inen.Contains(k); }
        public static bool GetKeyUp(KeyCode k) { return kalkan.Contains(k); }
        public static int touchCount { get { return dokunmalar.Length; } }
        public static Touch GetTouch(int i) { return dokunmalar[i]; }
        public static Vector3 mousePosition { get; set; }

        internal static void KareSonu()
        {
            inen.Clear(); kalkan.Clear();
            foreach (var k in birakilacak) if (basili.Remove(k)) kalkan.Add(k);
            birakilacak.Clear();
        }
        internal static void Sifirla() { basili.Clear(); inen.Clear(); kalkan.Clear(); birakilacak.Clear(); eksenler.Clear(); dokunmalar = new Touch[0]; mousePosition = Vector3.zero; }
    }
}
