/*
 * Turns the spell-start flags raised on OyuncuMekanikleriUI into sounds, effect objects, mana
 * costs and camera shake for the player object. Each frame Update polls those flags. For a raised
 * flag it usually plays the spell's clip on the audio source of the selected-skill slot that holds
 * that spell's button, spawns a prefab from listSkillEnchant pointed at the current enemy or along
 * the player's facing, subtracts the level-based mana cost from OyuncuUI, clears the flag and sets
 * a cooldown flag. Short coroutines then clear the matching "created" flags after fixed delays.
 * Thunder storm runs in two stages, and its second effect replaces the first 1.5 s after the cast.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Must sit on the same GameObject as OyuncuMekanikleriUI and OyuncuUI, which Update fetches with
/// GetComponent, and SkillSecmeButonu must carry a SkillSecmeEkraniKontrol.
/// </summary>
public class SkillBuyuEfektiKontrol : MonoBehaviour {
	public GameObject SkillSecmeButonu;
	/// <summary>
	/// The three arrays line up with the first three entries of SecilmisSkiller, so a spell whose
	/// button sits at SecilmisSkiller[1] sounds through SkillAudioSourceSlotu_2. Each entry is a
	/// GameObject with an audio source. Index 0 takes the cast clips and index 1 takes the second
	/// thunder-storm clip, so each array needs at least two entries.
	/// </summary>
	public GameObject[] SkillAudioSourceSlotu_1,SkillAudioSourceSlotu_2,SkillAudioSourceSlotu_3;
	/// <summary>
	/// Clips per spell: 1 healing, 2 thunder storm (index 0 at cast, index 1 while the cast goes
	/// on), 3 fire fissure, 4 ice arrow, 5 meteor, 6 fire phoenix, 7 fire sword. Only index 0 is
	/// read, except for thunder storm.
	/// </summary>
	public AudioClip[] OzelSaldiri_1_Sesleri,OzelSaldiri_2_Sesleri,OzelSaldiri_3_Sesleri,OzelSaldiri_4_Sesleri,OzelSaldiri_5_Sesleri,OzelSaldiri_6_Sesleri,OzelSaldiri_7_Sesleri,OzelSaldiri_8_Sesleri,OzelSaldiri_9_Sesleri;
	/// <summary>
	/// Prefabs by index: 0 thunder-storm first stage, 1 its follow-up, 2 fire fissure, 3 ice arrow,
	/// 4 heal, 5 meteor, 6 fire phoenix, so at least seven entries are needed.
	/// </summary>
	public GameObject[] listSkillEnchant;
	/// <summary>
	/// Each field holds the latest spawned instance of a spell, and a later cast overwrites the
	/// reference. Only thunderStormEfekti is destroyed here before being replaced.
	/// </summary>
	private GameObject thunderStormEfekti, fireFissureEfekti, iceArrowEfekti, healEfekti, meteorEfekti, firePhoenixEfekti;
	/// <summary>
	/// Set when a spell's effect spawns and cleared by the matching Efekt_N_Kontrol coroutine 1.5 s
	/// later. 2_1 marks the first thunder stage and 2_2 the follow-up.
	/// </summary>
	public bool efektOzelSaldiri_1_OlustuMu=false,efektOzelSaldiri_2_1_OlustuMu=false,efektOzelSaldiri_2_2_OlustuMu=false,efektOzelSaldiri_3_OlustuMu=false,efektOzelSaldiri_4_OlustuMu=false,efektOzelSaldiri_5_OlustuMu=false,efektOzelSaldiri_6_OlustuMu=false;
	/// <summary>
	/// coroutineEfekt_2_KontrolCalisiyorMu keeps repeated thunder casts from starting a second
	/// Efekt_2_Kontrol timer.
	/// </summary>
	public bool coroutineEfekt_2_KontrolCalisiyorMu=false,sesOzelSaldiri_2_1_OynatildiMi=false;
	public float hizliKosarkenAlinanYol;
	public Vector3 suAnkiOyuncuKonumu=new Vector3(0f,0f,0f), birOncekiOyuncuKonumu=new Vector3(0f,0f,0f);
	public GameObject yerdekiAlevCollideri;
	private SkillSecmeEkraniKontrol skillSecmeEkraniKontrol;
	private OyuncuMekanikleriUI oyuncuMekanikleriUI;
	private OyuncuUI oyuncuUI;
	private Transform myTransform;
	void Start(){
		skillSecmeEkraniKontrol=SkillSecmeButonu.GetComponent<SkillSecmeEkraniKontrol>();
	}
	void Update(){
		// The collaborators are fetched again each frame before any flag is read, so a missing
		// OyuncuMekanikleriUI or OyuncuUI makes the first flag check throw.
		oyuncuMekanikleriUI=gameObject.GetComponent<OyuncuMekanikleriUI>();
		skillSecmeEkraniKontrol=SkillSecmeButonu.GetComponent<SkillSecmeEkraniKontrol>();
		oyuncuUI=gameObject.GetComponent<OyuncuUI>();
		myTransform=transform;

		// The slot search has no break, so every slot holding the healing button gets the clip.
		// Example: the button at SecilmisSkiller[2] sets OzelSaldiri_1_Sesleri[0] on
		// SkillAudioSourceSlotu_3[0]; matches past index 2 play nothing.
		if(oyuncuMekanikleriUI.ozelSaldiri_1_EfektBaslasinMi){
			for(int i=0;i<skillSecmeEkraniKontrol.SecilmisSkiller.Length;i++){
				if(skillSecmeEkraniKontrol.SecilmisSkiller[i]!=null&&skillSecmeEkraniKontrol.SecilmisSkiller[i].name=="spellButtonHealing"){
					//Health basılınca foneme eriş, hangisinde varsa ilgili yere play et sesi.
					if(i==0){SkillAudioSourceSlotu_1[0].audio.clip=OzelSaldiri_1_Sesleri[0];if(!SkillAudioSourceSlotu_1[0].audio.isPlaying)SkillAudioSourceSlotu_1[0].audio.Play();}
					else if(i==1){SkillAudioSourceSlotu_2[0].audio.clip=OzelSaldiri_1_Sesleri[0];if(!SkillAudioSourceSlotu_2[0].audio.isPlaying)SkillAudioSourceSlotu_2[0].audio.Play();}
					else if(i==2){SkillAudioSourceSlotu_3[0].audio.clip=OzelSaldiri_1_Sesleri[0];if(!SkillAudioSourceSlotu_3[0].audio.isPlaying)SkillAudioSourceSlotu_3[0].audio.Play();}
				}
			}
			healEfekti=Instantiate(listSkillEnchant[4],myTransform.position+new Vector3(0,2,0),Quaternion.identity)as GameObject;
			if(oyuncuMekanikleriUI.suAnkiDusman==null){healEfekti.transform.forward=myTransform.forward;}else{healEfekti.transform.forward=oyuncuMekanikleriUI.suAnkiDusman.transform.position-myTransform.position;}
			healEfekti.transform.parent=myTransform;
			// Clearing the start flag in the same frame means one effect per raised flag, and
			// Efekt_1_Kontrol ends the heal action 1.5 s later.
			oyuncuMekanikleriUI.ozelSaldiri_1_EfektBaslasinMi=false;efektOzelSaldiri_1_OlustuMu=true;StartCoroutine(Efekt_1_Kontrol());
			oyuncuMekanikleriUI.healCdDemi=true;
		}
		// For as long as the instance exists, the heal effect is held 2 units above the player,
		// aligned with the player's own axes, at unit scale.
		if(healEfekti!=null){
			healEfekti.transform.localRotation=Quaternion.identity;
			healEfekti.transform.localPosition=new Vector3(0,2,0);
			healEfekti.transform.localScale=Vector3.one;
		}
		// The thunder-storm camera shake comes 0.5 s late through SarsKamera, and the first-stage
		// effect is parented to the player. Mana cost is read at level minus one, so
		// ThunderStormLeveli 1 uses thunderStormManaCostlari[0] and a level of 0 would index out
		// of range.
		if(oyuncuMekanikleriUI.ozelSaldiri_2_1_EfektBaslasinMi){
			StartCoroutine(SarsKamera());
			// A cast inside the window replaces the effect of the one before it.
			if(thunderStormEfekti!=null)Destroy(thunderStormEfekti);
			thunderStormEfekti=Instantiate(listSkillEnchant[0],myTransform.position+new Vector3(0,1.137f,0),Quaternion.identity)as GameObject;
			thunderStormEfekti.transform.parent=myTransform;
			oyuncuUI.OyuncuManasi-=skillSecmeEkraniKontrol.thunderStormManaCostlari[skillSecmeEkraniKontrol.ThunderStormLeveli-1];
			oyuncuMekanikleriUI.ozelSaldiri_2_1_EfektBaslasinMi=false;efektOzelSaldiri_2_1_OlustuMu=true;
			// Example: a cast at t=0 starts the timer, and a recast at t=1 replaces the stage-one
			// effect but not the timer. At t=1.5 Efekt_2_Kontrol still swaps in the follow-up.
			if(!coroutineEfekt_2_KontrolCalisiyorMu)StartCoroutine(Efekt_2_Kontrol());
			// The cooldown curtain is filled and shown only while it is hidden, so a recast leaves
			// a visible curtain's fill unchanged.
			if(!oyuncuMekanikleriUI.cdPerdeleri[1].enabled){oyuncuMekanikleriUI.cdPerdeleri[1].fillAmount=1;oyuncuMekanikleriUI.cdPerdeleri[1].enabled=true;}
		}
		// Once the thunder-storm action is over, whichever stage is alive is removed on the next
		// frame, including a follow-up spawned after the action ended.
		if(!oyuncuMekanikleriUI.ozelSaldiri_2_YapiliyorMu&&thunderStormEfekti!=null){
			Destroy(thunderStormEfekti);
		}
		// The follow-up effect spawned by Efekt_2_Kontrol is not parented, so it is moved to 1.8
		// above the player each frame. The first effect, a copy of "Yildirim", is left where it is.
		if(thunderStormEfekti!=null&&thunderStormEfekti.name!="Yildirim(Clone)"){
			thunderStormEfekti.transform.position=new Vector3(myTransform.position.x,myTransform.position.y+1.8f,myTransform.position.z);
		}


		// The second thunder clip plays only while the action runs, outside the animator's cast
		// state, and after efektOzelSaldiri_2_1_OlustuMu turns false, which happens at the 1.5 s
		// swap. The slot's index-0 source loses its clip once that clip has finished.
		if(oyuncuMekanikleriUI.ozelSaldiri_2_YapiliyorMu&&oyuncuMekanikleriUI.currentBaseState.nameHash!=oyuncuMekanikleriUI.castState&&!efektOzelSaldiri_2_1_OlustuMu){
			for(int i=0;i<skillSecmeEkraniKontrol.SecilmisSkiller.Length;i++){
				if(skillSecmeEkraniKontrol.SecilmisSkiller[i]!=null&&skillSecmeEkraniKontrol.SecilmisSkiller[i].name=="spellButtonThunderStorm"){
					//Thunder hangisinde varsa onun ilgli
					if(i==0){SkillAudioSourceSlotu_1[1].audio.clip=OzelSaldiri_2_Sesleri[1];if(!SkillAudioSourceSlotu_1[1].audio.isPlaying)SkillAudioSourceSlotu_1[1].audio.Play();if(!SkillAudioSourceSlotu_1[0].audio.isPlaying)SkillAudioSourceSlotu_1[0].audio.clip=null;}
					else if(i==1){SkillAudioSourceSlotu_2[1].audio.clip=OzelSaldiri_2_Sesleri[1];if(!SkillAudioSourceSlotu_2[1].audio.isPlaying)SkillAudioSourceSlotu_2[1].audio.Play();if(!SkillAudioSourceSlotu_2[0].audio.isPlaying)SkillAudioSourceSlotu_2[0].audio.clip=null;}
					else if(i==2){SkillAudioSourceSlotu_3[1].audio.clip=OzelSaldiri_2_Sesleri[1];if(!SkillAudioSourceSlotu_3[1].audio.isPlaying)SkillAudioSourceSlotu_3[1].audio.Play();if(!SkillAudioSourceSlotu_3[0].audio.isPlaying)SkillAudioSourceSlotu_3[0].audio.clip=null;}
					break;
				}
			}
		}
		else if(!oyuncuMekanikleriUI.ozelSaldiri_2_YapiliyorMu){
			for(int i=0;i<skillSecmeEkraniKontrol.SecilmisSkiller.Length;i++){
				if(skillSecmeEkraniKontrol.SecilmisSkiller[i]!=null&&skillSecmeEkraniKontrol.SecilmisSkiller[i].name=="spellButtonThunderStorm"){
					//Thunder hangisinde varsa bak. Sesleri kestir.
					if(i==0){if(SkillAudioSourceSlotu_1[1].audio.isPlaying)SkillAudioSourceSlotu_1[1].audio.clip=null;}
					else if(i==1){if(SkillAudioSourceSlotu_2[1].audio.isPlaying)SkillAudioSourceSlotu_2[1].audio.clip=null;}
					else if(i==2){if(SkillAudioSourceSlotu_3[1].audio.isPlaying)SkillAudioSourceSlotu_3[1].audio.clip=null;}
					break;
				}
			}
		}
		// This flag is reset on every frame the thunder-storm action isn't running.
		if(!oyuncuMekanikleriUI.ozelSaldiri_2_YapiliyorMu){
			sesOzelSaldiri_2_1_OynatildiMi=false;
		}

		// Fire fissure shakes the camera at once, and its effect is left unparented in world
		// space, 1 unit above the player.
		if(oyuncuMekanikleriUI.ozelSaldiri_3_EfektBaslasinMi){
			for(int i=0;i<skillSecmeEkraniKontrol.SecilmisSkiller.Length;i++){
				if(skillSecmeEkraniKontrol.SecilmisSkiller[i]!=null&&skillSecmeEkraniKontrol.SecilmisSkiller[i].name=="spellButtonFireFissure"){
					if(i==0){SkillAudioSourceSlotu_1[0].audio.clip=OzelSaldiri_3_Sesleri[0];if(!SkillAudioSourceSlotu_1[0].audio.isPlaying)SkillAudioSourceSlotu_1[0].audio.Play();}
					else if(i==1){SkillAudioSourceSlotu_2[0].audio.clip=OzelSaldiri_3_Sesleri[0];if(!SkillAudioSourceSlotu_2[0].audio.isPlaying)SkillAudioSourceSlotu_2[0].audio.Play();}
					else if(i==2){SkillAudioSourceSlotu_3[0].audio.clip=OzelSaldiri_3_Sesleri[0];if(!SkillAudioSourceSlotu_3[0].audio.isPlaying)SkillAudioSourceSlotu_3[0].audio.Play();}
				}
			}
			fireFissureEfekti=Instantiate(listSkillEnchant[2],myTransform.position+new Vector3(0,1,0),Quaternion.identity)as GameObject;
			if(oyuncuMekanikleriUI.suAnkiDusman==null){fireFissureEfekti.transform.forward=myTransform.forward;}else{fireFissureEfekti.transform.forward=oyuncuMekanikleriUI.suAnkiDusman.transform.position-myTransform.position;}
			KameraEfekti.Sars(Vector3.up);GameObject.FindGameObjectWithTag("MainCamera").GetComponent<SELDENOKamera>().kameraSarsilsinMi=true;
			oyuncuUI.OyuncuManasi-=skillSecmeEkraniKontrol.fireFissureManaCostlari[skillSecmeEkraniKontrol.FireFissureLeveli-1];
			oyuncuMekanikleriUI.ozelSaldiri_3_EfektBaslasinMi=false;efektOzelSaldiri_3_OlustuMu=true;StartCoroutine(Efekt_3_Kontrol());
			oyuncuMekanikleriUI.fireFissureCdDemi=true;
		}
		// The ice arrow spawns 2.5 units up and 3 ahead of the player and is destroyed after 5 s.
		if(oyuncuMekanikleriUI.ozelSaldiri_4_EfektBaslasinMi){
			for(int i=0;i<skillSecmeEkraniKontrol.SecilmisSkiller.Length;i++){
				if(skillSecmeEkraniKontrol.SecilmisSkiller[i]!=null&&skillSecmeEkraniKontrol.SecilmisSkiller[i].name=="spellButtonIceArrow"){
					if(i==0){SkillAudioSourceSlotu_1[0].audio.clip=OzelSaldiri_4_Sesleri[0];if(!SkillAudioSourceSlotu_1[0].audio.isPlaying)SkillAudioSourceSlotu_1[0].audio.Play();}
					else if(i==1){SkillAudioSourceSlotu_2[0].audio.clip=OzelSaldiri_4_Sesleri[0];if(!SkillAudioSourceSlotu_2[0].audio.isPlaying)SkillAudioSourceSlotu_2[0].audio.Play();}
					else if(i==2){SkillAudioSourceSlotu_3[0].audio.clip=OzelSaldiri_4_Sesleri[0];if(!SkillAudioSourceSlotu_3[0].audio.isPlaying)SkillAudioSourceSlotu_3[0].audio.Play();}
				}
			}
			iceArrowEfekti=Instantiate(listSkillEnchant[3],myTransform.position+new Vector3(0,2.5f,0)+myTransform.forward*3,Quaternion.identity)as GameObject;
			if(oyuncuMekanikleriUI.suAnkiDusman==null){iceArrowEfekti.transform.forward=myTransform.forward;}else{iceArrowEfekti.transform.forward=oyuncuMekanikleriUI.suAnkiDusman.transform.position-myTransform.position;}
			Destroy(iceArrowEfekti,5);
			// Mana is charged only if buzOkuCdDemi is still false here. It is set true two lines
			// down, so a second request before something clears it costs no mana.
			if(!oyuncuMekanikleriUI.buzOkuCdDemi)oyuncuUI.OyuncuManasi-=skillSecmeEkraniKontrol.iceArrowManaCostlari[skillSecmeEkraniKontrol.IceArrowLeveli-1];
			oyuncuMekanikleriUI.ozelSaldiri_4_EfektBaslasinMi=false;efektOzelSaldiri_4_OlustuMu=true;oyuncuMekanikleriUI.ozelSaldiri_4_YapiliyorMu=false;StartCoroutine(Efekt_4_Kontrol());
			oyuncuMekanikleriUI.buzOkuCdDemi=true;
		}
		// The meteor spawns 1 unit up and 2.5 behind the player, and its impact and sound come 0.8
		// s later from MeteorSes.
		if(oyuncuMekanikleriUI.ozelSaldiri_5_EfektBaslasinMi){
			StartCoroutine(MeteorSes());
			meteorEfekti=Instantiate(listSkillEnchant[5],myTransform.position+new Vector3(0,1,0)-myTransform.forward*2.5f,myTransform.rotation)as GameObject;
			if(oyuncuMekanikleriUI.suAnkiDusman==null){meteorEfekti.transform.forward=myTransform.forward;}else{meteorEfekti.transform.forward=oyuncuMekanikleriUI.suAnkiDusman.transform.position-myTransform.position;}
			oyuncuUI.OyuncuManasi-=skillSecmeEkraniKontrol.meteorManaCostlari[skillSecmeEkraniKontrol.MeteorLeveli-1];
			oyuncuMekanikleriUI.ozelSaldiri_5_EfektBaslasinMi=false;efektOzelSaldiri_5_OlustuMu=true;oyuncuMekanikleriUI.ozelSaldiri_5_YapiliyorMu=false;StartCoroutine(Efekt_5_Kontrol());
			oyuncuMekanikleriUI.meteorCdDemi=true;
		}
		// The fire phoenix spawns 2 units up and 2.5 ahead of the player and is destroyed after 5
		// s.
		if(oyuncuMekanikleriUI.ozelSaldiri_6_EfektBaslasinMi){
			for(int i=0;i<skillSecmeEkraniKontrol.SecilmisSkiller.Length;i++){
				if(skillSecmeEkraniKontrol.SecilmisSkiller[i]!=null&&skillSecmeEkraniKontrol.SecilmisSkiller[i].name=="spellButtonFirePhoenix"){
					if(i==0){SkillAudioSourceSlotu_1[0].audio.clip=OzelSaldiri_6_Sesleri[0];if(!SkillAudioSourceSlotu_1[0].audio.isPlaying)SkillAudioSourceSlotu_1[0].audio.Play();}
					else if(i==1){SkillAudioSourceSlotu_2[0].audio.clip=OzelSaldiri_6_Sesleri[0];if(!SkillAudioSourceSlotu_2[0].audio.isPlaying)SkillAudioSourceSlotu_2[0].audio.Play();}
					else if(i==2){SkillAudioSourceSlotu_3[0].audio.clip=OzelSaldiri_6_Sesleri[0];if(!SkillAudioSourceSlotu_3[0].audio.isPlaying)SkillAudioSourceSlotu_3[0].audio.Play();}
				}
			}
			firePhoenixEfekti=Instantiate(listSkillEnchant[6],myTransform.position+new Vector3(0,2,0)+myTransform.forward*2.5f,myTransform.rotation)as GameObject;
			if(oyuncuMekanikleriUI.suAnkiDusman==null){firePhoenixEfekti.transform.forward=myTransform.forward;}else{firePhoenixEfekti.transform.forward=oyuncuMekanikleriUI.suAnkiDusman.transform.position-myTransform.position;}
			Destroy(firePhoenixEfekti,5);
			oyuncuUI.OyuncuManasi-=skillSecmeEkraniKontrol.firePhoenixManaCostlari[skillSecmeEkraniKontrol.FirePhoenixLeveli-1];
			oyuncuMekanikleriUI.ozelSaldiri_6_EfektBaslasinMi=false;efektOzelSaldiri_6_OlustuMu=true;oyuncuMekanikleriUI.ozelSaldiri_6_YapiliyorMu=false;StartCoroutine(Efekt_6_Kontrol());
			oyuncuMekanikleriUI.firePhoenixCdDemi=true;
		}
		// Fire sword gets only its sound and an immediate camera shake here; this class spawns no
		// effect and charges no mana for it.
		if(oyuncuMekanikleriUI.efektFireSwordBaslasinMi){
			for(int i=0;i<skillSecmeEkraniKontrol.SecilmisSkiller.Length;i++){
				if(skillSecmeEkraniKontrol.SecilmisSkiller[i]!=null&&skillSecmeEkraniKontrol.SecilmisSkiller[i].name=="spellButtonFireSword"){
					if(i==0){SkillAudioSourceSlotu_1[0].audio.clip=OzelSaldiri_7_Sesleri[0];if(!SkillAudioSourceSlotu_1[0].audio.isPlaying)SkillAudioSourceSlotu_1[0].audio.Play();}
					else if(i==1){SkillAudioSourceSlotu_2[0].audio.clip=OzelSaldiri_7_Sesleri[0];if(!SkillAudioSourceSlotu_2[0].audio.isPlaying)SkillAudioSourceSlotu_2[0].audio.Play();}
					else if(i==2){SkillAudioSourceSlotu_3[0].audio.clip=OzelSaldiri_7_Sesleri[0];if(!SkillAudioSourceSlotu_3[0].audio.isPlaying)SkillAudioSourceSlotu_3[0].audio.Play();}
				}
			}
			KameraEfekti.Sars(Vector3.up);GameObject.FindGameObjectWithTag("MainCamera").GetComponent<SELDENOKamera>().kameraSarsilsinMi=true;
			oyuncuMekanikleriUI.efektFireSwordBaslasinMi=false;
		}
		if(oyuncuMekanikleriUI.efektZirhKüresiBaslasinMi){
			for(int i=0;i<skillSecmeEkraniKontrol.SecilmisSkiller.Length;i++){
				if(skillSecmeEkraniKontrol.SecilmisSkiller[i]!=null&&skillSecmeEkraniKontrol.SecilmisSkiller[i].name=="spellButtonMagicShield"){
				}
			}
			oyuncuMekanikleriUI.efektZirhKüresiBaslasinMi=false;
		}
		// While buyuluKanatAktifMi is set, each second restores a tenth of maximum health, a tenth
		// of maximum mana and a fifth of maximum stamina. Example: with OyuncuAzamiCani 200 and
		// 0.02 s per frame, health rises by 0.4 each frame.
		if(oyuncuMekanikleriUI.buyuluKanatAktifMi){
			oyuncuUI.OyuncuCani=oyuncuUI.OyuncuCani+Time.deltaTime*(oyuncuUI.OyuncuAzamiCani/10);
			oyuncuUI.OyuncuManasi=oyuncuUI.OyuncuManasi+Time.deltaTime*(oyuncuUI.OyuncuAzamiManasi/10);
			oyuncuUI.OyuncuStaminasi=oyuncuUI.OyuncuStaminasi+Time.deltaTime*(oyuncuUI.OyuncuAzamiStaminasi/5);
		}
	}
	// COROUTINES BEGIN
	private IEnumerator MeteorSes(){
		// The meteor lands 0.8 s after the spawn: its sound plays and the enemies near the impact point are hit.
		yield return new WaitForSeconds(0.8f);
		// meteorEfekti is read after the wait, so if another meteor was cast within those 0.8 s,
		// the newer instance's position is the one published.
		oyuncuMekanikleriUI.meteorPatlamaKonumu=meteorEfekti.transform.position;oyuncuMekanikleriUI.meteorPatladiMi=true;
		for(int i=0;i<skillSecmeEkraniKontrol.SecilmisSkiller.Length;i++){
			if(skillSecmeEkraniKontrol.SecilmisSkiller[i]!=null&&skillSecmeEkraniKontrol.SecilmisSkiller[i].name=="spellButtonMeteor"){
				if(i==0){SkillAudioSourceSlotu_1[0].audio.clip=OzelSaldiri_5_Sesleri[0];if(!SkillAudioSourceSlotu_1[0].audio.isPlaying)SkillAudioSourceSlotu_1[0].audio.Play();}
				else if(i==1){SkillAudioSourceSlotu_2[0].audio.clip=OzelSaldiri_5_Sesleri[0];if(!SkillAudioSourceSlotu_2[0].audio.isPlaying)SkillAudioSourceSlotu_2[0].audio.Play();}
				else if(i==2){SkillAudioSourceSlotu_3[0].audio.clip=OzelSaldiri_5_Sesleri[0];if(!SkillAudioSourceSlotu_3[0].audio.isPlaying)SkillAudioSourceSlotu_3[0].audio.Play();}
			}
		}
	}
	private IEnumerator Efekt_1_Kontrol(){
		// Clears the local created flag and the heal action flag on OyuncuMekanikleriUI, so the
		// heal action lasts 1.5 s.
		yield return new WaitForSeconds(1.5f);efektOzelSaldiri_1_OlustuMu=false;oyuncuMekanikleriUI.ozelSaldiri_1_YapiliyorMu=false;
	}
	private IEnumerator Efekt_2_Kontrol(){
		// The flag is set before the first yield, so the guard in Update already holds when
		// StartCoroutine returns in the same frame.
		coroutineEfekt_2_KontrolCalisiyorMu=true;
		for(int i=0;i<skillSecmeEkraniKontrol.SecilmisSkiller.Length;i++){
			if(skillSecmeEkraniKontrol.SecilmisSkiller[i]!=null&&skillSecmeEkraniKontrol.SecilmisSkiller[i].name=="spellButtonThunderStorm"){
				//Thunder ses çıkarır, hangisinde varsa ona bakar.
				if(i==0){SkillAudioSourceSlotu_1[0].audio.clip=OzelSaldiri_2_Sesleri[0];if(!SkillAudioSourceSlotu_1[0].audio.isPlaying)SkillAudioSourceSlotu_1[0].audio.Play();}
				else if(i==1){SkillAudioSourceSlotu_2[0].audio.clip=OzelSaldiri_2_Sesleri[0];if(!SkillAudioSourceSlotu_2[0].audio.isPlaying)SkillAudioSourceSlotu_2[0].audio.Play();}
				else if(i==2){SkillAudioSourceSlotu_3[0].audio.clip=OzelSaldiri_2_Sesleri[0];if(!SkillAudioSourceSlotu_3[0].audio.isPlaying)SkillAudioSourceSlotu_3[0].audio.Play();}
				break;
			}
		}
		// After 1.5 s the first stage is destroyed and replaced by listSkillEnchant[1] at 1.8
		// units above the player. The new instance is unparented, so Update moves it each frame,
		// and flipping 2_1 to false lets the second thunder clip start.
		yield return new WaitForSeconds(1.5f);
		coroutineEfekt_2_KontrolCalisiyorMu=false;
		Destroy(thunderStormEfekti);efektOzelSaldiri_2_1_OlustuMu=false;efektOzelSaldiri_2_2_OlustuMu=true;
		thunderStormEfekti=Instantiate(listSkillEnchant[1],myTransform.position+new Vector3(0,1.8f,0),Quaternion.identity)as GameObject;
	}
	/// <summary>
	/// Delays the thunder-storm camera shake by 0.5 s; fire fissure and fire sword make the same
	/// two calls at once.
	/// </summary>
	private IEnumerator SarsKamera(){
		yield return new WaitForSeconds(0.5f);
		KameraEfekti.Sars(Vector3.up);
		GameObject.FindGameObjectWithTag("MainCamera").GetComponent<SELDENOKamera>().kameraSarsilsinMi=true;
	}
	private IEnumerator Efekt_3_Kontrol(){
		yield return new WaitForSeconds(1.5f);
		efektOzelSaldiri_3_OlustuMu=false;oyuncuMekanikleriUI.ozelSaldiri_3_YapiliyorMu=false;
	}
	/// <summary>
	/// Ice arrow, meteor and fire phoenix clear their action flags at spawn, so these three
	/// coroutines reset only the created flag.
	/// </summary>
	private IEnumerator Efekt_4_Kontrol(){
		yield return new WaitForSeconds(1.5f);efektOzelSaldiri_4_OlustuMu=false;
	}
	private IEnumerator Efekt_5_Kontrol(){
		yield return new WaitForSeconds(1.5f);efektOzelSaldiri_5_OlustuMu=false;
	}
	private IEnumerator Efekt_6_Kontrol(){
		yield return new WaitForSeconds(1.5f);efektOzelSaldiri_6_OlustuMu=false;
	}
	// COROUTINES END
}
