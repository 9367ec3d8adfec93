/*
 * Drives a menu of UI panels. A panel is shown by placing it at local position zero and hidden by
 * moving it to y = 4000. Each LateUpdate first ages the skirmish warning. Until the privacy panel
 * is accepted, only that panel's buttons are read; after that, the first panel found at zero
 * decides which InputManager buttons are polled, so at most one panel reacts per frame. Handlers
 * swap panel positions, play a clip from sfxButton, store choices in PlayerPrefs and start
 * coroutines that show a message for five seconds.
 */
using TouchControlsKit;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs an AudioSource reachable through audio, at least three clips in sfxButton and at least
/// three entries in OptionsMenuButonCerceveleri, because indices up to 2 are used.
/// </summary>
public class InterfaceMainMenu : MonoBehaviour {

	public GameObject MainMenuPanel;
	public GameObject RealmSelectPanel;
	public GameObject ModSelectPanel;
	public GameObject CreditsMenuPanel;
	public GameObject OptionsMenuPanel;
	public GameObject ResetDataYesNoPanel;
	public GameObject PrivacyPolicyPanel;
	/// <summary>
	/// Index 1 is the sound on/off frame and index 2 the difficulty frame; index 0 is not moved
	/// here.
	/// </summary>
	public GameObject[] OptionsMenuButonCerceveleri;
	public GameObject RealmSelectMenuButonCercevesi;
	public Text TextRealmUyari;
	public Text AppDataSilindiBilgi;
	public Text AppDataSilinemediBilgi;
	public Text TextRealm1TamamlanmadiUyari;
	public AudioClip[] sfxButton;
	/// <summary>
	/// Set to "Realm1" through "Realm4" by the realm choose buttons and read when the start button
	/// is pressed.
	/// </summary>
	public string secilenRealm;
	public Text SkirmishUyariText;

	/// <summary>
	/// Together with sayacSkirmishUyari, times how long SkirmishUyariText stays visible.
	/// </summary>
	private bool skirmishUyariAktifMi;
	private float sayacSkirmishUyari;
	/// <summary>
	/// In-memory copy of the stored flag, 0 until the privacy panel is accepted and 1 afterwards.
	/// </summary>
	private int privacyKabulEdildiMi;

	// Use this for initialization
	void Start () {

		secilenRealm = "Realm1";
		// AudioListener.volume is global, so a mute set earlier is reflected by moving the sound
		// frame to its off position; otherwise the frame keeps its scene position.
		if(AudioListener.volume == 0)
			OptionsMenuButonCerceveleri[1].transform.localPosition = new Vector3(48.9f, -50.7f, 0);

		// A missing key gives 0, so a first launch hides the main menu and shows the privacy panel
		// instead.
		privacyKabulEdildiMi = PlayerPrefs.GetInt ("privacyKabulEdildiMi", 0);

		if (privacyKabulEdildiMi == 0) {
			MainMenuPanel.transform.localPosition = new Vector3(0, 4000, 0);
			PrivacyPolicyPanel.transform.localPosition = Vector3.zero;
		}

	}

	void LateUpdate () {


		// Runs before the privacy check so the warning expires whichever panel is showing.
		if(skirmishUyariAktifMi){

			sayacSkirmishUyari += Time.deltaTime;
			// At a steady 0.016 s per frame the sum first exceeds 3 on frame 188, and the text and
			// its color tween are then turned off together.
			if(sayacSkirmishUyari > 3){
				SkirmishUyariText.enabled = false;
				SkirmishUyariText.GetComponent<XTweenColor>().enabled = false;
				sayacSkirmishUyari = 0;
				skirmishUyariAktifMi = false;
			}
		}

		if (privacyKabulEdildiMi == 1) {

			// Panels are tested in a fixed order and only the first one at zero (within Unity's
			// Vector3 equality tolerance) handles input, so two panels left at zero would leave
			// the later one unresponsive.
			if (OptionsMenuPanel.transform.localPosition == Vector3.zero) {
				// Sound and difficulty buttons are polled before the back and reset buttons below.
				AyarlaOptionCercevePozisyon ();

				if (InputManager.GetButtonDown ("OptionsBacktoMainMenuButton")) {
					audio.clip = sfxButton [1];
					audio.Play ();
					MainMenuPanel.transform.localPosition = new Vector3 (0, 0, 0);
					OptionsMenuPanel.transform.localPosition = new Vector3 (0, 4000, 0);			
				} else if (InputManager.GetButtonDown ("ResetDataILKButton")) {
					audio.clip = sfxButton [0];
					audio.Play ();
					ResetDataYesNoPanel.transform.localPosition = new Vector3 (0, 0, 0);
					OptionsMenuPanel.transform.localPosition = new Vector3 (0, 4000, 0);
				}
			} 
		
			else if (RealmSelectPanel.transform.localPosition == Vector3.zero) {
				if (InputManager.GetButtonDown ("btnRealmSelecttenModSelecte")) {
					audio.clip = sfxButton [1];
					audio.Play ();
					ModSelectPanel.transform.localPosition = new Vector3 (0, 0, 0);
					RealmSelectPanel.transform.localPosition = new Vector3 (0, 4000, 0);
				} else if (InputManager.GetButtonDown ("Realm1ChooseButton")) {
					secilenRealm = "Realm1";
					audio.clip = sfxButton [1];
					audio.Play ();
					RealmSelectMenuButonCercevesi.transform.localPosition = new Vector3 (209.9f, -68.8f, 0);
				} else if (InputManager.GetButtonDown ("Realm2ChooseButton")) {
					secilenRealm = "Realm2";
					audio.clip = sfxButton [1];
					audio.Play ();
					RealmSelectMenuButonCercevesi.transform.localPosition = new Vector3 (80.4f, 96.5f, 0);
				} else if (InputManager.GetButtonDown ("Realm3ChooseButton")) {
					secilenRealm = "Realm3";
					audio.clip = sfxButton [1];
					audio.Play ();
					RealmSelectMenuButonCercevesi.transform.localPosition = new Vector3 (-86.3f, 31.2f, 0);
				} else if (InputManager.GetButtonDown ("Realm4ChooseButton")) {
					secilenRealm = "Realm4";
					audio.clip = sfxButton [1];
					audio.Play ();
					RealmSelectMenuButonCercevesi.transform.localPosition = new Vector3 (-33.7f, -84.5f, 0);
				} else if (InputManager.GetButtonDown ("RealmStartButton")) {
					audio.clip = sfxButton [2];	
					audio.Play ();

					// Realm3 and Realm4 fall to the last branch and show RealmUyari; Realm2 shows
					// Realm1TamamlanmadiUyari only while AnaGorevTamamlandiMi is stored as 0,
					// which is also its default.
					if (secilenRealm == "Realm1") {
					} else if (secilenRealm == "Realm2") {
						if (PlayerPrefs.GetInt ("AnaGorevTamamlandiMi", 0) == 0) {
							StartCoroutine (Realm1TamamlanmadiUyari ());
						}
					} else {
						StartCoroutine (RealmUyari ());
					}
				}
				
			} else if (ModSelectPanel.transform.localPosition == Vector3.zero) {
				
				if (InputManager.GetButtonDown ("btnStoryMod")) {
					audio.clip = sfxButton [0];
					audio.Play ();
					ModSelectPanel.transform.localPosition = new Vector3 (0, 4000, 0);
					RealmSelectPanel.transform.localPosition = new Vector3 (0, 0, 0);
				} else if (InputManager.GetButtonDown ("btnSkirmishMod")) {
					audio.clip = sfxButton [2];
					audio.Play ();

					// The stored level defaults to 1, so the warning appears unless a level of 10
					// or more has been saved.
					if(PlayerPrefs.GetInt("OyuncuLeveliYedek", 1) >= 10){
					}
					else if(SkirmishUyariText.enabled == false){
						SkirmishUyariText.enabled = true;
						SkirmishUyariText.GetComponent<XTweenColor>().enabled = true;
						skirmishUyariAktifMi = true;
						sayacSkirmishUyari = 0;
					}
				} else if (InputManager.GetButtonDown ("btnModPaneldenMainMenuPanele")) {
					audio.clip = sfxButton [1];
					audio.Play ();
					ModSelectPanel.transform.localPosition = new Vector3 (0, 4000, 0);
					this.MainMenuPanel.transform.localPosition = new Vector3 (0, 0, 0);
				}
			} else if (this.MainMenuPanel.transform.localPosition == Vector3.zero) {
				
				if (InputManager.GetButtonDown ("btnPlay")) {
					audio.clip = sfxButton [0];
					audio.Play ();
					this.MainMenuPanel.transform.localPosition = new Vector3 (0, 4000, 0);
					ModSelectPanel.transform.localPosition = new Vector3 (0, 0, 0);
				} else if (InputManager.GetButtonDown ("QuitApplicationButton")) {
					audio.clip = sfxButton [0];
					audio.Play ();
					Application.Quit ();
				} else if (InputManager.GetButtonDown ("CreditsButton")) {
					audio.clip = sfxButton [0];	
					audio.Play ();
					CreditsMenuPanel.transform.localPosition = new Vector3 (0, 0, 0);
					this.MainMenuPanel.transform.localPosition = new Vector3 (0, 4000, 0);
				} else if (InputManager.GetButtonDown ("OptionsButton")) {
					audio.clip = sfxButton [0];	
					audio.Play ();
					OptionsMenuPanel.transform.localPosition = new Vector3 (0, 0, 0);
					this.MainMenuPanel.transform.localPosition = new Vector3 (0, 4000, 0);
					// Places the difficulty frame to match the stored setting; any value outside
					// 0–2 reaches default and leaves the frame where it was.
					switch(PlayerPrefs.GetInt("OyunZorlugu", 0)){
					case 0:
						OptionsMenuButonCerceveleri [2].transform.localPosition = new Vector3 (-127.1f, -50.7f, 0);
						break;
					case 1:
						OptionsMenuButonCerceveleri [2].transform.localPosition = new Vector3 (-7.9f, -50.7f, 0);
						break;
					case 2:
						OptionsMenuButonCerceveleri [2].transform.localPosition = new Vector3 (116.4f, -50.5f, 0);
						break;
					default:
						break;
					}
				} else if (InputManager.GetButtonDown ("OyVerButton")) {
					Application.OpenURL ("market://details?id=com.example.menugame");
				} else if (InputManager.GetButtonDown ("MoreGamesButton")) {
					Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
				}
			} else if (CreditsMenuPanel.transform.localPosition == Vector3.zero) {
				
				if (InputManager.GetButtonDown ("CreditsBacktoMainMenuButton")) {
					audio.clip = sfxButton [1];
					audio.Play ();
					this.MainMenuPanel.transform.localPosition = new Vector3 (0, 0, 0);
					CreditsMenuPanel.transform.localPosition = new Vector3 (0, 4000, 0);
				} else if (InputManager.GetButtonDown ("btnPrivacyPolicy")) {
					Application.OpenURL ("https://www.game.example/privacy-policy");
				}
			} else if (ResetDataYesNoPanel.transform.localPosition == Vector3.zero) {
				// Yes deletes the database data first. PlayerPrefs are cleared only if that
				// returns true; otherwise the failure message is shown and the stored preferences
				// are kept.
				if (InputManager.GetButtonDown ("VerilerSilinecekYesButton")) {
					audio.clip = sfxButton [0];
					audio.Play ();

					if(PlayerDataManager.SilTumVeriTabaniVerileri()){
						PlayerDataManager.SilTumPlayerPreferences();
						StartCoroutine(AppDataSilindiUyari());
						// Either way the menu returns to the Options panel through PanelDuzenle.
						PanelDuzenle();
					}
					else{
						StartCoroutine(AppDataSilinemediUyari());
						PanelDuzenle();
					}
				} else if (InputManager.GetButtonDown ("VerilerSilinecekNoButton")) {
					PanelDuzenle ();
				}
			}
		}

		else {
			// Only these two buttons are read until acceptance.
			if (InputManager.GetButtonDown ("PrivacyPolicyOkButton")) {
				audio.clip = sfxButton [1];
				audio.Play ();
				// Setting the field as well as PlayerPrefs lets the next LateUpdate use the main
				// branch without reading storage again.
				privacyKabulEdildiMi = 1;
				PlayerPrefs.SetInt("privacyKabulEdildiMi", 1);
				PrivacyPolicyPanel.transform.localPosition = new Vector3 (0, 4000, 0);
				this.MainMenuPanel.transform.localPosition = Vector3.zero;
			} else if (InputManager.GetButtonDown ("PrivacyPolicyShowButton")) {
				Application.OpenURL ("https://www.game.example/privacy-policy");
			}
		}
	}

	/// <summary>
	/// Shared by both Yes outcomes and by No. After Yes it replays sfxButton[0], restarting the
	/// clip that was just started.
	/// </summary>
	void PanelDuzenle(){
		audio.clip = null;
		audio.clip = sfxButton [0];	
		audio.Play ();
		ResetDataYesNoPanel.transform.localPosition = new Vector3 (0, 4000, 0);
		OptionsMenuPanel.transform.localPosition = new Vector3 (0, 0, 0);
	}

	/// <summary>
	/// Shows the message by moving it to zero and hides it again after five seconds of scaled time.
	/// </summary>
	IEnumerator RealmUyari(){
		TextRealmUyari.transform.localPosition = new Vector3 (0, 0, 0);
		yield return new WaitForSeconds(5);
		TextRealmUyari.transform.localPosition = new Vector3 (0, 4000, 0);
	}

	IEnumerator Realm1TamamlanmadiUyari(){
		TextRealm1TamamlanmadiUyari.transform.localPosition = new Vector3 (0, 0, 0);
		yield return new WaitForSeconds(5);
		TextRealm1TamamlanmadiUyari.transform.localPosition = new Vector3 (0, 4000, 0);
	}

	/// <summary>
	/// Visibility here is toggled through the Text component's enabled flag rather than by moving
	/// the object.
	/// </summary>
	IEnumerator AppDataSilindiUyari(){
		AppDataSilindiBilgi.GetComponent<Text>().enabled = true;
		yield return new WaitForSeconds(5);
		AppDataSilindiBilgi.GetComponent<Text>().enabled = false;
	}

	IEnumerator AppDataSilinemediUyari(){
		AppDataSilinemediBilgi.GetComponent<Text>().enabled = true;
		yield return new WaitForSeconds(5);
		AppDataSilinemediBilgi.GetComponent<Text>().enabled = false;
	}

	/// <summary>
	/// Runs every frame while the Options panel is at zero. The else-if chain handles at most one
	/// of these buttons per frame.
	/// </summary>
	void AyarlaOptionCercevePozisyon(){
		if (InputManager.GetButtonDown ("SoundOnButton")) {
			audio.clip = sfxButton [1];
			audio.Play ();
			// Volume is written only when it differs, and the frame is moved in either case.
			if (AudioListener.volume != 1) {
				AudioListener.volume = 1;
			}
			OptionsMenuButonCerceveleri [1].transform.localPosition = new Vector3 (-47.1f, -50.7f, 0);
		} else if (InputManager.GetButtonDown ("SoundOffButton")) {
			audio.clip = sfxButton [1];
			audio.Play ();
			if (AudioListener.volume != 0) {
				AudioListener.volume = 0;
			}
			OptionsMenuButonCerceveleri [1].transform.localPosition = new Vector3 (48.9f, -50.7f, 0);
		} else if (InputManager.GetButtonDown ("btnNormal")) {
			audio.clip = null;
			audio.clip = sfxButton [1];
			audio.Play ();
			// The stored values 0, 1 and 2 match the switch in the Options button handler, which
			// uses the same frame positions.
			PlayerPrefs.SetInt ("OyunZorlugu", 0);
			OptionsMenuButonCerceveleri [2].transform.localPosition = new Vector3 (-127.1f, -50.7f, 0);
		} else if (InputManager.GetButtonDown ("btnHard")) {
			audio.clip = null;
			audio.clip = sfxButton [1];
			audio.Play ();
			PlayerPrefs.SetInt ("OyunZorlugu", 1);
			OptionsMenuButonCerceveleri [2].transform.localPosition = new Vector3 (-7.9f, -50.7f, 0);
		} else if (InputManager.GetButtonDown ("btnVeryHard")) {
			audio.clip = null;
			audio.clip = sfxButton [1];
			audio.Play ();
			PlayerPrefs.SetInt ("OyunZorlugu", 2);
			OptionsMenuButonCerceveleri [2].transform.localPosition = new Vector3 (116.4f, -50.5f, 0);
		}
	}
}
