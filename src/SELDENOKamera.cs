using UnityEngine;

/// <summary>
/// Ana kamera: KameraEfekti.CameraFX olarak kendini kaydeder, oyuncuyu KameraCark'in yonunden takip eder,
/// istendiginde sarsilir ve cocugundaki TerraineGirmeyiEngeller zemine degdigini soyledikce yukselip zeminden
/// cikar. Sahnede kapali baslar; OyunIciMuzikDenetleyici Start'ta acar.
/// </summary>
public class SELDENOKamera : MonoBehaviour {

	public GameObject Oyuncu;
	public Transform KameraCark;

	// Kameranin oyuncuya gore yeri, KameraCark'in yonunde; bakis oyuncunun bu kadar ustune.
	public Vector3 kameraUzakligi = new Vector3(0f, 5f, -8f);
	public float bakisYuksekligi = 1.5f;

	// Zemine degerken saniyede yukselme, degmezken geri inme hizi.
	public float yukselmeHizi = 10f;
	public float inmeHizi = 2f;

	public bool kameraSarsilsinMi;
	public float sarsilmaSuresi = 0.5f;
	public float sarsilmaSikligi = 40f;

	private Vector3 sarsilmaGucu;
	private float sayacSarsilma;
	private float yukselme;
	private TerraineGirmeyiEngeller terraineGirmeyiEngeller;

	void Awake () {
		KameraEfekti.CameraFX = this;
		terraineGirmeyiEngeller = GetComponentInChildren<TerraineGirmeyiEngeller>();
	}

	void LateUpdate () {

		KameraCark.position = Oyuncu.transform.position;

		if (terraineGirmeyiEngeller != null && terraineGirmeyiEngeller.KameraZemineDegiyorMu) {
			yukselme += Time.deltaTime * yukselmeHizi;
		} else if (yukselme > 0f) {
			yukselme = Mathf.Max(0f, yukselme - Time.deltaTime * inmeHizi);
		}

		transform.position = KameraCark.position + KameraCark.rotation * kameraUzakligi + Vector3.up * yukselme;
		transform.LookAt(Oyuncu.transform.position + Vector3.up * bakisYuksekligi);

		// Sarsinti, gucun yonunde gidip gelir ve sure bitene kadar sonumlenir.
		if (kameraSarsilsinMi) {
			sayacSarsilma += Time.deltaTime;
			if (sayacSarsilma < sarsilmaSuresi) {
				transform.position += sarsilmaGucu * Mathf.Sin(sayacSarsilma * sarsilmaSikligi) * (1f - sayacSarsilma / sarsilmaSuresi);
			} else {
				kameraSarsilsinMi = false;
				sayacSarsilma = 0f;
			}
		}
	}

	public void Sars (Vector3 power) {
		sarsilmaGucu = power;
		sayacSarsilma = 0f;
		kameraSarsilsinMi = true;
	}
}
