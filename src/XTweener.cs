using UnityEngine;

/// <summary>
/// Etkinlestirilen tween, factor degerini sure boyunca 0'dan 1'e goturur ve her karede ChangeValue ile
/// uygular. Dongu acikken 1'e varinca geri doner (ping-pong). Oyun durdurulmusken de calisir.
/// </summary>
public abstract class XTweener : MonoBehaviour
{
	public float duration = 1f;
	public bool loop;

	private float gecenSure;

	protected virtual void OnEnable()
	{
		gecenSure = 0f;
		SetValue();
		ChangeValue(0f);
	}

	protected virtual void Update()
	{
		gecenSure += Time.unscaledDeltaTime;
		float factor = Mathf.Clamp01(gecenSure / duration);
		if (loop)
			factor = Mathf.PingPong(gecenSure / duration, 1f);
		ChangeValue(factor);
	}

	public virtual void SetValue() { }
	public virtual void ChangeValue(float factor) { }
	public virtual void ObjectType() { }
	public virtual void SetStartValue() { }
	public virtual void SetEndValue() { }
}
