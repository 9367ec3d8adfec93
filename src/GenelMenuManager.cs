using UnityEngine;
using TouchControlsKit;

/// <summary>
/// Genel menu: stat, skill, ekipman ve basarim ekranlarini tutar. GenelMenuPanel'in cocuklari
/// seciliPanelIndexi sirasiyladir: 0 stat, 1 skill, 2 ekipman, 3 basarim. Ekipman ve basarim
/// ekranlari kendi butonlariyla kendilerini acar; menunun oyundan acilmasi, stat ve skill
/// ekranlarinin acilmasi ve menunun kapanip oyuna donulmesi buradadir.
/// </summary>
public class GenelMenuManager : MonoBehaviour {

	public Transform GenelMenuPanel;
	public int seciliPanelIndexi;
	public StatEkraniKontrol StatEkraniKontrol;
	public SkillSecmeEkraniKontrol SkillSecmeEkraniKontrol;
	public EquipmentKontrol EquipmentKontrol;
	public AchievementsManager AchievementsManager;
	public GameObject GamePanel;
	public AudioClip[] sfxButton;

	private Vector3 cokUzakKonum = new Vector3(0, 4000, 0);

	void Update () {
		// Menu kapaliyken ekranlarindan birinin butonu once menuyu acar (oyun paneli gider, oyun
		// durur); ekipman ve basarim ekranlari ayni karede kendilerini acar.
		if(GenelMenuPanel.localPosition != Vector3.zero){
			if(InputManager.GetButtonDown("btnStatPanel1")||InputManager.GetButtonDown("btnSkillPanel1")
			   ||InputManager.GetButtonDown("btnEquipmentPanel1")||InputManager.GetButtonDown("btnEquipmentPanel2")||InputManager.GetButtonDown("btnEquipmentPanel4")
			   ||InputManager.GetButtonDown("btnAchievementPanel1")||InputManager.GetButtonDown("btnAchievementPanel2")||InputManager.GetButtonDown("btnAchievementPanel3")){
				GamePanel.transform.localPosition=cokUzakKonum;
				GamePanel.SetActive(false);
				GenelMenuPanel.gameObject.SetActive(true);
				GenelMenuPanel.localPosition=Vector3.zero;

				Time.timeScale=0;
				InputManager.SetAxisEnable("Touchpad", "Horizontal", false);
				InputManager.SetAxisEnable("Touchpad", "Vertical", false);
				InputManager.SetAxisEnable("Joystick", "Horizontal", false);
				InputManager.SetAxisEnable("Joystick", "Vertical", false);
			}
		}else if(InputManager.GetButtonDown("GenelMenudenGamePanele")||InputManager.GetButtonDown("EquipmentPaneldenGamePanele")){
			audio.clip=sfxButton[0];
			audio.Play();

			GecisYapAcikEkrandan();
			GenelMenuPanel.GetChild(seciliPanelIndexi).localPosition=cokUzakKonum;
			GenelMenuPanel.GetChild(seciliPanelIndexi).gameObject.SetActive(false);
			GenelMenuPanel.localPosition=cokUzakKonum;
			GenelMenuPanel.gameObject.SetActive(false);
			GamePanel.SetActive(true);
			GamePanel.transform.localPosition=Vector3.zero;

			Time.timeScale=1;
			// Ekseni ekipman ekraninin donus yolu geri acar; her ekrandan cikista ayni is.
			EquipmentKontrol.GecEquipmentPaneldenGamePanele();
			return;
		}

		if(!StatEkraniKontrol.statEkraniAcikMi&&(InputManager.GetButtonDown("btnStatPanel1")||InputManager.GetButtonDown("btnStatPanel2")
		   ||InputManager.GetButtonDown("btnStatPanel3")||InputManager.GetButtonDown("btnStatPanel4"))){
			AcEkran(0);
			StatEkraniKontrol.statEkraniAcikMi=true;
		}else if(!SkillSecmeEkraniKontrol.skillSecmeEkraniAcikMi&&(InputManager.GetButtonDown("btnSkillPanel1")||InputManager.GetButtonDown("btnSkillPanel2")
		   ||InputManager.GetButtonDown("btnSkillPanel3")||InputManager.GetButtonDown("btnSkillPanel4"))){
			AcEkran(1);
			SkillSecmeEkraniKontrol.skillSecmeEkraniAcikMi=true;
		}
	}

	/// <summary>
	/// Acik olan ekrani (en fazla biri acik) kendi GecisYap*Panelden yoluyla birakir.
	/// </summary>
	void GecisYapAcikEkrandan () {
		if(StatEkraniKontrol.statEkraniAcikMi){
			StatEkraniKontrol.GecisYapStatPanelden();
		}else if(SkillSecmeEkraniKontrol.skillSecmeEkraniAcikMi){
			SkillSecmeEkraniKontrol.GecisYapSkillPanelden();
		}else if(EquipmentKontrol.equipmentEkraniAcikMi){
			EquipmentKontrol.GecisYapEquipmentPanelden();
		}else if(AchievementsManager.achiPaneliAcikMi){
			AchievementsManager.GecisYapAchiPanelden();
		}
	}

	/// <summary>
	/// Stat (0) ya da skill (1) ekranini acar: oncekini birakir, secili paneli uzaga goturup yenisini
	/// getirir. Ekipman ve basarim ekranlarinin acilisiyla ayni sira.
	/// </summary>
	void AcEkran (int panelIndexi) {
		audio.clip=sfxButton[0];
		audio.Play();

		GecisYapAcikEkrandan();

		GenelMenuPanel.GetChild(seciliPanelIndexi).localPosition=cokUzakKonum;
		GenelMenuPanel.GetChild(seciliPanelIndexi).gameObject.SetActive(false);
		GenelMenuPanel.GetChild(panelIndexi).gameObject.SetActive(true);
		GenelMenuPanel.GetChild(panelIndexi).localPosition=Vector3.zero;
		seciliPanelIndexi=panelIndexi;

		StatEkraniKontrol.statEkraniAcikMi=false;
		SkillSecmeEkraniKontrol.skillSecmeEkraniAcikMi=false;
		EquipmentKontrol.equipmentEkraniAcikMi=false;
		AchievementsManager.achiPaneliAcikMi=false;
	}
}
