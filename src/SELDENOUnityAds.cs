using UnityEngine;

public class SELDENOUnityAds : MonoBehaviour
{
	private void Start()
	{
	}

	/// <summary>
	/// Empty, but Unity still calls it every frame while enabled.
	/// </summary>
	private void Update()
	{
	}
}
