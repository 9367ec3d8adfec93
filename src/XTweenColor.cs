/*
 * Tints a UI Graphic between two colors: SetValue copies from and to when XTweener enables it,
 * then each ChangeValue lerps all four channels, alpha included.
 */
using UnityEngine;
using UnityEngine.UI;

public class XTweenColor : XTweener
{
    public Color from = Color.white;

    public Color to = Color.white;

    [HideInInspector]
    public Color value;

    private Color startColor;
    private Color endColor;

    public override void SetValue()
    {
        startColor = from;
        endColor = to;
    }

    public override void ChangeValue(float factor)
    {
        value = Color.Lerp(startColor, endColor, factor);
        ObjectType();
    }

    public override void ObjectType()
    {
        if (GetComponent<Graphic>() != null)
            GetComponent<Graphic>().color = value;
    }
}
