/*
 * Lerps the transform's local scale between from and to as XTweener drives the factor; both
 * default to Vector3.one, so nothing changes until one is set.
 */
using UnityEngine;

public class XTweenScale : XTweener
{
    public Vector3 from = Vector3.one;

    public Vector3 to = Vector3.one;

    [HideInInspector]
    public Vector3 value;

    private Vector3 startScale;
    private Vector3 endScale;

    public override void SetValue()
    {
        startScale = from;
        endScale = to;
    }

    public override void ChangeValue(float factor)
    {
        value = Vector3.Lerp(startScale, endScale, factor);
        ObjectType();
    }

    public override void ObjectType()
    {
        transform.localScale = value;
    }
}
