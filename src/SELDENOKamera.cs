using UnityEngine;

/// <summary>
/// Ana kamera: KameraEfekti.CameraFX olarak kendini kaydeder ve istendiginde sarsilir.
/// </summary>
public class SELDENOKamera : MonoBehaviour {

	public bool kameraSarsilsinMi;

	void Awake () {
		KameraEfekti.CameraFX = this;
	}

	public void Sars (Vector3 power) {
	}
}
