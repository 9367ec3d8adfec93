using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the weapon enchant effect and spawns its companion effect while the player's enchant flag
/// is on.
/// </summary>
public class SilahBuyuEfektiKontrol : MonoBehaviour {
	public GameObject Player;
	public EquipmentKontrol EquipmentKontrol;

	public GameObject[] listSilahEnchant;

	public OyunSabitleri.ElementEnchantlari secilenEnchant;

	public Vector3[] SilahEfektPozisyonlari;
	public Vector3[] SilahEfektRotasyonlari;

	OyuncuMekanikleriUI oyuncuMekanikleriUI;
	GameObject yardimciObje2;

	void Start(){
		// With no stored enchant, 0 is stored first, so a first start begins with the first enum
		// value.
		if (!PlayerPrefs.HasKey ("secilenSilahEnchanti"))
			PlayerPrefs.SetInt ("secilenSilahEnchanti", 0);
		secilenEnchant = (OyunSabitleri.ElementEnchantlari)PlayerPrefs.GetInt ("secilenSilahEnchanti");

		switch (secilenEnchant) {
		case OyunSabitleri.ElementEnchantlari.Ates:
			break;
		
		case OyunSabitleri.ElementEnchantlari.Buz:
			break;
		
		case OyunSabitleri.ElementEnchantlari.Elektrik:
			break;
		}
		
		oyuncuMekanikleriUI = Player.GetComponent<OyuncuMekanikleriUI> ();

		listSilahEnchant [0].SetActive (false);
	}

	void Update ()
	{
		if (oyuncuMekanikleriUI.silahEnchantiAktifMi) {

			listSilahEnchant [0].SetActive (true);


			int yardimciSayi = EquipmentKontrol.kusanilmisWeapon.GetComponent<EquipmentBilgileri> ().ItemIndexi;
			// The effect offset and rotation are indexed by the equipped weapon's ItemIndexi; both
			// arrays need an entry for every weapon index.
			listSilahEnchant [0].transform.localPosition = SilahEfektPozisyonlari [yardimciSayi];
			listSilahEnchant [0].transform.localEulerAngles = SilahEfektRotasyonlari [yardimciSayi];

			if (yardimciObje2 == null) {
				
				// The second list entry is a prefab cloned once and reset to the local origin each
				// frame; it is destroyed when the enchant turns off.
				yardimciObje2 = Instantiate (listSilahEnchant [1], transform.position, Quaternion.identity) as GameObject;
				yardimciObje2.transform.parent = transform;
				
			} else {
				yardimciObje2.transform.localRotation = Quaternion.identity;
				yardimciObje2.transform.localPosition = Vector3.zero;
				yardimciObje2.transform.localScale = Vector3.one;
			}

		} else {

			listSilahEnchant [0].SetActive (false);
		
			if (yardimciObje2 != null) {
				Destroy (yardimciObje2);
			}
		}
	}

	IEnumerator BekleVeYokEt(float Zaman, GameObject yokEdilecekObje){
		yield return new WaitForSeconds (Zaman);
		Destroy (yokEdilecekObje);
	}
}
