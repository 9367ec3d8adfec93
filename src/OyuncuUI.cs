using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Oyuncunun degerleri: can, mana, stamina, seviye, altin, tecrube ve iksirler.
/// </summary>
public class OyuncuUI : MonoBehaviour {

	public bool olduMu;
	public float OyuncuCani = 100, OyuncuAzamiCani = 100, OyuncuManasi = 100, OyuncuAzamiManasi = 100, OyuncuStaminasi = 100, OyuncuAzamiStaminasi = 100;
	public int OyuncuLeveli = 1, SkorInt, TecrubeInt, healPotMiktari, manaPotMiktari, kaybedilenAltin, kaybedilenTecrube, suAnkiCheckPointColliderSirasi, gorevItemiToplananMiktar, gorevItemiGerekliMiktar;
	public Text HealPotMiktariText, ManaPotMiktariText;
	public AudioClip seviyeAtlamaSesi;
	public bool canAzaldiHatirlatilsinMi, gorevItemiToplandiYazisiGosterilsinMi;
	public string keyToplananGorevItemi;
	public AchievementsManager AchievementsManager;

	public InterfaceRealm InterfaceRealm;
	public Image CanBari, ManaBari, StaminaBari;
	public Text SeviyeText, KaybedilenlerText, CanAzaldiText, GorevItemiToplandiText;
	public float canYenilenmeHizi = 1f, manaYenilenmeHizi = 1f, staminaYenilenmeHizi = 10f;

	private float sayacCanAzaldi, sayacGorevItemiToplandi;
	private OyuncuMekanikleriUI oyuncuMekanikleriUI;

	// Reads back before any other Start, so the enemies scale to the loaded level.
	void Awake () {
		SkorInt = ObscuredPrefs.GetInt("SkorInt", 0);
		TecrubeInt = ObscuredPrefs.GetInt("OyuncuTecrubesi", 0);
		healPotMiktari = ObscuredPrefs.GetInt("HealPotMiktari", 0);
		manaPotMiktari = ObscuredPrefs.GetInt("ManaPotMiktari", 0);
		suAnkiCheckPointColliderSirasi = PlayerPrefs.GetInt("CheckPointColliderSirasi", 0);
		// The level is derived from the experience; the loaded level is not announced.
		while (TecrubeInt >= GetirGerekliTecrube(OyuncuLeveli))
		{
			OyuncuLeveli++;
		}
		PlayerPrefs.SetInt("OyuncuLeveliYedek", OyuncuLeveli);
	}

	void Start () {
		oyuncuMekanikleriUI = GetComponent<OyuncuMekanikleriUI>();
		HealPotMiktariText.text = healPotMiktari.ToString();
		ManaPotMiktariText.text = manaPotMiktari.ToString();
		CanAzaldiText.enabled = false;
		GorevItemiToplandiText.enabled = false;
	}

	void Update () {
		if (!olduMu)
		{
			// Sprinting drains the full stamina in maxHizliKosmaSuresi seconds; when it runs out
			// the sprint is blocked and waits its own re-allow time in OyuncuMekanikleriUI.
			if (oyuncuMekanikleriUI.yetenekHizliKossunMu)
			{
				OyuncuStaminasi -= Time.deltaTime * (OyuncuAzamiStaminasi / oyuncuMekanikleriUI.maxHizliKosmaSuresi);
				if (OyuncuStaminasi <= 0)
				{
					OyuncuStaminasi = 0;
					oyuncuMekanikleriUI.hizliKosabilirMi = false;
				}
			}
			else if (oyuncuMekanikleriUI.speed <= 5f)
			{
				// Stamina comes back while the player walks or stands, not while running.
				OyuncuStaminasi += Time.deltaTime * staminaYenilenmeHizi;
			}
			OyuncuCani += Time.deltaTime * canYenilenmeHizi;
			OyuncuManasi += Time.deltaTime * manaYenilenmeHizi;

			// Heals and buffs add without a cap; the values are kept inside their maxima here.
			OyuncuCani = Mathf.Clamp(OyuncuCani, 0, OyuncuAzamiCani);
			OyuncuManasi = Mathf.Clamp(OyuncuManasi, 0, OyuncuAzamiManasi);
			OyuncuStaminasi = Mathf.Clamp(OyuncuStaminasi, 0, OyuncuAzamiStaminasi);

			if (OyuncuCani <= 0)
			{
				Ol();
			}
		}
		else
		{
			if (TouchControlsKit.InputManager.GetButtonDown("RespawnButonu"))
			{
				StartCoroutine(Canlan());
			}
		}

		// Experience past the next threshold raises the level, with the level-up sound on the
		// player's third sound source.
		if (TecrubeInt >= GetirGerekliTecrube(OyuncuLeveli))
		{
			while (TecrubeInt >= GetirGerekliTecrube(OyuncuLeveli))
			{
				OyuncuLeveli++;
			}
			PlayerPrefs.SetInt("OyuncuLeveliYedek", OyuncuLeveli);
			transform.GetChild(2).audio.clip = null;
			transform.GetChild(2).audio.clip = seviyeAtlamaSesi;
			transform.GetChild(2).audio.Play();
		}

		CanBari.fillAmount = OyuncuCani / OyuncuAzamiCani;
		ManaBari.fillAmount = OyuncuManasi / OyuncuAzamiManasi;
		StaminaBari.fillAmount = OyuncuStaminasi / OyuncuAzamiStaminasi;
		SeviyeText.text = OyuncuLeveli.ToString();

		// The low-health reminder stays 3 s.
		if (canAzaldiHatirlatilsinMi)
		{
			CanAzaldiText.enabled = true;
			sayacCanAzaldi += Time.deltaTime;
			if (sayacCanAzaldi > 3f)
			{
				CanAzaldiText.enabled = false;
				canAzaldiHatirlatilsinMi = false;
				sayacCanAzaldi = 0;
			}
		}

		// The collected quest item shows with its count, e.g. "Herb collected: 2/3", for 2 s; a
		// new pickup starts the 2 s again.
		if (gorevItemiToplandiYazisiGosterilsinMi)
		{
			GorevItemiToplandiText.text = KALocalization.Get(keyToplananGorevItemi) + " " + KALocalization.Get("GorevItemiToplandi") + ": " + gorevItemiToplananMiktar + "/" + gorevItemiGerekliMiktar;
			GorevItemiToplandiText.enabled = true;
			sayacGorevItemiToplandi = 0;
			gorevItemiToplandiYazisiGosterilsinMi = false;
		}
		if (GorevItemiToplandiText.enabled)
		{
			sayacGorevItemiToplandi += Time.deltaTime;
			if (sayacGorevItemiToplandi > 2f)
			{
				GorevItemiToplandiText.enabled = false;
				sayacGorevItemiToplandi = 0;
			}
		}
	}

	/// <summary>
	/// Total experience needed to leave a level: 100 for level 1, 300 for level 2, 600 for level 3
	/// (each level needs 100 times its number more).
	/// </summary>
	public int GetirGerekliTecrube (int seviye) {
		return 50 * seviye * (seviye + 1);
	}

	/// <summary>
	/// Death costs a tenth of the gold and a tenth of the experience earned inside the current
	/// level (so no level is lost); both are saved and shown on the failed panel, and a rewarded
	/// video can give them back.
	/// </summary>
	void Ol () {
		olduMu = true;
		OyuncuCani = 0;
		kaybedilenAltin = SkorInt / 10;
		kaybedilenTecrube = (TecrubeInt - GetirGerekliTecrube(OyuncuLeveli - 1)) / 10;
		SkorInt -= kaybedilenAltin;
		TecrubeInt -= kaybedilenTecrube;
		ObscuredPrefs.SetInt("SkorInt", SkorInt);
		ObscuredPrefs.SetInt("OyuncuTecrubesi", TecrubeInt);

		KaybedilenlerText.text = kaybedilenAltin + " " + KALocalization.Get("Altin") + " " + KALocalization.Get("Ve") + " " + kaybedilenTecrube + " " + KALocalization.Get("Tecrube") + " " + KALocalization.Get("Kaybedildi");
		InterfaceRealm.FailedMenuPanel.SetActive(true);
		InterfaceRealm.FailedMenuPanel.transform.localPosition = Vector3.zero;
	}

	/// <summary>
	/// Brings the player back at the checkpoint CheckPointKontrol recorded last, at full health,
	/// mana and stamina, behind the respawn loading panel for a second.
	/// </summary>
	IEnumerator Canlan () {
		InterfaceRealm.FailedMenuPanel.transform.localPosition = new Vector3(0, 4000, 0);
		InterfaceRealm.FailedMenuPanel.SetActive(false);
		InterfaceRealm.RespawnLoaderPanel.SetActive(true);
		InterfaceRealm.RespawnLoaderPanel.transform.localPosition = Vector3.zero;

		foreach (CheckPointKontrol checkPoint in FindObjectsOfType<CheckPointKontrol>())
		{
			if (checkPoint.checkPointColliderSirasi == suAnkiCheckPointColliderSirasi)
			{
				transform.position = checkPoint.transform.position;
			}
		}
		OyuncuCani = OyuncuAzamiCani;
		OyuncuManasi = OyuncuAzamiManasi;
		OyuncuStaminasi = OyuncuAzamiStaminasi;
		olduMu = false;

		// The death pose is left: the animator runs again from idle.
		oyuncuMekanikleriUI.yereYigildiMi = false;
		oyuncuMekanikleriUI.olmeSayaci = 0f;
		oyuncuMekanikleriUI.animatorOyuncu.speed = 1f;
		oyuncuMekanikleriUI.animatorOyuncu.Play("IDLE");

		yield return new WaitForSeconds(1f);
		InterfaceRealm.RespawnLoaderPanel.transform.localPosition = new Vector3(0, 4000, 0);
		InterfaceRealm.RespawnLoaderPanel.SetActive(false);
	}
}
