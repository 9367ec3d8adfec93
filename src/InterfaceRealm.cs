/*
 * Drives the in-game menus by polling TouchControlsKit buttons each frame and showing or hiding
 * panels in response. The panel that sits at local position zero acts as the current screen.
 * Update checks GamePanel, then PauseMenuPanel, then OptionsMenuPanel, and handles buttons only
 * for the first one found at zero, so each transition activates one panel at zero and parks the
 * previous one at (0,4000,0). Swaps between BuyuluMarketPanel and the stat or skill panels are
 * handled before that chain, on any screen. Pausing sets Time.timeScale to 0 and mutes the
 * camera's audio sources, and resuming or leaving for scene 1 restores time. Start hides every
 * panel and rebuilds the options highlight frames from PlayerPrefs and the current volume.
 */
using UnityEngine;
using UnityEngine.UI;
public class InterfaceRealm : MonoBehaviour {
	
	public GameObject Kamera;
	public GameObject SkillSecmeEkrani;
	/// <summary>
	/// sfxButton[0] plays when pause or options opens and sfxButton[1] for every other handled
	/// button, so both indices must exist.
	/// </summary>
	public AudioClip[] sfxButton;
	public GameObject PauseMenuPanel;
	public GameObject OptionsMenuPanel;
	public GameObject GamePanel;
	public GameObject FailedMenuPanel;
	public GameObject StatPanel;
	public GameObject GorevPanel;
	public GameObject GorevVerenAciklamaMiniPanel;
	public GameObject GorevGunlukPaneli;
	public GameObject HaritaPanel;
	public GameObject BuyuluMarketPanel;
	public GameObject RespawnLoaderPanel;
	public GameObject GamePanelEgitim;
	public GameObject YoldasPanel;
	public GameObject OyVerPanel;
	public Transform EquipmentPanel, AchievementPanel;
	public GameObject LootEkrani;
	public GameObject GenelMenuPanel;
	public GameObject BuyuluMarketKontrol, StatEkraniKontrol, SkillEkraniKontrol;
	public GenelMenuManager GenelMenuManager;
	/// <summary>
	/// One-shot request: when set, the next Update activates GamePanelEgitim if it is inactive and
	/// clears the flag.
	/// </summary>
	public bool gamePanelEgitimKapatilsinMi;
	public GameObject SagAltPanel;
	public GameObject SkillToggleButton;
	/// <summary>
	/// Each image is sized 50x50 (child 25x25) while BuyuluMarketPanel was opened from the matching
	/// panel, and collapsed to zero on return, so only the applicable way back is visible.
	/// </summary>
	public Image BuyuluMarkettenStatPanele, BuyuluMarkettenSkillPanele;
	/// <summary>
	/// Highlight frames by index: 0 marks the language, 1 sound on/off, 2 the kapson setting and 3
	/// the day/night setting. Start and Update move them to fixed local positions to show the
	/// selected option.
	/// </summary>
	public GameObject[] OptionsMenuButonCerceveleri;
	public GameObject NonUIInterface;
	/// <summary>
	/// Once true, Update forces Time.timeScale to 1 on every frame.
	/// </summary>
	public bool realmdenAnaMenuyeGeciliyorMu;
	/// <summary>
	/// Slide state for SagAltPanel: 1 moves it right to x 650 and then becomes 2, and -1 moves it
	/// left to x 400 and then becomes -2. 2 and -2 are resting states. At 300 units per second, the
	/// 250-unit trip takes about 0.83 s.
	/// </summary>
	public int skillerToggleYonu = -2;
	
	
	
	
	
	// Use this for initialization
	void Start () {
		// Every panel starts hidden. Only HaritaPanel and GamePanelEgitim are null-checked, so the
		// rest must be assigned in the Inspector.
		OptionsMenuPanel.gameObject.SetActive(false);
		PauseMenuPanel.gameObject.SetActive(false);
		FailedMenuPanel.gameObject.SetActive(false);
		GorevPanel.gameObject.SetActive(false);
		GorevVerenAciklamaMiniPanel.gameObject.SetActive(false);
		GorevGunlukPaneli.gameObject.SetActive(false);
		if(HaritaPanel != null)
		HaritaPanel.gameObject.SetActive(false);
		BuyuluMarketPanel.gameObject.SetActive(false);
		RespawnLoaderPanel.gameObject.SetActive(false);
		if(GamePanelEgitim != null)
		GamePanelEgitim.gameObject.SetActive(false);
		YoldasPanel.gameObject.SetActive(false);
		OyVerPanel.gameObject.SetActive(false);
		StatPanel.gameObject.SetActive(false);
		SkillSecmeEkrani.gameObject.SetActive(false);
		EquipmentPanel.gameObject.SetActive(false);
		AchievementPanel.gameObject.SetActive(false);
		GenelMenuPanel.gameObject.SetActive(false);
		
		
		// The sound frame is taken from the global AudioListener.volume, not from PlayerPrefs. A
		// volume of 0 puts the frame at the position SoundOffButton uses; otherwise it keeps its
		// scene position.
		if(AudioListener.volume == 0)
		{
			OptionsMenuButonCerceveleri[1].transform.localPosition = new Vector3(49.1f, -37.7f, 0);
		}
		
		// Restores the language, kapson and day/night frames from PlayerPrefs.
		AyarlaOptionCercevePozisyonBaslangicta();
		
	}
	
	
	// Update is called once per frame
	void Update () {
		
		if(realmdenAnaMenuyeGeciliyorMu == true)
			Time.timeScale = 1;
		
		
		
		// Market switching is checked on every frame regardless of the active screen. The else-if
		// means at most one of the two GetMore buttons acts per frame.
		if(TouchControlsKit.InputManager.GetButtonDown("btnGetMoreStat") == true)
		{
			// Parking the panel at (0,4000,0) as well as deactivating it keeps it out of the
			// localPosition == zero tests below.
			StatPanel.transform.localPosition = new Vector3(0,4000,0);
			StatPanel.SetActive(false);

			GenelMenuPanel.transform.localPosition = new Vector3(0,4000,0);
			GenelMenuPanel.SetActive(false);
			
			BuyuluMarketPanel.SetActive(true);
			BuyuluMarketPanel.transform.localPosition = Vector3.zero;
			
			GenelMenuManager.seciliPanelIndexi = 0;
			
			// Only the stat return image is enlarged, so the market offers a way back to the panel
			// it was opened from.
			BuyuluMarkettenStatPanele.rectTransform.sizeDelta = new Vector2(50,50);
			BuyuluMarkettenStatPanele.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(25,25);
			
			
			// Clears the stat screen's open flag, hides its YetersizAltinText and collapses its
			// GetMore image, so that screen is left in its closed state.
			StatEkraniKontrol.GetComponent<StatEkraniKontrol>().statEkraniAcikMi = false;
			StatEkraniKontrol.GetComponent<StatEkraniKontrol>().YetersizAltinText.enabled = false;
			StatEkraniKontrol.GetComponent<StatEkraniKontrol>().GetMore.rectTransform.sizeDelta = new Vector2(0,0);
			StatEkraniKontrol.GetComponent<StatEkraniKontrol>().GetMore.rectTransform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0,0);
			
			
			BuyuluMarketKontrol.GetComponent<BuyuluMarketKontrol>().buyuluMarketPaneliAcikMi = true;
			
		}else if(TouchControlsKit.InputManager.GetButtonDown("btnGetMoreSkill") == true)
		{
			SkillSecmeEkrani.transform.localPosition = new Vector3(0,4000,0);
			SkillSecmeEkrani.SetActive(false);

			GenelMenuPanel.transform.localPosition = new Vector3(0,4000,0);
			GenelMenuPanel.SetActive(false);
			
			BuyuluMarketPanel.SetActive(true);
			BuyuluMarketPanel.transform.localPosition = Vector3.zero;
			
			GenelMenuManager.seciliPanelIndexi = 0;
			
			// Mirrors the stat path for the skill screen and enlarges only the skill return image.
			BuyuluMarkettenSkillPanele.rectTransform.sizeDelta = new Vector2(50,50);
			BuyuluMarkettenSkillPanele.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(25,25);

			
			SkillEkraniKontrol.GetComponent<SkillSecmeEkraniKontrol>().skillSecmeEkraniAcikMi = false;
			SkillEkraniKontrol.GetComponent<SkillSecmeEkraniKontrol>().YetersizSkorText.enabled = false;
			SkillEkraniKontrol.GetComponent<SkillSecmeEkraniKontrol>().GetMore.rectTransform.sizeDelta = new Vector2(0,0);
			SkillEkraniKontrol.GetComponent<SkillSecmeEkraniKontrol>().GetMore.rectTransform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0,0);
			
			
			
			BuyuluMarketKontrol.GetComponent<BuyuluMarketKontrol>().buyuluMarketPaneliAcikMi = true;
			
			
		}
		
		
		// Returning from the market reopens the source panel together with GenelMenuPanel.
		// seciliPanelIndexi becomes 0 for the stat panel and 1 for the skill panel.
		if(TouchControlsKit.InputManager.GetButtonDown("BuyuluMarkettenStatPanele") == true)
		{
			BuyuluMarketPanel.transform.localPosition = new Vector3(0,4000,0);
			BuyuluMarketPanel.SetActive(false);
			
			StatPanel.SetActive(true);
			StatPanel.transform.localPosition = Vector3.zero;
			GenelMenuPanel.SetActive(true);
			GenelMenuPanel.transform.localPosition = Vector3.zero;
			GenelMenuManager.seciliPanelIndexi = 0;
			
			BuyuluMarketKontrol.GetComponent<BuyuluMarketKontrol>().buyuluMarketPaneliAcikMi = false;
			StatEkraniKontrol.GetComponent<StatEkraniKontrol>().statEkraniAcikMi = true;
			
			// Collapsing the return image to zero hides it until the next GetMore from this panel.
			BuyuluMarkettenStatPanele.rectTransform.sizeDelta = new Vector2(0,0);
			BuyuluMarkettenStatPanele.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0,0);
			
			
			// Resets the market's YetersizAltinText, its shown flag and sayacYetersizAltin to 0,
			// so the market starts clear on the next visit.
			BuyuluMarketKontrol.GetComponent<BuyuluMarketKontrol>().YetersizAltinText.enabled = false;
			BuyuluMarketKontrol.GetComponent<BuyuluMarketKontrol>().yetersizAltinTextGosteriliyorMu = false;
			BuyuluMarketKontrol.GetComponent<BuyuluMarketKontrol>().sayacYetersizAltin = 0;
			
		}else if(TouchControlsKit.InputManager.GetButtonDown("BuyuluMarkettenSkillPanele") == true)
		{
			BuyuluMarketPanel.transform.localPosition = new Vector3(0,4000,0);
			BuyuluMarketPanel.SetActive(false);
			
			SkillSecmeEkrani.SetActive(true);
			SkillSecmeEkrani.transform.localPosition = Vector3.zero;
			GenelMenuPanel.SetActive(true);
			GenelMenuPanel.transform.localPosition = Vector3.zero;
			GenelMenuManager.seciliPanelIndexi = 1;
			
			BuyuluMarkettenSkillPanele.rectTransform.sizeDelta = new Vector2(0,0);
			BuyuluMarkettenSkillPanele.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0,0);
			
			
			BuyuluMarketKontrol.GetComponent<BuyuluMarketKontrol>().buyuluMarketPaneliAcikMi = false;
			SkillEkraniKontrol.GetComponent<SkillSecmeEkraniKontrol>().skillSecmeEkraniAcikMi = true;
					
			
			BuyuluMarketKontrol.GetComponent<BuyuluMarketKontrol>().YetersizAltinText.enabled = false;
			BuyuluMarketKontrol.GetComponent<BuyuluMarketKontrol>().yetersizAltinTextGosteriliyorMu = false;
			BuyuluMarketKontrol.GetComponent<BuyuluMarketKontrol>().sayacYetersizAltin = 0;
		}

		
		if(gamePanelEgitimKapatilsinMi == true)
		{
			if(GamePanelEgitim.activeSelf == false)
				GamePanelEgitim.SetActive(true);
			
			gamePanelEgitimKapatilsinMi = false;
		}
		
		// Only one screen is handled per frame. If two panels were ever at zero together,
		// GamePanel would win because it is checked first.
		if(GamePanel.transform.localPosition == Vector3.zero)
		{
			
			// Pause is ignored while the general menu panel is shown at zero.
			if(TouchControlsKit.InputManager.GetButtonDown("PauseMenuButonu") == true && GenelMenuManager.GenelMenuPanel.transform.localPosition != Vector3.zero)
			{
				
				audio.clip = sfxButton[0];
				audio.Play();
				
				// Stopping time freezes timeScale-driven motion. Muting the camera's AudioSource
				// and its first child's leaves this component's own source free to play the click.
				Time.timeScale = 0;
				Kamera.GetComponent<AudioSource>().mute = true;
				Kamera.transform.GetChild(0).GetComponent<AudioSource>().mute = true;
				
				PauseMenuPanel.gameObject.SetActive(true);
				// Child 1 is the sub-panel that BackToMainMenuButton opens. Pausing always starts
				// on child 0 with child 1 hidden.
				PauseMenuPanel.transform.GetChild(0).gameObject.SetActive(true);
				PauseMenuPanel.transform.GetChild(1).gameObject.SetActive(false);
				
				GamePanel.gameObject.SetActive(false);
				
				PauseMenuPanel.transform.localPosition = new Vector3(0,0,0);
				// Moving GamePanel off zero is what lets the next frame enter the pause branch.
				GamePanel.transform.localPosition = new Vector3(0,4000,0);
				
			}
			
			
			// Sliding happens only on the game screen. Elsewhere the panel holds its place, even
			// mid-slide, until the game screen returns.
			if(skillerToggleYonu == 1)
			{
				SagAltPanel.transform.localPosition += new Vector3(Time.deltaTime * 300, 0, 0);
				
				// Clamping to exactly 650 removes the last step's overshoot. For example, from x
				// 640 a 0.05 s frame adds 15 to reach 655, which snaps back to 650.
				if(SagAltPanel.transform.localPosition.x >= 650)
				{
					SagAltPanel.transform.localPosition = new Vector3(650, SagAltPanel.transform.localPosition.y, SagAltPanel.transform.localPosition.z);
					skillerToggleYonu = 2;
				}
				
			}else if(skillerToggleYonu == -1)
			{
				SagAltPanel.transform.localPosition -= new Vector3(Time.deltaTime * 300, 0, 0);
				
				// Same clamp at the 400 end, after which -2 stops further movement.
				if(SagAltPanel.transform.localPosition.x <= 400)
				{
					SagAltPanel.transform.localPosition = new Vector3(400, SagAltPanel.transform.localPosition.y, SagAltPanel.transform.localPosition.z);
					skillerToggleYonu = -2;
				}
				
			}
			
			
		}else if(PauseMenuPanel.transform.localPosition == Vector3.zero)
		{
			// Resume reverses each pause step: time, both mutes, the active flags and the zero
			// positions.
			if(TouchControlsKit.InputManager.GetButtonDown("ResumeGameButton") == true)
			{
				
				audio.clip = sfxButton[1];
				audio.Play();
				
				Time.timeScale = 1;
				Kamera.GetComponent<AudioSource>().mute = false;
				Kamera.transform.GetChild(0).GetComponent<AudioSource>().mute = false;
				PauseMenuPanel.gameObject.SetActive(false);
				
				GamePanel.gameObject.SetActive(true);
				
				PauseMenuPanel.transform.localPosition = new Vector3(0,4000,0);
				GamePanel.transform.localPosition = new Vector3(0,0,0);
				
			}else if(TouchControlsKit.InputManager.GetButtonDown("btnEgitimTekrar") == true)
			{
				audio.clip = sfxButton[1];
				audio.Play();
				
				Time.timeScale = 1;
				Kamera.GetComponent<AudioSource>().mute = false;
				Kamera.transform.GetChild(0).GetComponent<AudioSource>().mute = false;
				PauseMenuPanel.gameObject.SetActive(false);
				
				GamePanel.gameObject.SetActive(true);
				
				PauseMenuPanel.transform.localPosition = new Vector3(0,4000,0);
				GamePanel.transform.localPosition = new Vector3(0,0,0);
				
				PlayerPrefs.DeleteKey("EgitimiTamamlamisMi");
				
			}else if(TouchControlsKit.InputManager.GetButtonDown("BackToMainMenuButton") == true)
			{
				audio.clip = null;
				
				audio.clip = sfxButton[1];
				audio.Play();
				
				// Swaps child 0 for child 1 inside the pause menu. The pause panel itself stays at
				// zero, so this branch goes on handling btnHayir and btnEvet.
				PauseMenuPanel.transform.GetChild(0).localPosition = new Vector3(0,4000,0);
				PauseMenuPanel.transform.GetChild(0).gameObject.SetActive(false);
				
				PauseMenuPanel.transform.GetChild(1).gameObject.SetActive(true);
				PauseMenuPanel.transform.GetChild(1).localPosition = Vector3.zero;
				
				
				
			}else if(TouchControlsKit.InputManager.GetButtonDown("btnHayir") == true)
			{
				audio.clip = null;
				
				audio.clip = sfxButton[1];
				audio.Play();
				
				
				// Returns to child 0 with the same park-and-deactivate pattern.
				PauseMenuPanel.transform.GetChild(1).localPosition = new Vector3(0,4000,0);
				PauseMenuPanel.transform.GetChild(1).gameObject.SetActive(false);
				
				PauseMenuPanel.transform.GetChild(0).gameObject.SetActive(true);
				PauseMenuPanel.transform.GetChild(0).localPosition = Vector3.zero;
			}else if(TouchControlsKit.InputManager.GetButtonDown("btnEvet") == true)
			{
				// Time.timeScale is global and carries into the loaded scene, so it is reset to 1
				// before loading. The flag keeps it there for any frames this object still runs.
				Time.timeScale = 1;
				realmdenAnaMenuyeGeciliyorMu = true;
				
				audio.clip = null;
				
				audio.clip = sfxButton[1];
				audio.Play();
				
				Time.timeScale = 1;
				
				// Stores 1 under RealmdenMainMenuyeMiGecildiMi through ObscuredPrefs before
				// switching to build index 1.
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("RealmdenMainMenuyeMiGecildiMi", 1);
				Application.LoadLevel(1);
				
			}else if(TouchControlsKit.InputManager.GetButtonDown("OptionsButton") == true)
			{
				// Options replaces the pause panel as the screen at zero. Time stays stopped and
				// the camera stays muted.
				audio.clip = sfxButton[0];
				audio.Play();
				
				PauseMenuPanel.gameObject.SetActive(false);
				OptionsMenuPanel.gameObject.SetActive(true);
				
				PauseMenuPanel.transform.localPosition = new Vector3(0,4000,0);
				OptionsMenuPanel.transform.localPosition = Vector3.zero;
				
			}
			
			
		}else if(OptionsMenuPanel.transform.localPosition == Vector3.zero)
		{
			// Language buttons are checked here on every frame, outside the else-if chain below,
			// so a language press and another options button in the same frame both take effect.
			AyarlaOptionCercevePozisyon();
			
			// Goes back to the pause panel, not to the game, with time still stopped.
			if(TouchControlsKit.InputManager.GetButtonDown("OptionsBacktoMainMenuButton") == true)
			{
				audio.clip = null;
				
				audio.clip = sfxButton[1];
				audio.Play();
				
				PauseMenuPanel.gameObject.SetActive(true);
				OptionsMenuPanel.gameObject.SetActive(false);
				
				OptionsMenuPanel.transform.localPosition = new Vector3(0,4000,0);
				PauseMenuPanel.transform.localPosition = new Vector3(0,0,0);
				
			}else if(TouchControlsKit.InputManager.GetButtonDown("SoundOnButton") == true)
			{
				audio.clip = sfxButton[1];
				audio.Play();
				
				// AudioListener.volume is global, so the change applies to every source in the
				// scene. Start reads the same value to place the sound frame.
				if(AudioListener.volume != 1)
				{
					AudioListener.volume = 1;
				}
				
				OptionsMenuButonCerceveleri[1].transform.localPosition = new Vector3(-47.4f, -37.7f,0);
				
			}else if(TouchControlsKit.InputManager.GetButtonDown("SoundOffButton") == true)
			{
				audio.clip = sfxButton[1];
				audio.Play();
				
				if(AudioListener.volume != 0)
				{
					AudioListener.volume = 0;
				}
				
				OptionsMenuButonCerceveleri[1].transform.localPosition = new Vector3(49.1f, -37.7f,0);
				
			}else if(TouchControlsKit.InputManager.GetButtonDown("btnKapsonGoster") == true)
			{
				// The kapson and day/night buttons only move their frames here, to the positions
				// Start picks for saved values 1 and 0.
				audio.clip = sfxButton[1];
				audio.Play();
				
				OptionsMenuButonCerceveleri[2].transform.localPosition = new Vector3(-42.25f, -43.4f,0);
				
			}else if(TouchControlsKit.InputManager.GetButtonDown("btnKapsonGizle") == true)
			{
				audio.clip = sfxButton[1];
				audio.Play();
				
				OptionsMenuButonCerceveleri[2].transform.localPosition = new Vector3(51.2f, -43.4f,0);
				
			}else if(TouchControlsKit.InputManager.GetButtonDown("DayNightOnButton") == true)
			{
				audio.clip = sfxButton[1];
				audio.Play();
				
				OptionsMenuButonCerceveleri[3].transform.localPosition = new Vector3(-47, -39 ,0);
				
			}else if(TouchControlsKit.InputManager.GetButtonDown("DayNightOffButton") == true)
			{
				audio.clip = sfxButton[1];
				audio.Play();
				
				OptionsMenuButonCerceveleri[3].transform.localPosition = new Vector3(48.6f, -39,0);
				
			}
		}	
	}
	
	/// <summary>
	/// Reparents the first object under this transform and the second under NonUIInterface, then
	/// centres each at local zero.
	/// </summary>
	void GetirGotur(GameObject GetirilecekObject, GameObject GoturulecekObject)
	{

		GetirilecekObject.transform.SetParent(transform);
		GetirilecekObject.transform.localPosition = new Vector3(0, 0, 0);
		
		GoturulecekObject.transform.SetParent(NonUIInterface.transform);
		GoturulecekObject.transform.localPosition = new Vector3(0, 0, 0);
		
	}
	
	
	/// <summary>
	/// Each language button moves frame 0 to its slot, sets KALocalization.language and saves the
	/// same string under DilSecenegi. Slots step by 60 on x from -210 to 210; for example, TURKISH
	/// is the fourth slot, at -30.
	/// </summary>
	void AyarlaOptionCercevePozisyon()
	{
	
		if(TouchControlsKit.InputManager.GetButtonDown("EnglishButton"))
		{
			audio.clip = sfxButton[1];
			audio.Play();
			
			OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(-210f, -50f,0);
		
			KALocalization.language = "ENGLISH";
			PlayerPrefs.SetString("DilSecenegi", "ENGLISH");
			
		}else if(TouchControlsKit.InputManager.GetButtonDown("SpanishButton"))
		{
			audio.clip = sfxButton[1];
			audio.Play();
			OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(-150f, -50f,0);
			
			KALocalization.language = "SPANISH";
			PlayerPrefs.SetString("DilSecenegi", "SPANISH");
			
		}else if(TouchControlsKit.InputManager.GetButtonDown("FrenchButton"))
		{
			audio.clip = sfxButton[1];
			audio.Play();
			OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(-90f, -50f,0);

			KALocalization.language = "FRENCH";
			PlayerPrefs.SetString("DilSecenegi", "FRENCH");
			
		}else if(TouchControlsKit.InputManager.GetButtonDown("TurkishButton"))
		{
			audio.clip = sfxButton[1];
			audio.Play();
			OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(-30f, -50f,0);
			
			KALocalization.language = "TURKISH";
			PlayerPrefs.SetString("DilSecenegi", "TURKISH");
			
		}else if(TouchControlsKit.InputManager.GetButtonDown("ChineseButton"))
		{
			audio.clip = sfxButton[1];
			audio.Play();
			OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(30f, -50f,0);

			KALocalization.language = "CHINESE";
			PlayerPrefs.SetString("DilSecenegi", "CHINESE");
			
		}else if(TouchControlsKit.InputManager.GetButtonDown("JapaneseButton"))
		{
			audio.clip = sfxButton[1];
			audio.Play();
			OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(90f, -50f,0);

			KALocalization.language = "JAPANESE";
			PlayerPrefs.SetString("DilSecenegi", "JAPANESE");
			
		}else if(TouchControlsKit.InputManager.GetButtonDown("RussianButton"))
		{
			audio.clip = sfxButton[1];
			audio.Play();
			OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(150f, -50f,0);

			KALocalization.language = "RUSSIAN";
			PlayerPrefs.SetString("DilSecenegi", "RUSSIAN");
			
		}else if(TouchControlsKit.InputManager.GetButtonDown("DeutschButton"))
		{
			audio.clip = sfxButton[1];
			audio.Play();
			OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(210f, -50f,0);
			
			KALocalization.language = "DEUTSCH";		
			PlayerPrefs.SetString("DilSecenegi", "DEUTSCH");
			
		}		
	}
	
	/// <summary>
	/// Reads the string saved by AyarlaOptionCercevePozisyon and uses the same x slots, so the
	/// frame matches the saved language after a scene load. A missing or unknown value falls to the
	/// ENGLISH slot.
	/// </summary>
	void AyarlaOptionCercevePozisyonBaslangicta()
	{
		switch(PlayerPrefs.GetString("DilSecenegi"))
		{
			case "ENGLISH":
				OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(-210f, -50f,0);
				break;
			case "SPANISH":
				OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(-150f, -50f,0);
				break;
			case "FRENCH":
				OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(-90f, -50f,0);
				break;
			case "TURKISH":
				OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(-30f, -50f,0);
				break;
			case "CHINESE":
				OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(30f, -50f,0);
				break;
			case "JAPANESE":
				OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(90f, -50f,0);
				break;
			case "RUSSIAN":
				OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(150f, -50f,0);
				break;
			case "DEUTSCH":
				OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(210f, -50f,0);
				break;
			default:
				OptionsMenuButonCerceveleri[0].transform.localPosition = new Vector3(-210f, -50f,0);
				break;
		}
		
		
		// An absent key reads as 1. A stored value other than 0 or 1 matches neither branch and
		// leaves frame 2 where the scene placed it.
		if(PlayerPrefs.GetInt("kapsonGorunsunMu", 1) == 1)
		{
			OptionsMenuButonCerceveleri[2].transform.localPosition = new Vector3(-42.25f, -43.4f,0);
		}else if(PlayerPrefs.GetInt("kapsonGorunsunMu", 1) == 0)
		{
			OptionsMenuButonCerceveleri[2].transform.localPosition = new Vector3(51.2f, -43.4f,0);
		}
		
		
		// Unlike the kapson check, any value other than 1 selects the off position.
		if(PlayerPrefs.GetInt("GeceGunduzDongusuAktifMi", 1) == 1)
		{
			OptionsMenuButonCerceveleri[3].transform.localPosition = new Vector3(-47, -39, 0);
		}else
		{
			OptionsMenuButonCerceveleri[3].transform.localPosition = new Vector3(48.6f, -39, 0);
		}
		
		
	}
	
	
}
