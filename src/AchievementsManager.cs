using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class AchievementsManager : MonoBehaviour {

	public GenelMenuManager GenelMenuManager;
	public OyuncuUI oyuncuUI;
	public OyuncuHareket oyuncuHareket;
	public OyuncuGorevKontrol oyuncuGorevKontrol;
	public Transform AchievementPanel;
	public Transform GamePanel;
	public Text AchiKazanildiUyari;
	public Text AchiAciklama;
	public AudioClip[] sfxButton;
	public AudioClip AchiKazanildiSesi;
	public Text ToplamAltinText;

	public int anaGorevAchiOdulAlindiMi;
	public int[] gorevAchiGerekliMiktarlar;
	public int gorevAchiSeviyesi;
	public int gorevAchiOdulSeviyesi;
	public int[] gorevAchiOdulMiktarlari;

	public int[] travelAchiGerekliMiktarlar;
	public int travelAchiSeviyesi;
	public int travelAchiOdulSeviyesi;
	public int[] travelAchiOdulMiktarlari;

	public int kirilanKutuMiktari;
	public int[] kirilabilirKutuGerekliMiktarlar;
	public int[] kirilabilirKutuAchiOdulMiktarlari;
	public int kirilabilirKutuAchiSeviyesi;
	public int kirilabilirKutuAchiOdulSeviyesi;

	public int[] yenilenDusmanMiktarlari;
	public string[] defeatAchiKeyleri;
	public int[] defeatAchiGerekenMiktarlar;
	public string[] defeatAchiIsimKeyleri;
	public int[] tamamlananDefeatAchiSeviyeleri;
	public int[] defeatAchiOdulSeviyeleri;
	public string[] defeatAchiOdulSeviyeKeyleri;
	public string[] tamamlananDefeatAchiSeviyesiKeyler;
	public int[] defeatAchiOdulMerkezPuanlari;

	private bool achiKazanildiUyariAktifMi;
	private float sayacAchiUyariKazanildi;
	public bool achiPaneliAcikMi;
	public bool achiAciklamaAktifMi;

	/// <summary>
	/// Far-off position used to move UI out of view without deactivating it.
	/// </summary>
	private Vector3 cokUzakKonum = new Vector3(0, 4000, 0);

	/// <summary>
	/// -1 means no achievement page is being shown yet; any real index starts at 0.
	/// </summary>
	public int suAndaGosterilenAchiSayfaIndexi = -1;
	public int acikOlanAchiPanelIndexi = -1;
	// Use this for initialization
	void Start () {
		AchiKazanildiUyari.gameObject.SetActive(false);
		ToplamAltinText.gameObject.SetActive(false);
		// The description text is hidden by turning off its parent, so the whole box disappears,
		// not just the text.
		AchiAciklama.transform.parent.gameObject.SetActive(false);
		// The loop assumes AchievementPanel has at least five children at indices 0 to 4; fewer
		// throws when GetChild is called, and more leaves the extra panels open.
		for (int i = 0; i < 5 ; i++){ // Panel sayısı değişecek ise bunu değiştirmek gerek (0 - 4 index ile ekleniyorlar)
			AchievementPanel.transform.GetChild(i).gameObject.SetActive(false);
		}
		// Saved progress is loaded only after every panel and notice has been hidden.
		Yukle ();
	}

	/// <summary>
	/// Reads back what the game saves for achievements: per enemy kind the defeat count, the completed
	/// level and the claimed level (under the keys the scene gives), then travel, quests, the main
	/// story and crates. The distance lives on OyuncuHareket, so it is set there; the completed
	/// quest count and the main story flag are read back by OyuncuGorevKontrol itself.
	/// </summary>
	void Yukle () {
		for (int i = 0; i < defeatAchiKeyleri.Length; i++){
			yenilenDusmanMiktarlari[i]=ObscuredPrefs.GetInt(defeatAchiKeyleri[i],0);
			tamamlananDefeatAchiSeviyeleri[i]=ObscuredPrefs.GetInt(tamamlananDefeatAchiSeviyesiKeyler[i],0);
			defeatAchiOdulSeviyeleri[i]=ObscuredPrefs.GetInt(defeatAchiOdulSeviyeKeyleri[i],0);
		}
		travelAchiSeviyesi=ObscuredPrefs.GetInt("TravelAchiSeviyesi",0);
		oyuncuHareket.seyahatEdilenMesafe=ObscuredPrefs.GetFloat("SeyahatEdilenMesafe",0);
		travelAchiOdulSeviyesi=ObscuredPrefs.GetInt("TravelAchiOdulSeviyesi",0);
		gorevAchiSeviyesi=ObscuredPrefs.GetInt("GorevAchiSeviyesi",0);
		gorevAchiOdulSeviyesi=ObscuredPrefs.GetInt("GorevAchiOdulSeviyesi",0);
		anaGorevAchiOdulAlindiMi=ObscuredPrefs.GetInt("AnaGorevAchiOdulAlindiMi",0);
		kirilanKutuMiktari=ObscuredPrefs.GetInt("KirilanKutuMiktari",0);
		kirilabilirKutuAchiSeviyesi=ObscuredPrefs.GetInt("KirilabilirKutuAchiSeviyesi",0);
		kirilabilirKutuAchiOdulSeviyesi=ObscuredPrefs.GetInt("KirilabilirKutuAchiOdulSeviye",0);
	}

	/// <summary>
	/// Called by HasarVer after a kill raised the count: when the count reaches the target of the
	/// next level, that level is completed and saved. Level 5 is the top rank.
	/// </summary>
	public void DefeatAchiKontrolEt (int dusmanIndexi) {
		if(tamamlananDefeatAchiSeviyeleri[dusmanIndexi]<5 && yenilenDusmanMiktarlari[dusmanIndexi]>=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[dusmanIndexi]]){
			tamamlananDefeatAchiSeviyeleri[dusmanIndexi]++;
			ObscuredPrefs.SetInt(tamamlananDefeatAchiSeviyesiKeyler[dusmanIndexi],tamamlananDefeatAchiSeviyeleri[dusmanIndexi]);
		}
	}
}
