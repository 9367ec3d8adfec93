// Stand-in for Input.Touches' IT_Gesture: the short-tap event, raised by the host program (or a test) through RaiseShortTap.
using System;
using UnityEngine;

public static class IT_Gesture
{
    public static event Action<Vector2> onShortTapE;

    /// <summary>A short tap at that screen position.</summary>
    public static void RaiseShortTap(Vector2 pos) { onShortTapE?.Invoke(pos); }
}
