/*
 * Runs one enemy's health, hits taken, regeneration and death. Each frame Update pulls the
 * player's attack state from OyuncuMekanikleriUI and removes health while a named trigger collider
 * overlaps this enemy, with a short cooldown between hits. When health reaches zero it records
 * achievement progress, drops gold and loot, grants experience and advances in-progress defeat
 * quests through EntityGorev and OyuncuGorevKontrol, each once per death. It then freezes and
 * shrinks the body and, five seconds after death, frees its spawner slot and destroys itself.
 * Start must run first, because Update relies on the references it caches.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class HasarVer : MonoBehaviour {

	public GameObject Oyuncu;
	public GameObject GamePanel;
	public GameObject Kilic;
	public GameObject MainKamera;
	public GameObject SkillSecmeButonu;
	public GameObject TecrubeKazandinText;
	public bool skirmishModdaMi;

	public Slider dusmanCani;
	public Animation anim;

	public string olmeAnimasyonu;
	public string hitAnimasyonu;
	public string kosmaAnimasyonu;
	public string sakinIdleAnimasyonuIsmi;
	public string dovusIdleAnimasyonuIsmi;

	/// <summary>
	/// sayac times the death animation until it is frozen; sayac2 times the 0.64 second cooldown
	/// after each hit.
	/// </summary>
	public float sayac;
	public float sayac2;
	public float hitAnimasyonuSayaci;
	public float hitAnimasyonSuresi;
	public float yokOlmaSayaci;
	public float olmeAnimasyonuSuresi;

	/// <summary>
	/// vurusHedefeUlastiMi is raised on each hit and lowered after one second; vurusBasladiMi and
	/// its counter are not touched in this class.
	/// </summary>
	public float vurusHedefeUlastiMiSayaci;
	public float vurusBasladiMiSayaci;
	public float caniAzaldiMiSesSayaci;

	public bool temasEdiyorMu;
	public bool olduMu;

	public bool caniAzaldiMi;
	public bool yokOlduMu;
	public bool hitAnimasyonuOynasinMi;

	public bool vurusHedefeUlastiMi;
	public bool vurusBasladiMi;

	public bool sonHasariAldiMi;
	public bool caniAzaldiMiSes;

	public bool skorArtirildiMi;

	/// <summary>
	/// True while a collider named "VurusSesineYardimci" is inside this enemy's trigger; a hit only
	/// lands while it holds.
	/// </summary>
	bool hasarAlmaMesafesindeMi;

	/// <summary>
	/// Index into the AchievementsManager defeat arrays; -1 leaves this enemy out of achievement
	/// counting.
	/// </summary>
	public int dusmanIndexi = -1;

	string[] splitString;
	/// <summary>
	/// Slot in spawner.olusturulabilirMi that is set false when this enemy is removed.
	/// </summary>
	public int dizidekiSirasi;
	public bool olusturulabilirMi;

	/// <summary>
	/// TecrubeDegeri is added to the player's experience on death; Skor becomes the value of the
	/// dropped gold coin.
	/// </summary>
	public int TecrubeDegeri = 50;
	public int Skor = 50;

	public float Can = 100;
	public float azamiCan = 100;

	public GameObject DusmanCanBari;
	public GameObject DusmanCanvas;

	List<DTOGorev> defeatGorevleri;
	GameObject olusturulanObje;

	SkillSecmeEkraniKontrol skillSecmeEkraniKontrol;

	public bool altinOlustuMu;
	int kesilenDusmanSayisi;

	/// <summary>
	/// Starting x scale, used so the shrink after death takes the same time at any size.
	/// </summary>
	float baslangicBuyuklugu;

	/// <summary>
	/// One-hit gate: cleared by a hit and set again by the 0.64 second cooldown in Update.
	/// </summary>
	public bool caniAzalabilirMi = true;

	OyuncuMekanikleriUI oyuncuMekanikleriUI;
	OyuncuUI oyuncuUI;
	Saldir saldir;
	Spawner spawner;
	Slider slider;

	void Start () 
	{
		// Start expects this hierarchy: child 0 is the health canvas, its child 0 holds the
		// Slider, and the parent holds the Spawner.
		baslangicBuyuklugu = transform.localScale.x;

		Oyuncu = GameObject.FindGameObjectWithTag ("Player");
		Kilic = GameObject.FindGameObjectWithTag ("OyuncuKilici");
		anim = GetComponent<Animation>();
		MainKamera = GameObject.FindGameObjectWithTag("MainCamera");

		DusmanCanBari = transform.GetChild(0).transform.GetChild (0).gameObject;
		slider = DusmanCanBari.GetComponent<Slider> ();

		// The difficulty key reads as 0 when unset; values other than 0, 1 and 2 leave the base
		// health unchanged.
		switch (PlayerPrefs.GetInt ("OyunZorlugu", 0)) 
		{
		case 0:
			azamiCan *= 1;
			break;
		case 1:
			azamiCan *= 1.5f;
			break;
		case 2:
			azamiCan *= 2;
			break;
		default:
			break;
		}

		// Each player level above 1 adds 2 health. Example: base 100 on difficulty 1 with player
		// level 5 gives 150 + 8 = 158, and Can starts at that full value.
		azamiCan = azamiCan + ((Oyuncu.GetComponent<OyuncuUI> ().OyuncuLeveli - 1) * 2);
		Can = azamiCan;

		DusmanCanvas = (transform.GetChild (0).gameObject);

		oyuncuMekanikleriUI = Oyuncu.GetComponent<OyuncuMekanikleriUI> ();
		oyuncuUI = Oyuncu.GetComponent<OyuncuUI> ();
		saldir = GetComponent<Saldir> ();
		spawner = transform.parent.GetComponent<Spawner> ();
	}

	void Update () 
	{
		// Looked up lazily and retried every frame while null; a tagged object must exist by the
		// first Update, or the GetComponent call on the next line has nothing to call it on.
		if (SkillSecmeButonu == null) 
		{
			SkillSecmeButonu = GameObject.FindGameObjectWithTag("SkillSecmeButonu");
		}

		if (skillSecmeEkraniKontrol == null) 
		{
			skillSecmeEkraniKontrol = SkillSecmeButonu.GetComponent<SkillSecmeEkraniKontrol> ();
		}
		// The slider is written only when it differs, so it follows both damage and regeneration.
		if (slider.maxValue != azamiCan) {
			slider.maxValue = azamiCan;
		}

		if (slider.value != Can) 
		{
			slider.value = Can;
		}

		// Points the canvas along the camera-to-canvas direction, so the health bar always faces
		// the camera.
		DusmanCanvas.transform.forward = DusmanCanvas.transform.position - MainKamera.transform.position;

		// While the player is dead the enemy is kept at full health.
		if (oyuncuUI.olduMu == true && Can != azamiCan) {
			Can = azamiCan;
		}

		if (!olduMu) 
		{
			// Normalized time of the player's animator layer 0; 0.15 means 15% into the current
			// clip.
			float durum = oyuncuMekanikleriUI.animatorOyuncu.GetCurrentAnimatorStateInfo (0).normalizedTime;

			// Damage needs all three: the player is attacking, the swing is past 15%, and the
			// trigger collider is in range.
			if (oyuncuMekanikleriUI.saldiriYapiliyorMu == true && durum > 0.15f && hasarAlmaMesafesindeMi == true)
			{
				vurusHedefeUlastiMi = true; 

				if (caniAzalabilirMi) 
				{
					//Fire Sword ile canAzaliyor
					if (oyuncuMekanikleriUI.silahEnchantiAktifMi == true) 
					{
						// With the fire enchant the damage is base attack plus weapon damage plus
						// the fire sword power for the current level (level 1 reads index 0).
						// Example: 10 + 5 + 3 removes 18 health, and the same sum is shown as
						// floating text.
						Can = Can - (oyuncuMekanikleriUI.saldiriHasari + oyuncuMekanikleriUI.GetirSilahHasari () + skillSecmeEkraniKontrol.fireSwordSkillPowerlari [skillSecmeEkraniKontrol.FireSwordLeveli - 1]);
						OlusturAlinanHasarText (oyuncuMekanikleriUI.saldiriHasari + oyuncuMekanikleriUI.GetirSilahHasari () + skillSecmeEkraniKontrol.fireSwordSkillPowerlari [skillSecmeEkraniKontrol.FireSwordLeveli - 1]);
					} 
					else 
					{
						Can = Can - (oyuncuMekanikleriUI.saldiriHasari + oyuncuMekanikleriUI.GetirSilahHasari());
						OlusturAlinanHasarText (oyuncuMekanikleriUI.saldiriHasari + oyuncuMekanikleriUI.GetirSilahHasari ());
					}
					// Starts the hit animation timer, closes the gate until the cooldown ends and
					// raises the short sound flag.
					hitAnimasyonuOynasinMi = true;
					caniAzalabilirMi = false;
					caniAzaldiMi = true;
					caniAzaldiMiSes = true;
				}
			}

			// Regeneration runs after damage in the same frame and only while alive.
			CanYenileme ();
		}
		if (caniAzaldiMiSes) 
		{
			// The sound flag stays up for half a second after a hit.
			caniAzaldiMiSesSayaci += Time.deltaTime;

			if (caniAzaldiMiSesSayaci > 0.5f) 
			{
				caniAzaldiMiSes = false;
				caniAzaldiMiSesSayaci = 0;
			}
		}

		if (vurusHedefeUlastiMi) 
		{
			vurusHedefeUlastiMiSayaci += Time.deltaTime;
			if (vurusHedefeUlastiMiSayaci > 1f) 
			{
				vurusHedefeUlastiMi = false;
				vurusHedefeUlastiMiSayaci = 0;
			}
		}
		if (caniAzaldiMi) 
		{
			// sayac2 only grows while caniAzaldiMi is set, so the next hit can land 0.64 s after
			// the last one.
			sayac2 += Time.deltaTime;
		}
		if (sayac2 > 0.64f) 
		{
			caniAzalabilirMi = true;
			caniAzaldiMi = false;
			sayac2 = 0;
		}
		if (hitAnimasyonuOynasinMi) 
		{
			// The hit flag lasts hitAnimasyonSuresi seconds from the hit.
			hitAnimasyonuSayaci += Time.deltaTime;

			if (hitAnimasyonuSayaci > hitAnimasyonSuresi) 
			{
				hitAnimasyonuOynasinMi = false;
				hitAnimasyonuSayaci = 0;
			}
		}

		// The hit reaction does not replace either of Saldir's two attack animations while one is
		// playing.
		if (!olduMu && hitAnimasyonuOynasinMi == true && anim.IsPlaying (saldir.saldiriAnimasyonuIsmi_1) == false && anim.IsPlaying (saldir.saldiriAnimasyonuIsmi_2) == false) 
		{
			anim.Play (hitAnimasyonu);

		}

		// Runs every frame while health is at or below zero; the inner block runs once because it
		// sets olduMu.
		if (Can <= 0) 
		{
			if (!olduMu) 
			{
				//Achievement Handling
				if (dusmanIndexi != -1) 
				{
					// Each enemy type's defeat count is capped at 100 and saved under its own key.
					// At 5, 10, 25, 50 and 100 a notice is shown on achievement page dusmanIndexi
					// / 6, so index 13 opens page 2.
					if (oyuncuUI.AchievementsManager.yenilenDusmanMiktarlari [dusmanIndexi] < 100) {
						oyuncuUI.AchievementsManager.yenilenDusmanMiktarlari [dusmanIndexi]++;
						ObscuredPrefs.SetInt (oyuncuUI.AchievementsManager.defeatAchiKeyleri [dusmanIndexi], oyuncuUI.AchievementsManager.yenilenDusmanMiktarlari [dusmanIndexi]);
						oyuncuUI.AchievementsManager.DefeatAchiKontrolEt (dusmanIndexi);
						int yapilanDusmanMiktari = oyuncuUI.AchievementsManager.yenilenDusmanMiktarlari [dusmanIndexi];
						if (yapilanDusmanMiktari == 5 || yapilanDusmanMiktari == 10 || yapilanDusmanMiktari == 25 || yapilanDusmanMiktari == 50 || yapilanDusmanMiktari == 100) {
							oyuncuUI.AchievementsManager.GosterUyariAchiKazanildi ();
							oyuncuUI.AchievementsManager.suAndaGosterilenAchiSayfaIndexi = dusmanIndexi / 6;
							oyuncuUI.AchievementsManager.AchiKazanildiUyari.transform.GetChild (1).GetComponent<Text> ().text = KALocalization.Get (oyuncuUI.AchievementsManager.defeatAchiIsimKeyleri [dusmanIndexi]);
						}
					}
				}
				if (skirmishModdaMi) 
				{
					// In skirmish mode the tower spawner is told that one of its mobs died.
					transform.parent.GetComponent<BuyuluKuleSpawner> ().KontrolEtMobOlum ();
				}

				olduMu = true;

				// The attacker count is reduced on whichever target this enemy was fighting,
				// either the player or a companion, if any (one killed from afar was fighting no
				// one). After that the target is cleared so it is not reduced again.
				if (saldir.saldirilanKisi != null && saldir.saldirilanKisi.GetComponent<OyuncuMekanikleriUI> () != null) 
				{
					oyuncuMekanikleriUI.saldiranDusmanlar--;
				} 
				else if (saldir.saldirilanKisi != null) 
				{
					saldir.saldirilanKisi.GetComponent<Yoldas> ().saldiranDusmanlar--;
				}

				saldir.saldirilanKisi = null;
				// A zero scale hides the health bar and damage texts.
				DusmanCanvas.transform.localScale = Vector3.zero;
			}
			animation.Play (olmeAnimasyonu, PlayMode.StopAll);

			// Stops Saldir's movement and attack for as long as health is at or below zero.
			saldir.dolansinMi = false;
			saldir.saldirsinMi = false;
		}
		if (olduMu == true) {

			// Drops this enemy as the player's current target.
			if (oyuncuMekanikleriUI.suAnkiDusman == gameObject) 
			{
				oyuncuMekanikleriUI.suAnkiDusman = null;
			}

			// altinOlustuMu makes the drop happen once per death.
			if (!altinOlustuMu) 
			{
				//Gold Silver Spawning aftermath of death
				if (!skirmishModdaMi) {
					// The loot bag takes what the spawner's drop chances roll; an empty one is not left.
					Loot loot = (Instantiate (GameObject.FindGameObjectWithTag ("LootManager").GetComponent<LootManager> ().Loot, transform.position, Quaternion.identity) as GameObject).GetComponent<Loot> ();
					// AyarlaLoot fills the bag from the spawner's drop table.
					AyarlaLoot (loot);
					if (loot.dusenItemSayisi == 0) { Destroy (loot.gameObject); }
					olusturulanObje = Instantiate (spawner.Altin, transform.position, Quaternion.Euler (270, 0, 0)) as GameObject;
				} else {
					olusturulanObje = Instantiate (transform.parent.GetComponent<BuyuluKuleSpawner> ().Altin, transform.position, Quaternion.Euler (270, 0, 0)) as GameObject;
				}
				// The coin carries this enemy's Skor and is destroyed after 30 seconds.
				olusturulanObje.GetComponent<ToplanabilirAltin> ().altinDegeri = Skor;
				Destroy (olusturulanObje, 30f); 
				altinOlustuMu = true;
			}

			// yokOlduMu is set at the end of an Update five seconds after death, so removal
			// happens on the next frame.
			if (yokOlduMu) {
				if (!skirmishModdaMi) {
					//Mob yokOlduktan sonra spawnlanmak icin butun bilgilerinin mob spawner kutuphanesine guncellenmesi
					spawner.olusturulabilirMi [dizidekiSirasi] = false;

					//SpawnPointMobHolyShine
					if (spawner.goreveHasSpawnerMi && EntityGorev.OkuGorevGorevIDIle (spawner.aitOlduguGorevID).GorevDurum == "4") 
					{
						// If the spawner belongs to a quest with status "4", the quest marker is
						// moved far below the map and the spawner object is destroyed too.
						Oyuncu.GetComponent<OyuncuGorevKontrol> ().HolyShine.transform.position = new Vector3(0, -1000, 0);
						Destroy (transform.parent.gameObject, 0);
					}
					//SpawnPointMobHolyShine
				}
				Destroy (gameObject);
			}

			saldir.saldirsinMi = false;

			// skorArtirildiMi makes the experience reward and quest progress run once per death.
			if (skorArtirildiMi == false) {

				oyuncuMekanikleriUI.temelSaldiriHasarVerebilirMi = false;
				// The last child's BoxCollider is switched off.
				transform.GetChild (transform.childCount - 1).GetComponent<BoxCollider> ().enabled = false;
				oyuncuUI.TecrubeInt = oyuncuUI.TecrubeInt + TecrubeDegeri;
				// Experience is saved right after it is added.
				ObscuredPrefs.SetInt ("OyuncuTecrubesi", oyuncuUI.TecrubeInt);

				GamePanel = GameObject.FindGameObjectWithTag ("GamePanel");
				// The floating experience text sits 200 units above the panel centre and is
				// destroyed after 5 seconds.
				olusturulanObje = Instantiate (TecrubeKazandinText, Vector3.zero, Quaternion.identity) as GameObject;
				Destroy (olusturulanObje, 5f);
				olusturulanObje.transform.SetParent (GamePanel.transform);
				olusturulanObje.transform.localScale = Vector3.one;
				olusturulanObje.transform.localPosition = new Vector3 (0, 200, 0);
				olusturulanObje.GetComponent<YaziyiAsagiyaKaydirTecrube> ().tecrubeMiktari = TecrubeDegeri;

				oyuncuMekanikleriUI.temelSaldiriHasarVerebilirMi = false;
				skorArtirildiMi = true;

				//Bolgeye aitolan spawnda birkac cesit mob olup olmadigina bakmadan direk secilen moba ait progressi goster.
				//Mob un kendi tagi ile spawnerin mobtipi butun ozelliklerini oku
				if (!skirmishModdaMi) 
				{
					// Only in-progress defeat quests matching the spawner's mobTipi count this
					// kill.
					defeatGorevleri = EntityGorev.OkuTagaGoreInProgressDefeatGorevler (spawner.mobTipi);
					for (int i = 0; i < defeatGorevleri.Count; i++) {
						if (defeatGorevleri.Count > 0) {
							// GorevParametresi2 is split on '|': field 0 is the target, field 1
							// the current count, and all seven fields go to GuncelleMiktarGorev.
							// Progress only moves while target > current. Example: "10|3|…" shows
							// "4/10".
							splitString = defeatGorevleri [i].GorevParametresi2.Split ('|');
							if (float.Parse (splitString [0]) > float.Parse (splitString [1])) 
							{
								kesilenDusmanSayisi = int.Parse (splitString [1]) + 1;
								OyuncuGorevKontrol oyuncuGorevKontrolSc = Oyuncu.GetComponent<OyuncuGorevKontrol> ();
								oyuncuGorevKontrolSc.sayacDusmanKesildi = 0;
								oyuncuGorevKontrolSc.dusmanKesildiGosterilsinMi = true;
								oyuncuGorevKontrolSc.DusmanKesildiText.text = KALocalization.Get (spawner.mobAdi) + " " + KALocalization.Get ("DusmanKesildi") + ": " + kesilenDusmanSayisi + "/" + splitString [0];
								oyuncuGorevKontrolSc.DusmanKesildiText.enabled = true;
								EntityGorev.GuncelleMiktarGorev (defeatGorevleri [i].GorevID, splitString [0], splitString [1], splitString [2], splitString [3], splitString [4], splitString [5], splitString [6]);
								oyuncuGorevKontrolSc.yardimciListOkuInProgress = EntityGorev.OkuInProgressGorevler();
								// The in-progress quest lists are read again after the count is
								// stored.
								Oyuncu.GetComponent<CollectablesSpawnerController> ().yardimciListInProgressCollectGorevler = EntityGorev.OkuInProgressCollectGorevler ();

								if (!oyuncuGorevKontrolSc.cachelerGuncellensinMi) 
								{
									oyuncuGorevKontrolSc.cacheGuncelleCoroutineCalissinMi = true;
								}

								// A gap of exactly 1 means this kill reaches the target and
								// completes the quest, which plays the first button sound on the
								// player's child 1.
								if ((float.Parse (splitString [0]) - float.Parse (splitString [1])) == 1) 
								{
									((Oyuncu.GetComponent<OyuncuGorevKontrol>()).transform.GetChild(1)).audio.clip = null;
									((Oyuncu.GetComponent<OyuncuGorevKontrol>()).transform.GetChild(1)).audio.clip = oyuncuGorevKontrolSc.sfxButonlar[0];
									((Oyuncu.GetComponent<OyuncuGorevKontrol>()).transform.GetChild(1)).audio.Play();

									// Status '4' marks the quest done.
									EntityGorev.GuncelleGorevDurum (defeatGorevleri [i].GorevID, '4');
									// GorevTamamlandiMesaj is split on '|'; when field 0 is "1",
									// fields 1 and 2 are gold and experience added to the player
									// and saved. Any other value leaves both reward texts empty.
									splitString = defeatGorevleri [i].GorevTamamlandiMesaj.Split ('|');
									oyuncuGorevKontrolSc.gorevTamamlandiYazisi.enabled = true;
									oyuncuGorevKontrolSc.KazanilanAltinMiktari.enabled = true;
									oyuncuGorevKontrolSc.KazanilanTecrubeMiktari.enabled = true;
									oyuncuGorevKontrolSc.AltinKazandinText.enabled = true;
									oyuncuGorevKontrolSc.TecrubeKazandinText.enabled = true;

									oyuncuGorevKontrolSc.gorevTamamlandiYazisi.text = KALocalization.Get ("GorevTamamlandi") + "\n" + defeatGorevleri [i].GorevAdi;

									if (splitString [0] == "1") {
										oyuncuGorevKontrolSc.KazanilanAltinMiktari.text = splitString [1] + " " + oyuncuGorevKontrolSc.AltinKazandinText.GetComponent<Text> ().text;
										oyuncuGorevKontrolSc.KazanilanTecrubeMiktari.text = splitString [2] + " " + oyuncuGorevKontrolSc.TecrubeKazandinText.GetComponent<Text> ().text;

										oyuncuUI.SkorInt = oyuncuUI.SkorInt + int.Parse (splitString [1]);
										oyuncuUI.TecrubeInt = oyuncuUI.TecrubeInt + int.Parse (splitString [2]);
										ObscuredPrefs.SetInt ("OyuncuTecrubesi", oyuncuUI.TecrubeInt);
										ObscuredPrefs.SetInt ("SkorInt", oyuncuUI.SkorInt);
									} else {
										oyuncuGorevKontrolSc.KazanilanAltinMiktari.text = string.Empty;
										oyuncuGorevKontrolSc.KazanilanTecrubeMiktari.text = string.Empty;
									}

									oyuncuGorevKontrolSc.gorevTamamlandiYazCrCalissinMi = true;

									// If this quest is the last sub-step of its chain step, the
									// next step is made available and tracking moves to the first
									// in-progress quest, or is cleared when none remains.
									if (defeatGorevleri [i].ZincirAltSiraID == EntityGorev.OkuZincirAltSiraIDSonGorev (defeatGorevleri [i].ZincirSiraID, defeatGorevleri [i].ZincirID)[0].ZincirAltSiraID) {
										EntityGorev.YapBirSonrakiGorevAvailable (defeatGorevleri [i].ZincirSiraID, defeatGorevleri [i].ZincirID);
										//sonraki gorev kendiliginden inprogress olcak
										oyuncuGorevKontrolSc.yardimciListOkuInProgress = EntityGorev.OkuInProgressGorevler ();
										//eger 0 adet inprogress varsa sonraki gorevlere(av oldurme harici) kendiliginden inprogress olmadiklari icin belliyiz
										//aski gorev penceresindeki degeris ifirlanacak
										if (oyuncuGorevKontrolSc.yardimciListOkuInProgress.Count == 0) {
											oyuncuGorevKontrolSc.GorevPenceresi.transform.GetChild (1).GetComponent<Text> ().text = string.Empty;
											oyuncuGorevKontrolSc.GorevPenceresi.transform.GetChild (2).GetComponent<Text> ().text = string.Empty;
											oyuncuGorevKontrolSc.GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol> ().trackedQuestID = 0;
											// The tracked quest is saved only in scenes Realm1
											// ("TrackedQuestID") and Realm2 ("TrackedQuestID_2");
											// other scenes keep it in memory only.
											if (Application.loadedLevelName == "Realm1") {
												PlayerPrefs.SetInt ("TrackedQuestID", 0);
											}
											else if(Application.loadedLevelName == "Realm2"){
												PlayerPrefs.SetInt ("TrackedQuestID_2", 0);
											}
											oyuncuGorevKontrolSc.trackedQuestID = 0;
											oyuncuGorevKontrolSc.GorevOkuHakiki.GetComponent<MeshRenderer> ().enabled = true;
										} else {
											oyuncuGorevKontrolSc.GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol> ().trackedQuestID = oyuncuGorevKontrolSc.yardimciListOkuInProgress [0].GorevID;
											if (Application.loadedLevelName == "Realm1") {
												PlayerPrefs.SetInt ("TrackedQuestID", oyuncuGorevKontrolSc.GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol> ().trackedQuestID);
											}
											else if(Application.loadedLevelName == "Realm2"){
												PlayerPrefs.SetInt ("TrackedQuestID_2", oyuncuGorevKontrolSc.GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol> ().trackedQuestID);
											}
											oyuncuGorevKontrolSc.trackedQuestID = oyuncuGorevKontrolSc.GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol> ().trackedQuestID;
											oyuncuGorevKontrolSc.GorevOkuHakiki.GetComponent<MeshRenderer> ().enabled = true;
										}
										oyuncuGorevKontrolSc.yardimciListOkuInProgress = EntityGorev.OkuInProgressGorevler ();

										if (!oyuncuGorevKontrolSc.cachelerGuncellensinMi) 
										{
											oyuncuGorevKontrolSc.cacheGuncelleCoroutineCalissinMi = true;
										}
									}
									else {
										// Otherwise the next sub-step is put in progress and
										// tracked as GorevID + 1, which takes its ID to follow
										// this quest's.
										EntityGorev.YapBirSonrakiGorevInProgress (defeatGorevleri [i].ZincirID, defeatGorevleri [i].ZincirSiraID, defeatGorevleri [i].ZincirAltSiraID);
										oyuncuGorevKontrolSc.GorevOkuHakiki.GetComponent<MeshRenderer> ().enabled = true;
										oyuncuGorevKontrolSc.GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol> ().trackedQuestID = defeatGorevleri [i].GorevID + 1;
										if (Application.loadedLevelName == "Realm1") {
											PlayerPrefs.SetInt ("TrackedQuestID", oyuncuGorevKontrolSc.GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol> ().trackedQuestID);
										}
										else if(Application.loadedLevelName == "Realm2"){
											PlayerPrefs.SetInt ("TrackedQuestID_2", oyuncuGorevKontrolSc.GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol> ().trackedQuestID);
										}
										oyuncuGorevKontrolSc.trackedQuestID = oyuncuGorevKontrolSc.GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol> ().trackedQuestID;
										oyuncuGorevKontrolSc.yardimciListOkuInProgress = EntityGorev.OkuInProgressGorevler ();

										if (!oyuncuGorevKontrolSc.cachelerGuncellensinMi) 
										{
											oyuncuGorevKontrolSc.cacheGuncelleCoroutineCalissinMi = true;
										}
									}
									//zincir system sonu

									//counter art bittiginde eski miktarlarin yeni miktarlar olup olmadigini bizzat teyit etmek icin:
									oyuncuGorevKontrolSc.yardimciListOkuInProgress = EntityGorev.OkuInProgressGorevler ();
									// The tracked quest's record is read again so the cached
									// counts match what was just stored.
									oyuncuGorevKontrolSc.yardimciListOkuGorevGorevIDIle = EntityGorev.OkuGorevGorevIDIle (oyuncuGorevKontrolSc.GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol> ().trackedQuestID);
									if (!oyuncuGorevKontrolSc.cachelerGuncellensinMi) 
									{
										oyuncuGorevKontrolSc.cacheGuncelleCoroutineCalissinMi = true;
									}
									oyuncuGorevKontrolSc.HolyShine.GetComponent<MapMarker2>().markerGizlensinMi = true;
									// The quest marker is hidden and moved far below the map.
									oyuncuGorevKontrolSc.HolyShine.transform.position = new Vector3(0, -1000, 0);
								}
							}
						}
					}
				}
			}

			// Removing the CharacterController stops the body from moving and colliding as a
			// character.
			Destroy (GetComponent<CharacterController> ());

			sayac += Time.deltaTime;

			// Once olmeAnimasyonuSuresi has passed, the death clip's speed is set to 0 so it holds
			// its last pose.
			if (sayac > olmeAnimasyonuSuresi) {
				anim [olmeAnimasyonu].speed = 0;

				sayac = 0;
			}

			if (anim [olmeAnimasyonu].speed == 0) { 
				if (transform.localScale.x > 0) {
					// Shrinks by 0.75 of the starting size per second, so a full-size body reaches
					// zero in about 1.33 seconds.
					transform.localScale -= baslangicBuyuklugu * Vector3.one * Time.deltaTime * 0.75f;
				} 
			}
		}

		if (olduMu) {
			yokOlmaSayaci += Time.deltaTime;

			// Five seconds after death the player leaves combat and removal is flagged.
			if (yokOlmaSayaci > 5) {
				oyuncuMekanikleriUI.oyuncuKavgadaMi = false;
				yokOlduMu = true;
			}
		}
	}
	/// <summary>
	/// Each drop entry rolls Random.Range(1, 101), which is 1 to 100, against its chance as a
	/// percentage: 30 drops 30% of the time, 0 never and 100 always. DusenItemler needs room for
	/// every entry, and suankiItemSayisi starts equal to the number that dropped.
	/// </summary>
	void AyarlaLoot(Loot loot)
	{
		Spawner spawnerSc = transform.parent.GetComponent<Spawner> ();
		for (int i = 0; i < spawnerSc.dusebilecekItemler.Length; i++) 
		{
			if (Random.Range(1, 101) <= spawnerSc.dusebilecekItemIhtimalleri[i])
			{
				loot.DusenItemler [loot.dusenItemSayisi] = spawnerSc.dusebilecekItemler [i];
				loot.dusenItemSayisi++;
			}
		}
		loot.suankiItemSayisi = loot.dusenItemSayisi;
	}
	/// <summary>
	/// Creates the damage number at the canvas origin with identity local rotation and unit scale,
	/// so it follows the canvas turned toward the camera. It is destroyed after one second.
	/// </summary>
	public void OlusturAlinanHasarText(float alinanHasar) 
	{
		GameObject hasarYazisi = Instantiate(oyuncuMekanikleriUI.DusmanAlinanHasarText, Vector3.zero, Quaternion.identity) as GameObject;
		hasarYazisi.transform.SetParent (DusmanCanvas.transform);
		hasarYazisi.transform.localPosition = Vector3.zero;
		hasarYazisi.transform.localEulerAngles = Vector3.zero;
		hasarYazisi.transform.localScale = Vector3.one;
		hasarYazisi.GetComponent<Text> ().text = alinanHasar.ToString ();
		Destroy (hasarYazisi, 1);
	}
	void OnTriggerEnter(Collider temas) {

		// Contact is matched against the sword found by tag in Start.
		if (temas.gameObject == Kilic) 
		{
			temasEdiyorMu = true;
		}
		// Range is matched by collider name, not by tag.
		if (temas.name == "VurusSesineYardimci") {
			hasarAlmaMesafesindeMi = true;
		}
	}
	void OnTriggerExit(Collider temas) {
		if (temas.gameObject == Kilic) 
		{
			temasEdiyorMu = false;
		}
		if (temas.name == "VurusSesineYardimci") {
			hasarAlmaMesafesindeMi = false;
		}
	}
	void CanYenileme() {
		if (Can < azamiCan) {
			Can = Can + Time.deltaTime;		//saniye basina +1 can
		}

		// The clamp catches the overshoot of the last step: Can 99.99 plus a 0.02 s frame gives
		// 100.01, which is set back to 100.
		if (Can > azamiCan) {
			Can = azamiCan;
		}
	}
}
