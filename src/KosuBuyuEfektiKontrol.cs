/*
 * Shows the running-enchant particle pair for the saved element while the player's fast-run skill
 * is active and its CharacterController is grounded, and stops the pair otherwise. Start reads the
 * element from PlayerPrefs and maps it to two indexes into listKosuEnchant. Update then turns
 * those two systems on or off every frame.
 */
using UnityEngine;

public class KosuBuyuEfektiKontrol : MonoBehaviour {

	public GameObject Player;

	public ParticleSystem[] listKosuEnchant;
	public OyunSabitleri.ElementEnchantlari secilenEnchant;
	private byte secilenEnchantSirasi;
	private byte secilenIlkEnchantSirasi, secilenIkinciEnchantSirasi;

	private OyuncuMekanikleriUI oyuncuMekanikleriUI;
	

	// Use this for initialization
	void Start () {
		// With no saved choice, 0 is saved first, so the element selected is the one whose value
		// is 0.
		if(!PlayerPrefs.HasKey("secilenKosuEnchanti"))
			PlayerPrefs.SetInt("secilenKosuEnchanti", 0);
		// The saved int is cast straight to the enum, with no range check.
		secilenEnchant = (OyunSabitleri.ElementEnchantlari)PlayerPrefs.GetInt("secilenKosuEnchanti");

		// Each element owns two consecutive slots, so listKosuEnchant needs six entries. A value
		// that matches no case leaves both indexes at 0.
		switch(secilenEnchant) {
		case OyunSabitleri.ElementEnchantlari.Ates:
			secilenIlkEnchantSirasi = 0;
			secilenIkinciEnchantSirasi = 1;
			break;
		case OyunSabitleri.ElementEnchantlari.Buz:
			secilenIlkEnchantSirasi = 2;
			secilenIkinciEnchantSirasi = 3;
			break;
		case OyunSabitleri.ElementEnchantlari.Elektrik:
			secilenIlkEnchantSirasi = 4;
			secilenIkinciEnchantSirasi = 5;
			break;
		}		

		oyuncuMekanikleriUI = Player.GetComponent<OyuncuMekanikleriUI>();
	}
	
	// Update is called once per frame
	void Update () {
	
		// Play and enableEmission are set again on every frame the condition holds, and Stop on
		// every frame it does not.
		if (oyuncuMekanikleriUI.yetenekHizliKossunMu && Player.GetComponent<CharacterController>().isGrounded) {

			listKosuEnchant[secilenIlkEnchantSirasi].Play ();
			listKosuEnchant[secilenIkinciEnchantSirasi].Play ();
			listKosuEnchant[secilenIlkEnchantSirasi].enableEmission = true;
			listKosuEnchant[secilenIkinciEnchantSirasi].enableEmission = true;
		} 
		else {
			listKosuEnchant[secilenIlkEnchantSirasi].Stop ();
			listKosuEnchant[secilenIkinciEnchantSirasi].Stop ();
			listKosuEnchant[secilenIlkEnchantSirasi].enableEmission = false;
			listKosuEnchant[secilenIkinciEnchantSirasi].enableEmission = false;
		}
	}
}
