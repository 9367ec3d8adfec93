/*
 * Shows a weapon enchant effect while the player's enchant flag (silahEnchantiAktifMi) is on. The
 * first list element is placed with a position and rotation taken from the equipped weapon's
 * ItemIndexi. The second element is a prefab, instantiated once under this object and pinned to
 * its origin each frame. When the flag goes off, the first element is hidden and the instance is
 * destroyed, so the next activation makes a new one.
 */
using UnityEngine;
using System.Collections;

public class SilahBuyuEfektiKontrol : MonoBehaviour {
	public GameObject Player;
	public EquipmentKontrol EquipmentKontrol;

	public GameObject[] listSilahEnchant;

	public OyunSabitleri.ElementEnchantlari secilenEnchant;

	public Vector3[] SilahEfektPozisyonlari;
	public Vector3[] SilahEfektRotasyonlari;

	OyuncuMekanikleriUI oyuncuMekanikleriUI;
	GameObject olusturulanSilahEnchanti;

	void Start(){
		// With no stored enchant, 0 is stored first, so a first start begins with the first enum
		// value.
		if (!PlayerPrefs.HasKey ("secilenSilahEnchanti"))
			PlayerPrefs.SetInt ("secilenSilahEnchanti", 0);
		// The stored integer is cast straight to the enum. The switch then takes no action for any
		// value.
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

		// The placed effect starts hidden until Update sees the flag.
		listSilahEnchant [0].SetActive (false);
	}

	void Update ()
	{
		if (oyuncuMekanikleriUI.silahEnchantiAktifMi) {

			listSilahEnchant [0].SetActive (true);


			// ItemIndexi must be a valid index into both SilahEfektPozisyonlari and
			// SilahEfektRotasyonlari.
			int kusanilmisSilahIndexi = EquipmentKontrol.kusanilmisWeapon.GetComponent<EquipmentBilgileri> ().ItemIndexi;
			listSilahEnchant [0].transform.localPosition = SilahEfektPozisyonlari [kusanilmisSilahIndexi];
			listSilahEnchant [0].transform.localEulerAngles = SilahEfektRotasyonlari [kusanilmisSilahIndexi];

			if (olusturulanSilahEnchanti == null) {
				
				// Only one instance exists at a time. The null check stops one being spawned each
				// frame.
				olusturulanSilahEnchanti = Instantiate (listSilahEnchant [1], transform.position, Quaternion.identity) as GameObject;
				olusturulanSilahEnchanti.transform.parent = transform;
				
			} else {
				// Each frame the instance's local transform is reset, so it stays at this object's
				// origin with unit scale.
				olusturulanSilahEnchanti.transform.localRotation = Quaternion.identity;
				olusturulanSilahEnchanti.transform.localPosition = Vector3.zero;
				olusturulanSilahEnchanti.transform.localScale = Vector3.one;
			}

		} else {

			listSilahEnchant [0].SetActive (false);
		
			if (olusturulanSilahEnchanti != null) {
				// A destroyed object compares equal to null in Unity, so the next activation
				// instantiates a fresh copy.
				Destroy (olusturulanSilahEnchanti);
			}
		}
	}

	IEnumerator BekleVeYokEt(float Zaman, GameObject yokEdilecekObje){
		yield return new WaitForSeconds (Zaman);
		Destroy (yokEdilecekObje);
	}
}
