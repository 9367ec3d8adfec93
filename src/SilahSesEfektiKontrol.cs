/*
 * Plays a weapon sound once per attack, based on layer 0 of the player's animator. During a short
 * normalized-time window of each of the four attack states, a coroutine is started. It waits 0.1 s
 * and then picks a random clip from the contact or no-contact list, depending on whether the basic
 * attack can deal damage at that moment. Nothing is played while the player is dead.
 */
using UnityEngine;
using System.Collections;

public class SilahSesEfektiKontrol : MonoBehaviour {
	public GameObject Player;

	public float sayac;
	public float sesGeciktirmeSayaci;
	public float sesGeciktirmeSayaci_2;
	public bool saldiriTemasEttiMi;
	public bool sesGeciktirilsinMi;
	public bool sesGeciktirildiMi;
	public bool sesCikarilsinMi;
	public bool kilicSesiOynatilabilirMi = true;
	public bool kilicCekebilir = true;
	public bool kilicCekebilirFalseOlduMu;
	public bool silahSesiCikarCalisiyorMu;

	public AudioClip[] SilahSesleriTemasYok;
	public AudioClip[] SilahSesleriTemasVar;

	OyuncuMekanikleriUI oyuncuMekanikleriUI;
	OyuncuUI oyuncuUI;

	void Start (){
		oyuncuMekanikleriUI = Player.GetComponent<OyuncuMekanikleriUI> ();
		oyuncuUI = Player.GetComponent<OyuncuUI> ();
	}

	void Update(){
		if(!oyuncuUI.olduMu)
		{
			AnimatorStateInfo stateInfo = oyuncuMekanikleriUI.animatorOyuncu.GetCurrentAnimatorStateInfo(0);

			// Each window is a fraction of the state's clip. SALDIRI_1 fires between 20% and 30%,
			// SALDIRI_4 between 10% and 20%. Because && binds tighter than ||, each state's tests
			// stay grouped.
			if (stateInfo.IsName ("SALDIRI_1") && stateInfo.normalizedTime > 0.2f && stateInfo.normalizedTime < 0.3f ||
			    (stateInfo.IsName ("SALDIRI_2") && stateInfo.normalizedTime > 0.05f && stateInfo.normalizedTime < 0.2f) ||
			    (stateInfo.IsName ("SALDIRI_3") && stateInfo.normalizedTime > 0.05f && stateInfo.normalizedTime < 0.2f) ||
			    (stateInfo.IsName ("SALDIRI_4") && stateInfo.normalizedTime > 0.1f && stateInfo.normalizedTime < 0.2f)) {

				// The running flag keeps the short window from starting a new coroutine every
				// frame, so one window gives one sound. It is cleared once the window has passed.
				if (!silahSesiCikarCalisiyorMu) {
					StartCoroutine (SilahSesiCikar ());
				}
			} else {
				silahSesiCikarCalisiyorMu = false;
			}
			#region Kilic SOUND

			// sayac returns to 0 whenever the player is not attacking.
			if (!oyuncuMekanikleriUI.saldiriYapiliyorMu) {
				sayac = 0;
			}

		#endregion
		}
	}
	IEnumerator SilahSesiCikar() {
		silahSesiCikarCalisiyorMu = true;
		// The 0.1 s delay means the contact check below reads the damage flag a little after the
		// window opens.
		yield return new WaitForSeconds (0.1f);
			// A true damage flag picks from the contact clips; otherwise a miss clip is picked.
			// Random.Range with int bounds covers every element of the chosen list.
			if (Player.GetComponent<OyuncuMekanikleriUI> ().temelSaldiriHasarVerebilirMi == false) {
				audio.clip = null;
				audio.clip = SilahSesleriTemasYok [Random.Range (0, SilahSesleriTemasYok.Length)];
			} else {
				audio.clip = null;
				audio.clip = SilahSesleriTemasVar [Random.Range (0, SilahSesleriTemasVar.Length)];
			}

			// The newly chosen clip is started only when the source is silent.
			if (!audio.isPlaying) {
				audio.Play ();
			}
	}

	IEnumerator BekleKilicSavurmaIcin(float silahVurusSuresi){
		yield return new WaitForSeconds (silahVurusSuresi);
		kilicCekebilir = true;
		kilicCekebilirFalseOlduMu = false;
	}
}
