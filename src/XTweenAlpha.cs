/*
 * Fades a UI Graphic's alpha as XTweener drives the factor from 0 to 1; ChangeValue lerps the
 * value and writes only the alpha, so the color's RGB stays as it is.
 */
using UnityEngine;
using UnityEngine.UI;

public class XTweenAlpha : XTweener
{
    public float from = 1f;

    public float to = 0f;

    [HideInInspector]
    public float value;

    /// <summary>
    /// These are copied from from and to only in SetValue, at enable, so edits made mid-tween apply
    /// on the next enable.
    /// </summary>
    private float startAlpha;
    private float endAlpha;

    public override void SetValue()
    {
        startAlpha = from;
        endAlpha = to;
    }

    public override void ChangeValue(float factor)
    {
        value = Mathf.Lerp(startAlpha, endAlpha, factor);
        ObjectType();
    }

    public override void ObjectType()
    {
        if (GetComponent<Graphic>() != null)
        {
            Color renk = GetComponent<Graphic>().color;
            renk.a = value;
            GetComponent<Graphic>().color = renk;
        }
    }
}
