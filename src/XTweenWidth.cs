/*
 * Tweens a RectTransform's width by lerping between startWidth and endWidth with the factor given
 * to ChangeValue, then writing the result to sizeDelta.x through ObjectType.
 */
using UnityEngine;
using UnityEngine.UI;

public class XTweenWidth : XTweener
{
    public float from = 100;

    public float startWidth = 0;

    public float to = 0;

    public float endWidth = 0;

    [HideInInspector]
    public string type;

    [HideInInspector]
    public float value = 0;

    //Her tween için metin değil. Yani height,width,rotation olabilir. Bu classda metin veya alpha v.s kabul edilmez.
    public override void SetValue()
    {
        // Stores the current width in value, so SetStartValue or SetEndValue can later use it as
        // the tween's start or end.
        value = GetComponent<RectTransform>().sizeDelta.x;
        startWidth = from;
        endWidth = to;
    }

    public override void ChangeValue(float factor)
    {
        // Example: from 100, to 0 and factor 0.25 give a width of 75.
        value = Mathf.Lerp(startWidth, endWidth, factor);
        ObjectType();
    }

    public override void ObjectType()
    {
        Vector2 boyut = GetComponent<RectTransform>().sizeDelta;
        boyut.x = value;
        GetComponent<RectTransform>().sizeDelta = boyut;
    }

    public override void SetStartValue()
    {
        startWidth = value;
        endWidth = to;
    }

    public override void SetEndValue()
    {
        startWidth = from;
        endWidth = value;
    }
}
