using UnityEngine;
using System.Collections;

/// <summary>
/// Skirmish kulesi: cocuklari dogma noktalaridir, her bolum icin bes tane.
/// </summary>
public class BuyuluKuleSpawner : MonoBehaviour {

	public GameObject Mob;
	public int bolum = 1;
	public GameObject Altin;
	public float bolumArasiBekleme = 5f;

	private int slotSayisi;
	private bool bolumGeciliyorMu;
	private GameObject olusturulanMob;

	void Start () {
		// Olusan moblar da kulenin cocugu olur; slotlar ilk cocuklardir, sayilari burada saklanir.
		slotSayisi = transform.childCount;
		OlusturBolum ();
	}

	// Bolumun bes slotuna birer mob: dolan ve Saldir slotu (bolum-1)*5+mobIndexi ile bulur.
	void OlusturBolum () {
		for (int i = 0; i < 5; i++) {
			olusturulanMob = Instantiate (Mob, transform.GetChild ((bolum - 1) * 5 + i).position, Quaternion.Euler (new Vector3 (0, Random.Range (-180f, 180f), 0))) as GameObject;
			olusturulanMob.transform.SetParent (transform);
			olusturulanMob.GetComponent<HasarVer> ().skirmishModdaMi = true;
			olusturulanMob.GetComponent<dolan> ().mobIndexi = i;
		}
	}

	/// <summary>
	/// HasarVer cani bitince cagirir (olduMu'yu kurmadan once). Bolumde cani kalan mob yoksa, son bolum degilse
	/// bolumArasiBekleme sonra bir sonraki bolum gelir.
	/// </summary>
	public void KontrolEtMobOlum () {
		foreach (HasarVer mob in GetComponentsInChildren<HasarVer> ()) {
			if (mob.Can > 0 && !mob.olduMu)
				return;
		}
		if (!bolumGeciliyorMu && bolum * 5 < slotSayisi) {
			bolumGeciliyorMu = true;
			StartCoroutine (BekleVeOlusturBolum ());
		}
	}

	IEnumerator BekleVeOlusturBolum () {
		yield return new WaitForSeconds (bolumArasiBekleme);
		bolum++;
		OlusturBolum ();
		bolumGeciliyorMu = false;
	}
}
