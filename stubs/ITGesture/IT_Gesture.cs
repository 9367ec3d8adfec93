// Stand-in for Input.Touches' IT_Gesture: the short-tap event, raised by the host program (or a test) through RaiseShortTap;
// an error in a handler is recorded as one in a frame is (the library raises it inside Unity's frame).
using System;
using UnityEngine;

public static class IT_Gesture
{
    public static event Action<Vector2> onShortTapE;

    /// <summary>A short tap at that screen position.</summary>
    public static void RaiseShortTap(Vector2 pos)
    {
        try { onShortTapE?.Invoke(pos); }
        catch (Exception ex) { EngineHost.Hata(ex, null); }
    }
}
