/*
 * Drives one quest giver: while Oyuncu is within 50 units it caches, from EntityGorev under this
 * object's name, the quests it offers and those that can be turned in to it, shows "!" on child 0
 * when either list has entries, and turns both labels along the camera's line of sight. Within
 * etkilesimIcinGerekenMesafe, a "btnNPCEtkilesim" press fills gorevPanel with one button per
 * quest; a click runs gorevAciklamaButon_onClick, which records the quest's ID and type, and the
 * accept press then runs GorevAlveyaTamamla. OyuncuGorevKontrol on Oyuncu is shared state, its
 * suAnSeciliGorevVeren naming the giver whose panels are open, and a panel at local position zero
 * is read as the one on screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class GorevVerenManager : MonoBehaviour {
	/// <summary>
	/// Set on entering 50 units of Oyuncu and cleared past it; only the false-to-true change
	/// reloads the two quest lists, and everything after the first block of Update runs only while
	/// it is true.
	/// </summary>
	public bool scriptAktifMi;
	public GameObject Oyuncu;
	public GameObject Interface;
	public GameObject tiklamaDenetleyici;
	public GameObject GorevGunlukPanelButonu;
	public GameObject gamePanel;
	public GameObject gorevPanel;
	public GameObject gorevVerenAciklamaMiniPanel;
	public GameObject GorevAciklamaButon;
	public Text GorevGunlukUyariText;
	public AudioClip[] sfxButonlar;
	public Text GorevAcceptButonText;
	public Text GorevOduluText;
	public Text RewardAltinMiktari;
	public Text RewardTecrubeMiktari;
	public bool sabitMi;
	GameObject[] GorevAciklamaButonlar;
	public string gorevVerenIsmi=string.Empty;
	public Vector3 gorevVereneDonmeKonumu=Vector3.zero;
	/// <summary>
	/// Radius for claiming the interaction button and opening the list; the closing checks below
	/// use fixed 10 and 20, so with this default the close band starts right where interaction
	/// ends.
	/// </summary>
	public float etkilesimIcinGerekenMesafe=10;
	/// <summary>
	/// Y of the first quest button; each next one sits 50 lower, so the third (i = 2) lands at 119
	/// - 100 = 19.
	/// </summary>
	float yeniButonYKonumu=119;
	Quaternion hedefRotasyon;
	bool oyuncuyaBaksinMi=false;
	/// <summary>
	/// 0 means no quest is selected; a button click sets it, and accepting or rebuilding the list
	/// resets it.
	/// </summary>
	int tiklanilanGorevID;
	/// <summary>
	/// Either "returnto" or "returntodegil" after a click; GorevAlveyaTamamla branches on it.
	/// </summary>
	string tiklanilanGorevTipi=string.Empty;
	Transform MainKamera;
	Vector3 YardimciVektor=Vector3.zero;
	string[] splitString;
	List<DTOGorev> yardimciListNPCdenAlinabilirGorevler;
	List<DTOGorev> yardimciListNPCyeTeslimEdilebilirGorevler;

	void Awake(){
		MainKamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
	}

	void Start () {
		transform.GetChild(1).GetComponent<TextMesh>().text = KALocalization.Get(gorevVerenIsmi);
	}

	void Update () {
		// A single 50-unit threshold: beyond it the giver goes idle, and coming back within it
		// reloads the lists once.
		if (Vector3.Distance (Oyuncu.transform.position, transform.position) > 50) {
			if (scriptAktifMi) {
				scriptAktifMi = false;
			}
		} else {
			if (scriptAktifMi == false) {
				yardimciListNPCdenAlinabilirGorevler=EntityGorev.OkuNPCdenAlinabilirGorevler (this.name);
				yardimciListNPCyeTeslimEdilebilirGorevler=EntityGorev.OkuNPCyeTeslimEdilebilirGorevler (this.name);
				scriptAktifMi = true;
			}
		}
		if (scriptAktifMi) {
			// While the player's cachelerGuncellensinMi flag is true, both queries rerun every
			// frame; this script only reads the flag.
			if(Oyuncu.GetComponent<OyuncuGorevKontrol>().cachelerGuncellensinMi==true){
				yardimciListNPCdenAlinabilirGorevler = EntityGorev.OkuNPCdenAlinabilirGorevler (this.name);
				yardimciListNPCyeTeslimEdilebilirGorevler = EntityGorev.OkuNPCyeTeslimEdilebilirGorevler (this.name);
			}
			if(yardimciListNPCdenAlinabilirGorevler.Count>0 || yardimciListNPCyeTeslimEdilebilirGorevler.Count>0){
				transform.GetChild(0).GetComponent<TextMesh>().text = "!";
			}else{
				transform.GetChild(0).GetComponent<TextMesh>().text = " ";
			}

			if (Vector3.Distance (transform.position, Oyuncu.transform.position) < 150) {
				// Each label's forward axis is pointed along the line from the camera through the
				// label.
				transform.GetChild (0).forward = transform.GetChild (0).transform.position - MainKamera.position;
				transform.GetChild (1).forward = transform.GetChild (1).transform.position - MainKamera.position;
			}
			if (Vector3.Distance (Oyuncu.transform.position, transform.position) < etkilesimIcinGerekenMesafe) {
				// The interaction slot is taken only when free; nothing in this script releases
				// it.
				if (Oyuncu.GetComponent<OyuncuGorevKontrol> ().EtkilesimdekiNPC == null) {
					Oyuncu.GetComponent<OyuncuGorevKontrol> ().EtkilesimdekiNPC = this.gameObject;
				}
				// A 0x0 button is treated as hidden; it is grown to 70x50 and its child text
				// enabled.
				if (Oyuncu.GetComponent<OyuncuGorevKontrol> ().NPCEtkilesimButonu.GetComponent<RectTransform> ().sizeDelta == new Vector2 (0, 0)) {
					Oyuncu.GetComponent<OyuncuGorevKontrol> ().NPCEtkilesimButonu.GetComponent<RectTransform> ().sizeDelta = new Vector2 (70, 50);
					Oyuncu.GetComponent<OyuncuGorevKontrol> ().NPCEtkilesimButonu.transform.GetChild (0).GetComponent<Text> ().enabled = true;
				}
				if (gorevPanel.transform.localPosition != Vector3.zero) {
					if (gamePanel.transform.localPosition == Vector3.zero) {
						if (TouchControlsKit.InputManager.GetButtonDown ("btnNPCEtkilesim")) {
							Oyuncu.GetComponent<OyuncuGorevKontrol> ().suAnSeciliGorevVeren = this.gameObject;
							if (sabitMi == false) {
								// Starts the turn toward the player handled below; givers with
								// sabitMi set skip it.
								oyuncuyaBaksinMi = true;
							}
							
							// i keeps counting across both loops, so turn-in buttons continue
							// below the offered ones; with two offered and one turn-in, the
							// turn-in button sits at 119 - 100 = 19.
							int i=0, j=0;
							foreach (DTOGorev dtoGorev in EntityGorev.OkuNPCdenAlinabilirGorevler(this.name)) {
								GameObject yeniButon=(GameObject)Instantiate (this.GorevAciklamaButon);
								yeniButon.transform.SetParent (gorevPanel.transform.GetChild (0));
								yeniButon.transform.localScale = new Vector3 (1, 1, 1);
								yeniButon.transform.localPosition = new Vector3 (0, yeniButonYKonumu - i * 50, 0);
								yeniButon.transform.GetChild (1).GetComponent<Text> ().text = dtoGorev.GorevAdi;
								Button yeniButonButton = yeniButon.GetComponent<Button> ();
								// Copied into locals so each listener keeps its own quest's ID and
								// description.
								int gorevID = dtoGorev.GorevID;
								string gorevVerenAciklama = dtoGorev.GorevVerenAciklama;
								yeniButonButton.onClick.AddListener (() => {
									gorevAciklamaButon_onClick (gorevID, gorevVerenAciklama);
								});
								i++;
							}
							
							foreach (DTOGorev dtoGorev in EntityGorev.OkuNPCyeTeslimEdilebilirGorevler(this.name)) {
								GameObject yeniButon=(GameObject)Instantiate (this.GorevAciklamaButon);
								yeniButon.transform.SetParent (gorevPanel.transform.GetChild (0));
								yeniButon.transform.localScale = new Vector3 (1, 1, 1);
								yeniButon.transform.localPosition = new Vector3 (0, yeniButonYKonumu - i * 50 - j * 50, 0);
								yeniButon.transform.GetChild (1).GetComponent<Text> ().text = dtoGorev.GorevAdi;
								Button yeniButonButton = yeniButon.GetComponent<Button> ();
								int gorevID = dtoGorev.GorevID;
								string gorevVerenAciklama = dtoGorev.GorevVerenAciklama;
								yeniButonButton.onClick.AddListener (() => {
									gorevAciklamaButon_onClick (gorevID, gorevVerenAciklama);
								});
								i++;
							}
							
							// Called with gorevPanel first; the same pair in reverse order appears
							// where the panel is closed.
							YardimciOperasyonlar.GetirGoturUI(gorevPanel,gamePanel);
						}
					}
				}
			}
			if (oyuncuyaBaksinMi == true) {
				// Slerp with t = deltaTime * 5 covers about 8% of the remaining angle per frame at
				// 60 fps, and zeroing x and z keeps only the yaw; the turn stops once within 2.5
				// degrees.
				if (Vector3.Angle (transform.forward, Oyuncu.transform.position - transform.position) > 2.5f) {
					hedefRotasyon = Quaternion.LookRotation (Oyuncu.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp (transform.rotation, hedefRotasyon, Time.deltaTime * 5);
					YardimciVektor = transform.rotation.eulerAngles;
					YardimciVektor.x = 0;
					YardimciVektor.z = 0;
					transform.rotation = Quaternion.Euler (YardimciVektor);
				} else {
					oyuncuyaBaksinMi = false;
				}
			}
			if(gorevPanel.transform.localPosition == Vector3.zero){
				// Leaving between 10 and 20 units closes an open panel, unless it belongs to another
				// giver. A jump past 20 in one frame leaves it open.
				if (Vector3.Distance (transform.position, Oyuncu.transform.position) > 10 && (Oyuncu.GetComponent<OyuncuGorevKontrol> ().suAnSeciliGorevVeren == null || Oyuncu.GetComponent<OyuncuGorevKontrol> ().suAnSeciliGorevVeren == this.gameObject)) {
					if (Vector3.Distance (transform.position, Oyuncu.transform.position) < 20) {
						SilGorevAciklamaButonlar ();
						YardimciOperasyonlar.GetirGoturUI(gamePanel,gorevPanel);
					}
				}
			}else{
				if(gorevVerenAciklamaMiniPanel.transform.localPosition == Vector3.zero){
					if (Vector3.Distance (transform.position, Oyuncu.transform.position) > 10 && (Oyuncu.GetComponent<OyuncuGorevKontrol> ().suAnSeciliGorevVeren == null || Oyuncu.GetComponent<OyuncuGorevKontrol> ().suAnSeciliGorevVeren == this.gameObject)) {
						if (Vector3.Distance (transform.position, Oyuncu.transform.position) < 20) {
							SilGorevAciklamaButonlar ();
							YardimciOperasyonlar.GetirGoturUI(gamePanel,gorevVerenAciklamaMiniPanel);
						}
					}
				}
			}
			
			// Unlike accept and close, this press is not checked against suAnSeciliGorevVeren, so
			// every active giver handles it and clears the selection.
			if (TouchControlsKit.InputManager.GetButtonDown ("GorevBacktoMainMenuButton")) {
				Interface.GetComponent<AudioSource>().clip = null;
				Interface.GetComponent<AudioSource>().clip = sfxButonlar[0];
				Interface.GetComponent<AudioSource>().Play ();
				SilGorevAciklamaButonlar ();
				YardimciOperasyonlar.GetirGoturUI(gamePanel,gorevPanel);
				Oyuncu.GetComponent<OyuncuGorevKontrol> ().suAnSeciliGorevVeren = null;
			}
			
			if (TouchControlsKit.InputManager.GetButtonDown ("GorevAcceptButon")) {
				if (Oyuncu.GetComponent<OyuncuGorevKontrol> ().suAnSeciliGorevVeren == this.gameObject) {
					Interface.GetComponent<AudioSource>().clip = null;
					Interface.GetComponent<AudioSource>().clip = sfxButonlar[0];
					Interface.GetComponent<AudioSource>().Play ();
					// A second press without clicking a quest again has no quest to act on.
					if (tiklanilanGorevID != 0) {
						GorevAlveyaTamamla ();
					}
				}
			}
			
			if (TouchControlsKit.InputManager.GetButtonDown ("GorevCloseButon")) {
				if (Oyuncu.GetComponent<OyuncuGorevKontrol> ().suAnSeciliGorevVeren == this.gameObject) {
					Interface.GetComponent<AudioSource>().clip = null;
					Interface.GetComponent<AudioSource>().clip = sfxButonlar[1];
					Interface.GetComponent<AudioSource>().Play ();
					// Rebuilds the button list and shows it again, for returning from a quest
					// description to the list.
					DinamikButonOlustur ();
					YardimciOperasyonlar.GetirGoturUI(gorevPanel,gorevVerenAciklamaMiniPanel);
				}
			}
		}
	}
	
	/// <summary>
	/// Listener target for each quest button: it removes all quest buttons first, then looks the
	/// quest up by ID and prepares the description mini panel either as a turn-in (Tamamla, rewards
	/// shown) or a new quest (KabulEt, rewards hidden and cleared).
	/// </summary>
	void gorevAciklamaButon_onClick(int gorevID, string gorevVerenAciklama){
		Interface.GetComponent<AudioSource>().clip = null;
		Interface.GetComponent<AudioSource>().clip = sfxButonlar[0];
		Interface.GetComponent<AudioSource>().Play ();
		SilGorevAciklamaButonlar ();
		if (EntityGorev.OkuGorevGorevIDIle (gorevID).GorevTipi == "returnto") {
			GorevAcceptButonText.text = KALocalization.Get("Tamamla");
			tiklanilanGorevTipi = "returnto";
			YardimciOperasyonlar.GetirGoturUI(gorevVerenAciklamaMiniPanel,gorevPanel);
			tiklanilanGorevID = gorevID;
			gorevVerenAciklamaMiniPanel.transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().text = gorevVerenAciklama;
			// GorevTamamlandiMesaj needs at least three '|'-separated fields; fields 1 and 2
			// become the gold and experience amounts, so "x|50|120" shows 50 and 120 before the
			// localized words.
			splitString = EntityGorev.OkuGorevGorevIDIle(gorevID).GorevTamamlandiMesaj.Split('|');
			GorevOduluText.enabled=true;
			RewardAltinMiktari.text = splitString[1]+" "+ KALocalization.Get("Altin");
			RewardTecrubeMiktari.text = splitString[2]+" "+ KALocalization.Get("Tecrube");
			
		} else {
			GorevAcceptButonText.text = KALocalization.Get("KabulEt");
			tiklanilanGorevTipi = "returntodegil";
			YardimciOperasyonlar.GetirGoturUI(gorevVerenAciklamaMiniPanel,gorevPanel);
			tiklanilanGorevID = gorevID;
			gorevVerenAciklamaMiniPanel.transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().text = gorevVerenAciklama;
			GorevOduluText.enabled=false;
			RewardAltinMiktari.text = string.Empty;
			RewardTecrubeMiktari.text = string.Empty;
		}
	}
	
	/// <summary>
	/// Runs on accept for the clicked quest: a turn-in hands the ID to OyuncuGorevKontrol and hides
	/// the return prompt, while a new quest is started only if fewer than 5 are in progress. Either
	/// way it ends by refreshing every cache that depends on quest state.
	/// </summary>
	void GorevAlveyaTamamla(){
		if (tiklanilanGorevTipi == "returnto") {
			OyuncuGorevKontrol cOyuncuGorevKontrol=Oyuncu.GetComponent<OyuncuGorevKontrol>();
			cOyuncuGorevKontrol.GorevinTeslimEdilecegiNPC = null;
			cOyuncuGorevKontrol.GorevVereneDonText.enabled = false;
			cOyuncuGorevKontrol.GorevVereneDonText.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 0);
			// No EntityGorev status change is made in this branch; the ID is passed on through
			// tamamlanilacakReturntoGorevIDsi.
			cOyuncuGorevKontrol.tamamlanilacakReturntoGorevIDsi = tiklanilanGorevID;
			// For quest ID 279 in scene Realm1 only, the main-quest flag is set and saved and the
			// achievement notice is shown with page index 4.
			if(tiklanilanGorevID==279){
				if(Application.loadedLevelName == "Realm1"){
					Oyuncu.GetComponent<OyuncuGorevKontrol>().anaGorevTamamlandiMi = 1;
					PlayerPrefs.SetInt("AnaGorevTamamlandiMi",1);
					AchievementsManager cOyuncuAchievementsManager=Oyuncu.GetComponent<OyuncuUI>().AchievementsManager;
					cOyuncuAchievementsManager.GosterUyariAchiKazanildi(); 
					cOyuncuAchievementsManager.AchiKazanildiUyari.transform.GetChild(1).GetComponent<Text>().text = KALocalization.Get("DefeatAchiIsimAnaGorev");
					cOyuncuAchievementsManager.suAndaGosterilenAchiSayfaIndexi=4;
				}
			}
			// Only the ID is reset here; the type stays "returnto" until the next click overwrites
			// it.
			tiklanilanGorevID = 0;
		} else {
			// At 5 or more in-progress quests nothing is started and the 2-second warning is shown
			// instead.
			if(EntityGorev.OkuInProgressGorevler().Count<5){
				// With no quest in progress the new one becomes the tracked quest; the saved key
				// depends on the scene, TrackedQuestID for Realm1 and TrackedQuestID_2 for Realm2,
				// and other scenes keep it only in memory.
				if(EntityGorev.OkuInProgressGorevler().Count==0){
					GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID = tiklanilanGorevID;
					if(Application.loadedLevelName == "Realm1"){
					PlayerPrefs.SetInt("TrackedQuestID",tiklanilanGorevID);}
					else if(Application.loadedLevelName == "Realm2"){
						PlayerPrefs.SetInt("TrackedQuestID_2",tiklanilanGorevID);
					}
				}
				EntityGorev.GuncelleGorevDurum(tiklanilanGorevID, '3');
				// Read after the status update; a quest with ZincirID 1 becomes tracked even when
				// others are in progress.
				if(EntityGorev.OkuGorevGorevIDIle(tiklanilanGorevID).ZincirID==1){
					GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID = tiklanilanGorevID;
					if(Application.loadedLevelName == "Realm1"){
						PlayerPrefs.SetInt("TrackedQuestID",tiklanilanGorevID);}
					else if(Application.loadedLevelName == "Realm2"){
						PlayerPrefs.SetInt("TrackedQuestID_2",tiklanilanGorevID);
					}
				}
				OyuncuGorevKontrol cOyuncuGorevKontrol=Oyuncu.GetComponent<OyuncuGorevKontrol>();
				cOyuncuGorevKontrol.HolyShine.GetComponent<MapMarker2> ().markerGizlensinMi = false;
				cOyuncuGorevKontrol.GorevOkuHakiki.GetComponent<MeshRenderer> ().enabled = true;
				cOyuncuGorevKontrol.gorevAlindiYazisiGosterilsinMi = true;
				cOyuncuGorevKontrol.alinanGorevIDsi = tiklanilanGorevID;
			}else{
				if(GorevGunlukUyariText.enabled==false){
					// The guard keeps repeated presses during the 2 seconds from starting
					// overlapping coroutines.
					StartCoroutine (GorevGunlukUyari ());
				}
			}
			tiklanilanGorevTipi =" ";
			tiklanilanGorevID = 0;
		}
		// These refreshes run after any status change above, so the player, both spawners and this
		// giver read the new quest state; the tracked quest is read back from
		// GorevGunlukEkraniKontrol.
		Oyuncu.GetComponent<OyuncuGorevKontrol> ().yardimciListOkuInProgress = EntityGorev.OkuInProgressGorevler ();
		Oyuncu.GetComponent<OyuncuGorevKontrol> ().yardimciListOkuGorevGorevIDIle = EntityGorev.OkuGorevGorevIDIle(GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID);
		yardimciListNPCdenAlinabilirGorevler=EntityGorev.OkuNPCdenAlinabilirGorevler (this.name);
		yardimciListNPCyeTeslimEdilebilirGorevler=EntityGorev.OkuNPCyeTeslimEdilebilirGorevler (this.name);
		Oyuncu.GetComponent<CollectablesSpawnerController>().yardimciListInProgressCollectGorevler = EntityGorev.OkuInProgressCollectGorevler();
		Oyuncu.GetComponent<DefeatableSpawnerController>().yardimciListInProgressDefeatGorevler = EntityGorev.OkuInProgressDefeatGorevler();
		Oyuncu.GetComponent<OyuncuGorevKontrol> ().cacheGuncelleCoroutineCalissinMi = true;
	}

	/// <summary>
	/// Rebuilds the same button list as the interaction press in Update, then clears the selection
	/// so accept does nothing until a quest is clicked again.
	/// </summary>
	public void DinamikButonOlustur(){
		int i=0, j=0;
		foreach (DTOGorev dtoGorev in EntityGorev.OkuNPCdenAlinabilirGorevler(this.name)) {
			GameObject yeniButon=(GameObject)Instantiate (this.GorevAciklamaButon);
			yeniButon.transform.SetParent (gorevPanel.transform.GetChild (0));
			yeniButon.transform.localScale = new Vector3 (1, 1, 1);
			yeniButon.transform.localPosition = new Vector3 (0, yeniButonYKonumu - i * 50, 0);
			yeniButon.transform.GetChild (1).GetComponent<Text> ().text = dtoGorev.GorevAdi;
			Button yeniButonButton = yeniButon.GetComponent<Button> ();
			int gorevID = dtoGorev.GorevID;
			string gorevVerenAciklama = dtoGorev.GorevVerenAciklama;
			yeniButonButton.onClick.AddListener (() => {
				gorevAciklamaButon_onClick (gorevID, gorevVerenAciklama);
			});
			i++;
		}
		
		foreach (DTOGorev dtoGorev in EntityGorev.OkuNPCyeTeslimEdilebilirGorevler(this.name)) {
			GameObject yeniButon=(GameObject)Instantiate (this.GorevAciklamaButon);
			yeniButon.transform.SetParent (gorevPanel.transform.GetChild (0));
			yeniButon.transform.localScale = new Vector3 (1, 1, 1);
			yeniButon.transform.localPosition = new Vector3 (0, yeniButonYKonumu - i * 50 - j * 50, 0);
			yeniButon.transform.GetChild (1).GetComponent<Text> ().text = dtoGorev.GorevAdi;
			Button yeniButonButton = yeniButon.GetComponent<Button> ();
			int gorevID = dtoGorev.GorevID;
			string gorevVerenAciklama = dtoGorev.GorevVerenAciklama;
			yeniButonButton.onClick.AddListener (() => {
				gorevAciklamaButon_onClick (gorevID, gorevVerenAciklama);
			});
			i++;
		}
		tiklanilanGorevID = 0;
	}
	
	public void SilGorevAciklamaButonlar(){
		// Finds by tag across the whole scene, so buttons from any giver are removed.
		GorevAciklamaButonlar = GameObject.FindGameObjectsWithTag("GorevAciklamaButon");
		foreach(GameObject go in GorevAciklamaButonlar)	{
			Destroy(go);
		}
	}
	
	/// <summary>
	/// Shows the warning text for 2 seconds of scaled game time.
	/// </summary>
	IEnumerator GorevGunlukUyari(){
		GorevGunlukUyariText.enabled=true;
		yield return new WaitForSeconds (2f);
		GorevGunlukUyariText.enabled=false;
	}
}
