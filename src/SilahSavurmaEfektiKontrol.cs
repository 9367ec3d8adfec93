/*
 * Turns on the emission of one swing-trail particle system while the player's enchant flag is on
 * and turns it off otherwise. Which system is used comes once from the stored enchant, mapped to
 * index 0, 1 or 2.
 */
using UnityEngine;

public class SilahSavurmaEfektiKontrol : MonoBehaviour {
	public GameObject Player;
	public EquipmentKontrol EquipmentKontrol;
	public Vector3[] SilahEfektPozisyonlari;
	public Vector3[] SilahEfektRotasyonlari;

	OyuncuMekanikleriUI oyuncuMekanikleriUI;

	public ParticleSystem[] listKosuEnchant;

	public OyunSabitleri.ElementEnchantlari secilenEnchant;
	byte secilenEnchantSirasi;



	void Start(){

		// With no stored swing enchant, 0 is stored first, so the selection index comes from the
		// first enum value.
		if (!PlayerPrefs.HasKey ("secilenSilahSavurmaEnchanti"))
			PlayerPrefs.SetInt ("secilenSilahSavurmaEnchanti", 0);
		// This is read only in Start, so a change made later takes effect on the next load.
		secilenEnchant = (OyunSabitleri.ElementEnchantlari)PlayerPrefs.GetInt ("secilenSilahSavurmaEnchanti");

		// Fire maps to 0, ice to 1 and electric to 2. Any other value leaves the byte at its
		// default of 0.
		switch (secilenEnchant) {
		case OyunSabitleri.ElementEnchantlari.Ates:
			secilenEnchantSirasi = 0;
			break;
		
		case OyunSabitleri.ElementEnchantlari.Buz:
			secilenEnchantSirasi = 1;
			break;
		
		case OyunSabitleri.ElementEnchantlari.Elektrik:
			secilenEnchantSirasi = 2;
			break;
		}

		oyuncuMekanikleriUI = Player.GetComponent<OyuncuMekanikleriUI> ();
	}

	void Update ()
	{
		if (oyuncuMekanikleriUI.silahEnchantiAktifMi) {

			// Emission is only set on when it is off, while the off branch writes it every frame.
			if(listKosuEnchant[secilenEnchantSirasi].enableEmission == false){

				listKosuEnchant[secilenEnchantSirasi].enableEmission = true;
			}

		} else {
			
			listKosuEnchant[secilenEnchantSirasi].enableEmission = false;
		}
	}
}
