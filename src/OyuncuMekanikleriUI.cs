/*
 * Runs the player's per-frame combat and movement rules, turning keyboard and TouchControlsKit
 * input into Animator triggers, spell activations, cooldown displays, jumps, blocking, arrow
 * shots, companion summoning and the death pose. FixedUpdate samples the base-layer animator state
 * into currentBaseState, and Update branches on that snapshot plus many public flags that act as a
 * state machine carried across frames. Update works through its sections in a fixed order, so a
 * flag set in one section, such as saldiriYapiliyorMu or blokIdleDami, gates the later ones in the
 * same frame. Short coroutines end timed states by clearing flags after fixed delays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Expects a CharacterController, Animator, OyuncuUI, OyuncuHareket, SkillBuyuEfektiKontrol and a
/// Collider on the same GameObject, plus the legacy Animation and AudioSource components reached
/// through the animation and audio shortcuts. Start and Update fetch these with GetComponent and
/// use them without null checks.
/// </summary>
public class OyuncuMekanikleriUI : MonoBehaviour
{
	/// <summary>
	/// Its AudioSource plays YoldasCagirClip when companions are summoned; the clip is assigned
	/// again before every Play.
	/// </summary>
	public GameObject _interface;
	/// <summary>
	/// Supplies the equipped items whose EquipmentBilgileri.hasar values GetirSilahHasari and
	/// GetirToplamEquipmentZirhi read.
	/// </summary>
	public EquipmentKontrol EquipmentKontrol;
	public float ziplamaMiktari = 250.0f;
	public GameObject DusmanAlinanHasarText;
	/// <summary>
	/// Turned off, and its GameObject deactivated, on every frame in which a first jump is
	/// requested.
	/// </summary>
	public NavMeshAgent OyuncuNavMeshAgentYardimci;
	public Animator animatorOyuncu;
	/// <summary>
	/// Full-screen image used for the summon fade. Its enabled state also works as a guard: a
	/// second summon press is ignored while the image is showing.
	/// </summary>
	public UnityEngine.UI.Image EkranKararmasi;
	public GameObject SkillSecmeButonu;
	public bool oyuncuKavgadaMi = false;
	public AudioClip YoldasCagirClip;
	/// <summary>
	/// Set on every frame the player is alive by a downward raycast: false when ground lies within
	/// 2 units below a point 1.5 units above the pivot, which means at most 0.5 units under the
	/// pivot.
	/// </summary>
	public bool dusuyorMu = false;
	/// <summary>
	/// Marks a running summon fade. sayacEkranKararmasi counts its seconds, and once it passes 3
	/// the image and its XTweenAlpha are switched off and the counter returns to 0.
	/// </summary>
	public bool ekranKararmasiAktifMi = false;
	public float sayacEkranKararmasi = 0f;
	/// <summary>
	/// Shown when summon is pressed with no companion marked oyuncuylaBirlikteMi. While it is
	/// enabled, sayacAktifYoldas counts up, and after 2 seconds it is hidden again.
	/// </summary>
	public UnityEngine.UI.Text AktifYoldasYokText;
	/// <summary>
	/// These three warnings are shown for 2 seconds by the YetersizMana, SkillHazirDegil and
	/// SkillZatenAktif coroutines. Callers start a coroutine only while the text is hidden, so
	/// repeated presses do not stack timers.
	/// </summary>
	public UnityEngine.UI.Text YetersizManaText;
	public UnityEngine.UI.Text SkillHazirDegilText;
	public UnityEngine.UI.Text SkillZatenAktifText;

	public float sayacAktifYoldas = 0f;
		
	/// <summary>
	/// Cached in Start. Its isGrounded value gates jumps, landings and spells, and its velocity
	/// gives the horizontal speed used for every locomotion choice.
	/// </summary>
	private CharacterController character;
	
	/// <summary>
	/// Divisor for animationSpeedPercent. A horizontal speed of 3 gives 3 / 6 = 0.5, which
	/// Mathf.Lerp(0.25, 1, 0.5) turns into a walk animation speed of 0.625.
	/// </summary>
	private float maxForwardSpeed = 6.0f;
	public Animation animationTarget;
	/// <summary>
	/// Current target. Melee hits and most spells turn the player toward it, and its presence
	/// chooses combat idle over plain idle. Update clears it once it is more than 75 units away or
	/// once its Saldir component has saldirsinMi false, so any object assigned here needs a Saldir
	/// component.
	/// </summary>
	public GameObject suAnkiDusman;
	/// <summary>
	/// Null entries are skipped. Every non-null entry must carry a Yoldas component, and one that
	/// is with the player and has yoldasID 1 to 5 must also carry a NavMeshAgent.
	/// </summary>
	public GameObject[] yoldaslar;
	public int saldiranDusmanlar = 0;
	public GameObject butonKontrol;
	public Vector3 YardimciVektor = Vector3.zero;
	/// <summary>
	/// speed is measured each frame and then forced to 0 while a basic attack runs or a phoenix
	/// cast is pending. speedYedek keeps the measured value, so the landing, combo-exit and
	/// locomotion choices that read speedYedek still see real movement.
	/// </summary>
	public float speed;
	public float speedYedek;
	/// <summary>
	/// Death timer. After 4.6 seconds in the DEATH state the animator is frozen at speed 0, and
	/// yereYigildiMi stops both the timer and any further Play calls.
	/// </summary>
	public float olmeSayaci = 0f;
	public bool yereYigildiMi = false;
	/// <summary>
	/// Whenever this is found true, MeteorPatladiMiFalseYap clears it 0.2 seconds later.
	/// meteorCoroutiniCalisiyorMu keeps a second clearing coroutine from starting in the meantime.
	/// </summary>
	public bool meteorPatladiMi = false;
	public Vector3 meteorPatlamaKonumu = Vector3.zero;
	private bool meteorCoroutiniCalisiyorMu = false;
	
	/// <summary>
	/// First-jump state. YapilsinMi is the request that drives triggers and timers, YapiliyorMu is
	/// set while it runs, and YapildiMi opens a 0.3-second window after the jump ends during which
	/// jump triggers are not sent again.
	/// </summary>
	public bool ilkZiplamaYapilsinMi = false;
	public bool ikinciZiplamaYapilsinMi = false;
	public bool ilkZiplamaYapiliyorMu = false;
	public bool ikinciZiplamaYapiliyorMu = false;
	public bool ilkZiplamaYukseliyorMu = false;
	public bool ikinciZiplamaYukseliyorMu = false;
	public bool ilkZiplamaDusuyorMu = false;
	public bool ilkZiplamaAktifMi = false;
	public bool ikinciZiplamaAktifMi = false;
	public bool ikinciZiplamaDusuyorMu = false;
	public bool ikinciZiplamaYapildiMi = false;
	public bool dusmeSalinimYapiyorMu = false;
	public bool dusmeSalinimYapiyorMu2 = false;
	public bool yereDegdiMi = false;
	public bool yereDegdiMi2 = false;
	public bool ziplamaSesiCiksinMi = false;
	public bool ikinciZiplamaSesiCiksinMi = false;
	public bool ilkZiplamaYapildiMi = false;
	public float sayacIlkZiplamaYapildiMi = 0f;
	/// <summary>
	/// Counts Update frames of the current first jump. Both landing checks require a count above 5,
	/// so landing cannot be detected during the first few frames after takeoff.
	/// </summary>
	public int ilkZiplamaIsGroundedSayaci = 0;
	public float sayacYukselme_1 = 0f;
	public float sayacYukselme_2 = 0f;
	public float sayacZiplama_1 = 0f;
	public float sayacZiplama_2 = 0f;
	public float sayacZiplamayiBitir = 0f;
	public float sayacZiplamayiBitir2 = 0f;
	public float sayacDusme = 0f;
	public float sayacDusme2 = 0f;
	public float ziplamaArtisHizi = 1f;
	/// <summary>
	/// bloklasinMi is true while the block input is held. blokIdleDami turns true after 0.3 seconds
	/// of holding, and from then on movement, melee and spell input stay blocked. blokluyorMuydu
	/// keeps the release rewind running after the input is let go.
	/// </summary>
	public bool bloklasinMi = false;
	public bool blokluyorMuydu = false;
	public bool blokIdleDami = false;
	public float sayacBloklama = 0f;
	/// <summary>
	/// Records how long the block was held before it reached the idle pose. A release before 0.3
	/// seconds rewinds the clip for this same length of time.
	/// </summary>
	public float sayacBloklamaYardimci = 0f;
	public float sayacBloklama2 = 0f;
	/// <summary>
	/// Alternates every 0.1 seconds in the idle block pose, flipping the legacy block clip between
	/// speeds of -0.01 and 0.01.
	/// </summary>
	public float sayacKalkanIdle = 0f;
	public bool kalkanIdleYardimci = true;
	public float blokStaminaMasrafi = 25f;
	/// <summary>
	/// Animator state hashes compared with currentBaseState.nameHash. Each string must match the
	/// controller's full state path exactly; a mismatched path produces a hash that never matches,
	/// and no error is reported.
	/// </summary>
	public int castState = Animator.StringToHash("Base Layer.CAST");
	private static int idleState = Animator.StringToHash("Base Layer.IDLE");
	private static int combatidleState = Animator.StringToHash("Base Layer.COMBAT_IDLE");
	private static int walkState = Animator.StringToHash("Base Layer.WALK");
	private static int runState = Animator.StringToHash("Base Layer.RUN");
	private static int hitState = Animator.StringToHash("Base Layer.HIT");
	private static int jumpState = Animator.StringToHash("Base Layer.JUMP");
	private static int saldiri_1State = Animator.StringToHash("Base Layer.SALDIRI_1");
	private static int saldiri_2State = Animator.StringToHash("Base Layer.SALDIRI_2");
	private static int saldiri_3State = Animator.StringToHash("Base Layer.SALDIRI_3");
	private static int saldiri_4State = Animator.StringToHash("Base Layer.SALDIRI_4");
	private static int fallState = Animator.StringToHash("Base Layer.FALL");
	/// <summary>
	/// When false, sprint requests are dropped and sayacYetenekHizliKosma counts up to
	/// tekrarHizliKosabilmekIcinBeklemeSuresi (3 seconds) before sprinting is allowed again.
	/// </summary>
	public bool hizliKosabilirMi = true;
	public float tekrarHizliKosabilmekIcinBeklemeSuresi = 3f;
	public float maxHizliKosmaSuresi = 10f;
	public bool efektHizliKosmaBaslasinMi = false;
	public bool yetenekHizliKossunMu = false;
	public float sayacYetenekHizliKosma = 0f;
	public bool efektFireSwordBaslasinMi = false;
	/// <summary>
	/// Fire sword active time. sayacSilahEnchantSuresi counts up to maxSilahEnchantSuresi (10
	/// seconds), and then fireSwordCdDemi starts the cooldown.
	/// </summary>
	public bool silahEnchantiAktifMi = false;
	public float maxSilahEnchantSuresi = 10f;
	public float sayacSilahEnchantSuresi = 0f;
	/// <summary>
	/// Magic shield active time, timed like the fire sword: 10 seconds active, then
	/// magicShieldCdDemi starts a 10-second cooldown.
	/// </summary>
	public bool zirhKuresiAktifMi = false;
	public float maxZirhKuresiSuresi = 10f;
	public float sayacZirhKuresiSuresi = 0f;
	public float zirhKuresiHasarAzaltma = 10f;
	public bool efektBuyuluKanatBaslasinMi = false;
	/// <summary>
	/// Wings active time: 10 seconds active, then a cooldown that starts from cdBuyuluKanatAzami.
	/// </summary>
	public bool buyuluKanatAktifMi = false;
	public float maxBuyuluKanatSuresi = 10f;
	public float sayacBuyuluKanatSuresi = 0f;
	
	public float[] skillPowerlar;
	public float saldiriHasari = 0;
	public float savunmaPuani = 0;
	public float[] manaCostlari;
	public bool temelSaldiriHasarVerebilirMi = true;
	public bool saldiriBittiMi = true;
	public float staminaCostTemelSaldiri = 15f;
	public bool staminaAzalabilirMi = true;
	public bool ilkSaldiriYapiliyorMu = false;
	public bool ikinciSaldiriYapiliyorMu = false;
	public bool ucuncuSaldiriYapiliyorMu = false;
	public bool dorduncuSaldiriYapiliyorMu = false;
	/// <summary>
	/// Per-hit combo flags for hits 1 to 4. YapilsinMi requests a hit and drives its 0.64-second
	/// timer, and YapiliyorMu marks the hit as running. YapildiMi marks it finished and lasts 0.3
	/// seconds, timed by komboKontrol_n. YapilabilirMi is set 0.2 seconds into the previous hit.
	/// </summary>
	public bool ilkSaldiriYapilsinMi = false;
	public bool ikinciSaldiriYapilsinMi = false;
	public bool ucuncuSaldiriYapilsinMi = false;
	public bool dorduncuSaldiriYapilsinMi = false;
	public bool ilkSaldiriYapildiMi = false;
	public bool ikinciSaldiriYapildiMi = false;
	public bool ucuncuSaldiriYapildiMi = false;
	public bool dorduncuSaldiriYapildiMi = false;
	public bool saldiriyorMu = false;
	/// <summary>
	/// True while one of the four basic attack timers runs. It blocks spells, block input, jumping
	/// and arrow shots, and it keeps speed at 0.
	/// </summary>
	public bool saldiriYapiliyorMu = false;
	public bool ikinciSaldiriYapilabilirMi = false;
	public bool ucuncuSaldiriYapilabilirMi = false;
	public bool dorduncuSaldiriYapilabilirMi = false;
	public bool ilkSaldiriYapilabilirMi = false;
	public bool havaSaldirisiYapilsinMi = false;
	public bool ozelSaldiri_1_YapilsinMi = false;
	public bool ozelSaldiri_1_YapiliyorMu = false;
	public bool ozelSaldiri_2_YapilsinMi = false;
	public bool ozelSaldiri_2_YapiliyorMu = false;
	public bool ozelSaldiri_3_YapilsinMi = false;
	public bool ozelSaldiri_3_YapiliyorMu = false;
	public bool ozelSaldiri_4_YapilsinMi = false;
	public bool ozelSaldiri_4_YapiliyorMu = false;
	public bool ozelSaldiri_5_YapilsinMi = false;
	public bool ozelSaldiri_5_YapiliyorMu = false;
	public bool ozelSaldiri_6_YapilsinMi = false;
	public bool ozelSaldiri_6_YapiliyorMu = false;
	public float ozelSaldiri_2_1_Hasari = 25f;
	public float ozelSaldiri_2_2_Hasari = 25f;
	public float ozelSaldiri_3_Hasari = 12.5f;
	public float ozelSaldiri_4_Hasari = 25f;
	public float ozelSaldiri_5_Hasari = 40f;
	public float ozelSaldiri_6_Hasari = 30f;
	public float yerdekiAlevHasari = 12.5f;
	/// <summary>
	/// Each is held true for 0.5 seconds after its key press by the FireSword, ZirhKuresi and
	/// BuyuluKanat coroutines. The matching CrCalisiyorMu flag keeps Update from starting a second
	/// coroutine while one is waiting.
	/// </summary>
	public bool zirhKuresiTiklandiMi = false;
	public bool fireSwordTiklandiMi = false;
	public bool hizliKosmaTiklandiMi = false;
	public bool buyuluKanatTiklandiMi = false;
	bool zirhKuresiTiklandiMiCrCalisiyorMu = false;
	bool fireSwordTiklandiMiCrCalisiyorMu = false;
	bool buyuluKanatTiklandiMiCrCalisiyorMu = false;
	/// <summary>
	/// Guards for the delayed spell coroutines. The plain flag covers the effect-start delay and
	/// the _2 flag covers the end-of-request delay, so holding a request over many frames starts
	/// each coroutine only once.
	/// </summary>
	public bool ozelSaldiri_1_CoroutineCalisiyorMu = false;
	public bool ozelSaldiri_1_CoroutineCalisiyorMu_2 = false;
	public bool ozelSaldiri_3_CoroutineCalisiyorMu = false;
	public bool ozelSaldiri_3_CoroutineCalisiyorMu_2 = false;
	public bool ozelSaldiri_4_CoroutineCalisiyorMu = false;
	public bool ozelSaldiri_4_CoroutineCalisiyorMu_2 = false;
	public bool ozelSaldiri_5_CoroutineCalisiyorMu = false;
	public bool ozelSaldiri_5_CoroutineCalisiyorMu_2 = false;
	public bool ozelSaldiri_6_CoroutineCalisiyorMu = false;
	public bool ozelSaldiri_6_CoroutineCalisiyorMu_2 = false;
	/// <summary>
	/// Effect-start flags, raised after each spell's delay. For every spell except the wings, the
	/// flag is forced false on each frame of that spell's cooldown.
	/// </summary>
	public bool ozelSaldiri_1_EfektBaslasinMi = false;
	public bool ozelSaldiri_2_1_EfektBaslasinMi = false;
	public bool ozelSaldiri_2_2_EfektBaslasinMi = false;
	public bool ozelSaldiri_3_EfektBaslasinMi = false;
	public bool ozelSaldiri_4_EfektBaslasinMi = false;
	public bool ozelSaldiri_5_EfektBaslasinMi = false;
	public bool ozelSaldiri_6_EfektBaslasinMi = false;
	public bool efektZirhKüresiBaslasinMi = false;
	public float sayacSaldirma = 0f;
	public float sayacSaldirma_1 = 0f;
	public float sayacSaldirma_2 = 0f;
	public float sayacSaldirma_3 = 0f;
	public float sayacSaldirma_4 = 0f;
	public UnityEngine.UI.Text yetersizStaminaText;
	public float sayacOzelSaldiri_1 = 0f;
	public float sayacOzelSaldiri_2 = 0f;
	/// <summary>
	/// Seconds since thunder was cast. Thunder counts as running for 13 seconds, and only then does
	/// its cooldown begin.
	/// </summary>
	public float sayacOzelSaldiri_2_YapiliyorMu = 0f;
	public float sayacHavaSaldirisi = 0f;
	public bool havaSaldirisiYapabilirMi = false;
	/// <summary>
	/// Set once the running hit passes 0.54 seconds and cleared when it ends at 0.64 seconds, so a
	/// press during the hit chains only within that 0.1-second window.
	/// </summary>
	public bool kombo_2BaslayabilirMi = false;
	public bool kombo_3BaslayabilirMi = false;
	public bool kombo_4BaslayabilirMi = false;
	public bool kombo_1BaslayabilirMi = false;
	public bool komboGecisiVarMi = false;
	/// <summary>
	/// Set when a press chains into the next hit. While it is set, the exit from a finished attack
	/// state at 80% normalized time is suppressed.
	/// </summary>
	public bool komboGerceklesiyorMu = false;

	/// <summary>
	/// While a flag here is true, the matching cooldown counts down each frame and activation is
	/// refused with SkillHazirDegilText.
	/// </summary>
	public bool healCdDemi = false;
	public bool yildirimCdDemi = false;
	public bool fireFissureCdDemi = false;
	public bool buzOkuCdDemi = false;
	public bool meteorCdDemi = false;
	public bool firePhoenixCdDemi = false;
	public bool fireSwordCdDemi = false;
	public bool magicShieldCdDemi = false;
	public bool flameSprintCdDemi = false;
	public bool buyuluKanatCdDemi = false;

	/// <summary>
	/// Cooldown label and overlay per skill, by index: 0 cdHeal, 1 cdYildirim, 2 cdFireFissure, 3
	/// cdBuzOku, 4 cdMeteor, 5 cdFirePhoenix, 6 cdFireSword, 7 cdMagicShield, 9 cdBuyuluKanat.
	/// </summary>
	public UnityEngine.UI.Text[] cdler;
	public UnityEngine.UI.Image[] cdPerdeleri;
	
	public GameObject OkPrefab;
	public Transform OkOlusmaNoktasi;
	public BoxCollider OyuncuYardimciCollider;
	/// <summary>
	/// okOlusmaSuresi (1 second) after a shot starts, the arrow is spawned. okAnimasyonSuresi (1.5
	/// seconds) after it starts, the shot ends and another may begin.
	/// </summary>
	public float okAnimasyonSuresi = 1.5f;
	public float okOlusmaSuresi = 1f;
	public bool okAtiliyorMu = false;
	public bool okAtildiMi = false;
	public float sayacOkAnimasyonu = 0f;
	public float sayacOkOlusma = 0f;

	/// <summary>
	/// Force passed to AddForce along the arrow's local up axis in the default Force mode, so the
	/// launch speed it produces also depends on the prefab's Rigidbody mass.
	/// </summary>
	public float okHizi = 1.0F;
	public float okHasari = 10F;
	
	public float komboKontrol_1 = 0f;
	public float komboKontrol_2 = 0f;
	public float komboKontrol_3 = 0f;
	public float komboKontrol_4 = 0f;
	
	/// <summary>
	/// Remaining cooldown seconds. Each counts down only while its CdDemi flag is set, and it is
	/// then reset to a constant written in Update (8, 10, 5, 6 and so on), not to these initial
	/// values. The overlay divides by the same constants. The exception is cdBuyuluKanat, which
	/// resets to and divides by cdBuyuluKanatAzami.
	/// </summary>
	public float cdHeal = 5;
	public float cdYildirim = 8;
	public float cdFireFissure = 10;
	public float cdBuzOku = 6;
	public float cdMeteor = 10;
	public float cdFirePhoenix = 6;
	public float cdFireSword = 8;
	public float cdMagicShield = 10;
	public float cdFlameSprint = 15;
	public float cdBuyuluKanat = 60;
	public float cdBuyuluKanatAzami = 60;
	public float cdHizliKosmaAzami = 20;
	
	/// <summary>
	/// Footstep gate. WaitForFootSteps holds it false for one step length, so
	/// OnControllerColliderHit, which runs on every controller contact, plays at most one step
	/// sound per interval.
	/// </summary>
	public bool step = true;

	/// <summary>
	/// Seconds between footstep sounds: 0.73 walking, 0.365 running and 0.27 sprinting.
	/// </summary>
	private float adimUzunluguYurume = 0.73f;
	private float adimUzunluguKosma = 0.365f;
	private float adimUzunluguHizliKosma = 0.27f;
	
	public AudioSource audioSourceSesKaynagi;
	public AudioClip[] audioClipAdimSesi;
	public AudioClip[] audioClipOyuncu; 
	public AudioClip[] audioClipDusman;
	public AudioClip[] audioClipWater;

	public AnimatorStateInfo  animationState;
    public AnimatorStateInfo  myAnimatorClip;
	/// <summary>
	/// Filled in FixedUpdate, so Update compares against the base-layer state seen at the last
	/// physics step, not the state at this exact frame.
	/// </summary>
	public AnimatorStateInfo  currentBaseState;

	/// <summary>
	/// While true, the hit-to-run and hit-to-combat-idle transitions are held back and
	/// hitAnimasyonuSayaci accumulates seconds.
	/// </summary>
	public bool hitAnimasyonuOynuyorMu = false;
	public float hitAnimasyonuSayaci = 0f;

	/// <summary>
	/// Fetched again at the top of every Update, so a component added or replaced at runtime is
	/// picked up on the next frame.
	/// </summary>
	private OyuncuUI oyuncuUI;
	private OyuncuHareket oyuncuHareket;
	private SkillSecmeEkraniKontrol skillSecmeEkraniKontrol;
	private SkillBuyuEfektiKontrol skillBuyuEfektiKontrol;
	private Transform myTransform;

	private static Dictionary<string, int> lp;

	/// <summary>
	/// Caches the components used every frame. animatorOyuncu is overwritten with this object's
	/// Animator, replacing any inspector value. SkillSecmeButonu must be assigned and must carry a
	/// SkillSecmeEkraniKontrol.
	/// </summary>
	void Start()
	{
		skillSecmeEkraniKontrol = SkillSecmeButonu.GetComponent<SkillSecmeEkraniKontrol>();
		character = GetComponent<CharacterController>();
		oyuncuUI = GetComponent<OyuncuUI>();
		animatorOyuncu = GetComponent<Animator>();
	}

	/// <summary>
	/// Samples the base layer once per physics step; every state comparison in Update reads this
	/// snapshot.
	/// </summary>
	void FixedUpdate()
	{
		currentBaseState = animatorOyuncu.GetCurrentAnimatorStateInfo(0);
	}
	
	/// <summary>
	/// Runs its sections top to bottom each frame. The order is: landing and cast exits, companion
	/// summon, target upkeep, death reset, locomotion, each spell followed by its cooldown, the
	/// basic attack combo, jumping, blocking, arrow shots and the death pose. Most input sections
	/// require oyuncuUI.olduMu false and blokIdleDami false.
	/// </summary>
	void Update()
	{
		myTransform = transform;
		oyuncuUI = GetComponent<OyuncuUI>();
		oyuncuHareket = GetComponent<OyuncuHareket>();
		skillSecmeEkraniKontrol = SkillSecmeButonu.GetComponent<SkillSecmeEkraniKontrol>();
		skillBuyuEfektiKontrol = GetComponent<SkillBuyuEfektiKontrol>();

		// Read once, so every section in this frame sees the same grounded value.
		bool isGrounded = character.isGrounded;

		// Landing from the fall state picks the exit by last frame's horizontal speed. For
		// example, 0 leads to idle, 3 to walk and 8 to run. A speed of exactly 5, or of 12 or
		// more, matches none of these branches.
		if (isGrounded && currentBaseState.nameHash == fallState)
		{
			if (speedYedek == 0f)
			{
				// Every SetTrigger in this class is paired with a resetleTrigger coroutine that
				// clears the same trigger 0.2 seconds later. A trigger the controller could not
				// consume therefore does not fire a stale transition later.
				StartCoroutine(resetleTrigger("triggerFallToIdle"));
				animatorOyuncu.SetTrigger("triggerFallToIdle");
			}
			else if (speedYedek != 0f && speedYedek < 5f)
			{
				StartCoroutine(resetleTrigger("triggerFallToWalk"));
				animatorOyuncu.SetTrigger("triggerFallToWalk");
			}
			else if (speedYedek > 5f && speedYedek < 12f)
			{
				StartCoroutine(resetleTrigger("triggerFallToRun"));
				animatorOyuncu.SetTrigger("triggerFallToRun");
			}
		}

		// Leaves CAST once none of the six spell requests is pending. The entry triggers are reset
		// as well, so the state does not re-enter CAST right away.
		if (currentBaseState.nameHash == castState && ozelSaldiri_1_YapilsinMi == false && ozelSaldiri_2_YapilsinMi == false &&
            ozelSaldiri_3_YapilsinMi == false && ozelSaldiri_4_YapilsinMi == false && ozelSaldiri_5_YapilsinMi == false &&
            ozelSaldiri_6_YapilsinMi == false)
        {
			StartCoroutine(resetleTrigger("triggerCastToIdle"));
			animatorOyuncu.SetTrigger("triggerCastToIdle");
			animatorOyuncu.ResetTrigger("triggerIdleToCast");
			animatorOyuncu.ResetTrigger("triggerRunToCast");
			animatorOyuncu.ResetTrigger("triggerWalkToCast");
		}

		if (hitAnimasyonuOynuyorMu)
		{
			hitAnimasyonuSayaci += Time.deltaTime;
		}

		// Summoning needs at least one companion marked oyuncuylaBirlikteMi. Without one, the
		// no-companion text is shown instead.
		if (TouchControlsKit.InputManager.GetButtonDown("btnYoldasCagir"))
        {
			bool birlikteYoldasVarMi = false;
			for (int i = 0; i < yoldaslar.Length; i++)
			{
				if (yoldaslar[i] != null)
				{
					if (yoldaslar[i].GetComponent<Yoldas>().oyuncuylaBirlikteMi == true)
					{
						birlikteYoldasVarMi = true;
						break;
					}
				}
				else
					continue;
			}

			if (birlikteYoldasVarMi == true)
			{
				// The fade image doubles as a lock: while it is visible, summon presses are
				// ignored.
				if (EkranKararmasi.enabled == false)
				{
					for (int i = 0; i<yoldaslar.Length; i++)
                    {
						if (yoldaslar[i] != null)
						{
							if (yoldaslar[i].GetComponent<Yoldas>().oyuncuylaBirlikteMi == true)
							{
								int yoldasID = yoldaslar[i].GetComponent<Yoldas>().yoldasID;

								Transform yoldasTransform = yoldaslar[i].transform;

								// Each companion ID has a fixed world-space offset from the
								// player, independent of the player's facing. ID 5 lands at x+2.5,
								// z+1.5; ID 4 at x-2.5; ID 3 at z+2.5; ID 2 at x-1.5, z+3; ID 1 at
								// x+2.5. Any other ID is left where it is.
								if (yoldasID == 5)
                                {
									// The NavMeshAgent is switched off while the transform is
									// moved and switched back on afterwards, so the position
									// change is applied directly instead of being driven by the
									// agent.
									yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									yoldasTransform.position = new Vector3(myTransform.position.x + 2.5f, myTransform.position.y, myTransform.position.z + 1.5f);
									yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
								}
								else if (yoldasID == 4)
								{
									yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									yoldasTransform.position = new Vector3(myTransform.position.x - 2.5f, myTransform.position.y, myTransform.position.z);
									yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
								}
								else if (yoldasID == 3)
								{
									yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									yoldasTransform.position = new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z + 2.5f);
									yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
								}
								else if (yoldasID == 2)
								{
									yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									yoldasTransform.position = new Vector3(myTransform.position.x - 1.5f, myTransform.position.y, myTransform.position.z + 3f);
									yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
								}
								else if (yoldasID == 1)
								{
									yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									yoldasTransform.position = new Vector3(myTransform.position.x + 2.5f, myTransform.position.y, myTransform.position.z);
									yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
								}
							}
						}
					}

					// Goes through the legacy audio shortcut on _interface, so that object needs
					// an AudioSource.
					_interface.audio.clip = null;
					_interface.audio.clip = YoldasCagirClip;
					_interface.audio.Play();
					// Starts the 3-second fade that the ekranKararmasiAktifMi timer below ends.
					ekranKararmasiAktifMi = true;
					EkranKararmasi.enabled = true;
					EkranKararmasi.GetComponent<XTweenAlpha>().enabled = true;
				}
			}
			else
			{
				AktifYoldasYokText.enabled = true;
			}			
		}

		if (ekranKararmasiAktifMi)
        {
			sayacEkranKararmasi += Time.deltaTime;
			if (sayacEkranKararmasi > 3f)
            {
				ekranKararmasiAktifMi = false;
				EkranKararmasi.enabled = false;
				EkranKararmasi.GetComponent<XTweenAlpha>().enabled = false;
				sayacEkranKararmasi = 0f;
			}
        }

		// While this warning is visible, the same 2-second timer also turns off the fade image and
		// its tween.
		if (AktifYoldasYokText.enabled == true)
        {
			sayacAktifYoldas += Time.deltaTime;

			if (sayacAktifYoldas > 2f)
            {
				EkranKararmasi.enabled = false;
				EkranKararmasi.GetComponent<XTweenAlpha>().enabled = false;
				AktifYoldasYokText.enabled = false;
				sayacAktifYoldas = 0f;
			}
		}

		// The running flag keeps a clearing coroutine from starting on every frame during its
		// 0.2-second wait.
		if (meteorPatladiMi == true && meteorCoroutiniCalisiyorMu == false)
        {
			StartCoroutine(MeteorPatladiMiFalseYap());
        }

		if (suAnkiDusman != null)
        {
			// The target is dropped when it is over 75 units away or its Saldir component reports
			// saldirsinMi false. Melee and spell facing then stop, and idle replaces combat idle.
			if (Vector3.Distance(myTransform.position, suAnkiDusman.transform.position) > 75f || suAnkiDusman.GetComponent<Saldir>().saldirsinMi == false)
            {
				suAnkiDusman = null;
			}
        }

		// While dead, every pending and running spell, combo hit and arrow shot is cleared on each
		// frame, so none of them keeps animating or spawning. The finished-hit combo flags and
		// jump flags are not touched here.
		if (oyuncuUI.olduMu == true)
        {
			ozelSaldiri_1_YapilsinMi = false;
			ozelSaldiri_2_YapilsinMi = false;
			ozelSaldiri_3_YapilsinMi = false;
			ozelSaldiri_4_YapilsinMi = false;
			ozelSaldiri_5_YapilsinMi = false;
			ozelSaldiri_6_YapilsinMi = false;
			ozelSaldiri_1_YapiliyorMu = false;
			ozelSaldiri_2_YapiliyorMu = false;
			ozelSaldiri_3_YapiliyorMu = false;
			ozelSaldiri_4_YapiliyorMu = false;
			ozelSaldiri_5_YapiliyorMu = false;
			ozelSaldiri_6_YapiliyorMu = false;
			ilkSaldiriYapilsinMi = false;
			ilkSaldiriYapiliyorMu = false;
			ikinciSaldiriYapilsinMi = false;
			ikinciSaldiriYapiliyorMu = false;
			ucuncuSaldiriYapilsinMi = false;
			ucuncuSaldiriYapiliyorMu = false;
			dorduncuSaldiriYapilsinMi = false;
			dorduncuSaldiriYapiliyorMu = false;
			saldiriYapiliyorMu = false;
			okAtildiMi = false;
			okAtiliyorMu = false;
			sayacOkAnimasyonu = 0f;
			sayacOkOlusma = 0f;
		}

		//Yürüyüş ve Koşma
		if (oyuncuUI.olduMu == false && blokIdleDami == false)
		{
			// speedYedek still holds last frame's measurement at this point; it is refreshed
			// further down in this block.
			if (speedYedek > 0f)
			{
				float animationSpeedPercent = 0;
				// Locomotion triggers are skipped while a basic attack runs or a first jump is
				// requested, so those animations are not cut off.
				if (saldiriYapiliyorMu == false && ilkZiplamaYapilsinMi == false)
				{
					// The ratio is clamped to between 0 and 6, and Mathf.Lerp clamps its own t to
					// the range 0 to 1. Any speed of 6 or more therefore plays the walk clip at
					// full rate.
					animationSpeedPercent = Mathf.Clamp(Mathf.Abs(speed / maxForwardSpeed), 0, maxForwardSpeed);
					// More than 5 units per second counts as running; exactly 5 goes to the walk
					// branch.
					if (speedYedek > 5f) //RUN
					{
						// The sprint and normal-run branches send the same triggers, except that
						// only the sprint branch leaves the fall state straight into run.
						if (yetenekHizliKossunMu)
						{
							animatorOyuncu.speed = 1f;
							if (currentBaseState.nameHash == walkState)
							{
								StartCoroutine(resetleTrigger("triggerWalkToRun"));
								animatorOyuncu.SetTrigger("triggerWalkToRun");
								animatorOyuncu.ResetTrigger("triggerRunToWalk");
							}
							else if (currentBaseState.nameHash == idleState)
							{
								// From idle, the run trigger is sent only while the joystick
								// reports input, so leftover velocity with a centred stick does
								// not start the run animation.
								if (TouchControlsKit.InputManager.GetAxis("Joystick", "Horizontal") != 0f || TouchControlsKit.InputManager.GetAxis("Joystick", "Vertical") != 0f)
								{
									StartCoroutine(resetleTrigger("triggerIdleToRun"));
									animatorOyuncu.SetTrigger("triggerIdleToRun");
									animatorOyuncu.ResetTrigger("triggerRunToIdle");
								}
							}
							else if (currentBaseState.nameHash == combatidleState)
							{
								StartCoroutine(resetleTrigger("triggerCombatidleToRun"));
								animatorOyuncu.SetTrigger("triggerCombatidleToRun");
								animatorOyuncu.ResetTrigger("triggerRunToCombatidle");
							}
							else if (currentBaseState.nameHash == hitState && hitAnimasyonuOynuyorMu == false)
							{
								StartCoroutine(resetleTrigger("triggerHitToRun"));
								animatorOyuncu.SetTrigger("triggerHitToRun");
								animatorOyuncu.ResetTrigger("triggerRunToHit");
							}
							else if (currentBaseState.nameHash == fallState)
							{
								StartCoroutine(resetleTrigger("triggerFallToRun"));
								animatorOyuncu.SetTrigger("triggerFallToRun");
							}
							else if (currentBaseState.nameHash == jumpState && ilkZiplamaYapilsinMi == false && ikinciZiplamaYapilsinMi == false)
							{
								StartCoroutine(resetleTrigger("triggerJumpToRun"));
								animatorOyuncu.SetTrigger("triggerJumpToRun");
								animatorOyuncu.ResetTrigger("triggerRunToJump");
							}
						}
						else
						{
							animatorOyuncu.speed = 1f;
							if (currentBaseState.nameHash == walkState)
							{
								StartCoroutine(resetleTrigger("triggerWalkToRun"));
								animatorOyuncu.SetTrigger("triggerWalkToRun");
								animatorOyuncu.ResetTrigger("triggerRunToWalk");
							}
							else if (currentBaseState.nameHash == idleState)
							{
								if (TouchControlsKit.InputManager.GetAxis("Joystick", "Horizontal") != 0f || TouchControlsKit.InputManager.GetAxis("Joystick", "Vertical") != 0f)
								{
									StartCoroutine(resetleTrigger("triggerIdleToRun"));
									animatorOyuncu.SetTrigger("triggerIdleToRun");
									animatorOyuncu.ResetTrigger("triggerRunToIdle");
								}
							}
							else if (currentBaseState.nameHash == combatidleState)
							{
								StartCoroutine(resetleTrigger("triggerCombatidleToRun"));
								animatorOyuncu.SetTrigger("triggerCombatidleToRun");
								animatorOyuncu.ResetTrigger("triggerRunToCombatidle");
							}
							else if (currentBaseState.nameHash == hitState && hitAnimasyonuOynuyorMu == false)
							{
								StartCoroutine(resetleTrigger("triggerHitToRun"));
								animatorOyuncu.SetTrigger("triggerHitToRun");
								animatorOyuncu.ResetTrigger("triggerRunToHit");
							}
							else if (currentBaseState.nameHash == jumpState && ilkZiplamaYapilsinMi == false && ikinciZiplamaYapilsinMi == false)
							{
								StartCoroutine(resetleTrigger("triggerJumpToRun"));
								animatorOyuncu.SetTrigger("triggerJumpToRun");
								animatorOyuncu.ResetTrigger("triggerRunToJump");
							}
							if (saldiriYapiliyorMu)
							{
								if (currentBaseState.nameHash == saldiri_1State)
								{
									StartCoroutine(resetleTrigger("triggerSaldiri_1ToRun"));
									animatorOyuncu.SetTrigger("triggerSaldiri_1ToRun");
									animatorOyuncu.ResetTrigger("triggerRunToSaldiri_1");
								}
								else if (currentBaseState.nameHash == saldiri_2State)
								{
									StartCoroutine(resetleTrigger("triggerSaldiri_2ToRun"));
									animatorOyuncu.SetTrigger("triggerSaldiri_2ToRun");
									animatorOyuncu.ResetTrigger("triggerRunToSaldiri_2");
								}
								else if (currentBaseState.nameHash == saldiri_3State)
								{
									StartCoroutine(resetleTrigger("triggerSaldiri_3ToRun"));
									animatorOyuncu.SetTrigger("triggerSaldiri_3ToRun");
									animatorOyuncu.ResetTrigger("triggerRunToSaldiri_3");
								}
								else if (currentBaseState.nameHash == saldiri_4State)
								{
									StartCoroutine(resetleTrigger("triggerSaldiri_4ToRun"));
									animatorOyuncu.SetTrigger("triggerSaldiri_4ToRun");
									animatorOyuncu.ResetTrigger("triggerRunToSaldiri_4");
								}
							}
						}
					}
					else //Walk
					{
						// The walk clip speed follows movement speed only outside a transition;
						// during a transition the animator runs at normal speed.
						if (!animatorOyuncu.IsInTransition(0))
						{
							if (speed > 0)
							{
								if (currentBaseState.nameHash == walkState)
								{
									// For example, a speed of 1.5 gives 0.25 as the percent and
									// 0.25 + 0.75 × 0.25 = 0.4375 as the animator speed.
									animatorOyuncu.speed = Mathf.Lerp(0.25f, 1f, animationSpeedPercent);
								}
							}
						}
						else
						{
							animatorOyuncu.speed = 1f;
						}

						// Slowing from run to walk sends the run-to-walk trigger and resets
						// walk-to-run, so the two do not fight.
						if (currentBaseState.nameHash == runState)
						{
							StartCoroutine(resetleTrigger("triggerRunToWalk"));
							animatorOyuncu.SetTrigger("triggerRunToWalk");
							animatorOyuncu.ResetTrigger("triggerWalkToRun");
						}
						else if (currentBaseState.nameHash == idleState)
						{
							if (TouchControlsKit.InputManager.GetAxis("Joystick", "Horizontal") != 0f || TouchControlsKit.InputManager.GetAxis("Joystick", "Vertical") != 0f)
							{
								StartCoroutine(resetleTrigger("triggerIdleToWalk"));
								animatorOyuncu.SetTrigger("triggerIdleToWalk");
								animatorOyuncu.ResetTrigger("triggerWalkToIdle");
							}
						}
						else if (currentBaseState.nameHash == combatidleState)
						{
							StartCoroutine(resetleTrigger("triggerCombatidleToWalk"));
							animatorOyuncu.SetTrigger("triggerCombatidleToWalk");
							animatorOyuncu.ResetTrigger("triggerWalkToCombatidle");
						}
						else if (currentBaseState.nameHash == fallState)
						{
							StartCoroutine(resetleTrigger("triggerFallToWalk"));
							animatorOyuncu.SetTrigger("triggerFallToWalk");
						}
						else if (currentBaseState.nameHash == jumpState && ilkZiplamaYapilsinMi == false && ikinciZiplamaYapilsinMi == false)
						{
							StartCoroutine(resetleTrigger("triggerJumpToWalk"));
							animatorOyuncu.SetTrigger("triggerJumpToWalk");
							animatorOyuncu.ResetTrigger("triggerWalkToJump");
						}
						if (saldiriYapiliyorMu)
						{
							animatorOyuncu.speed = 1f;
							if (currentBaseState.nameHash == saldiri_1State)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_1ToWalk"));
								animatorOyuncu.SetTrigger("triggerSaldiri_1ToWalk");
								animatorOyuncu.ResetTrigger("triggerWalkToSaldiri_1");
							}
							else if (currentBaseState.nameHash == saldiri_2State)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_2ToWalk"));
								animatorOyuncu.SetTrigger("triggerSaldiri_2ToWalk");
								animatorOyuncu.ResetTrigger("triggerWalkToSaldiri_2");
							}
							else if (currentBaseState.nameHash == saldiri_3State)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_3ToWalk"));
								animatorOyuncu.SetTrigger("triggerSaldiri_3ToWalk");
								animatorOyuncu.ResetTrigger("triggerWalkToSaldiri_3");
							}
							else if (currentBaseState.nameHash == saldiri_4State)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_4ToWalk"));
								animatorOyuncu.SetTrigger("triggerSaldiri_4ToWalk");
								animatorOyuncu.ResetTrigger("triggerWalkToSaldiri_4");
							}
						}
					}
				}
			}
			else if (saldiriYapiliyorMu == false)
			{
				// Reached when last frame's speed was 0 and no attack is running. The state named
				// "attack 6" and a pending first jump are left alone.
				if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("attack 6") == false && ilkZiplamaYapilsinMi == false)
				{
					// Without a target, every movement, jump, hit and cast state returns to idle;
					// with a target, they return to combat idle instead.
					if (suAnkiDusman == null)
					{
						if (currentBaseState.nameHash == runState)
						{
							StartCoroutine(resetleTrigger("triggerRunToIdle"));
							animatorOyuncu.SetTrigger("triggerRunToIdle");
							animatorOyuncu.ResetTrigger("triggerIdleToRun");
							animatorOyuncu.ResetTrigger("triggerIdleToWalk");
							animatorOyuncu.ResetTrigger("triggerIdleToCombatidle");
							animatorOyuncu.ResetTrigger("triggerIdleToJump");
						}
						else if (currentBaseState.nameHash == walkState)
						{
							StartCoroutine(resetleTrigger("triggerWalkToIdle"));
							animatorOyuncu.SetTrigger("triggerWalkToIdle");
							animatorOyuncu.ResetTrigger("triggerIdleToRun");
							animatorOyuncu.ResetTrigger("triggerIdleToWalk");
							animatorOyuncu.ResetTrigger("triggerIdleToCombatidle");
							animatorOyuncu.ResetTrigger("triggerIdleToJump");
						}
						else if (currentBaseState.nameHash == combatidleState)
						{
							StartCoroutine(resetleTrigger("triggerCombatidleToIdle"));
							animatorOyuncu.SetTrigger("triggerCombatidleToIdle");
							animatorOyuncu.ResetTrigger("triggerIdleToRun");
							animatorOyuncu.ResetTrigger("triggerIdleToWalk");
							animatorOyuncu.ResetTrigger("triggerIdleToCombatidle");
							animatorOyuncu.ResetTrigger("triggerIdleToJump");
						}
						else if (currentBaseState.nameHash == fallState)
						{
							StartCoroutine(resetleTrigger("triggerFallToIdle"));
							// Landing straight into idle zeroes ziplamaHizi. The jump section
							// keeps this value while the fall state is current.
							oyuncuHareket.ziplamaHizi = 0f;
							animatorOyuncu.SetTrigger("triggerFallToIdle");
							animatorOyuncu.ResetTrigger("triggerIdleToRun");
							animatorOyuncu.ResetTrigger("triggerIdleToWalk");
							animatorOyuncu.ResetTrigger("triggerIdleToJump");
						}
						else if (currentBaseState.nameHash == jumpState && ilkZiplamaYapilsinMi == false && ikinciZiplamaYapilsinMi == false)
						{
							StartCoroutine(resetleTrigger("triggerJumpToIdle"));
							animatorOyuncu.SetTrigger("triggerJumpToIdle");
							animatorOyuncu.ResetTrigger("triggerIdleToRun");
							animatorOyuncu.ResetTrigger("triggerIdleToWalk");
							animatorOyuncu.ResetTrigger("triggerIdleToCombatidle");
							animatorOyuncu.ResetTrigger("triggerIdleToJump");
						}
						else if (currentBaseState.nameHash == hitState)
						{
							StartCoroutine(resetleTrigger("triggerHitToIdle"));
							animatorOyuncu.SetTrigger("triggerHitToIdle");
							animatorOyuncu.ResetTrigger("triggerIdleToRun");
							animatorOyuncu.ResetTrigger("triggerIdleToWalk");
							animatorOyuncu.ResetTrigger("triggerIdleToCombatidle");
							animatorOyuncu.ResetTrigger("triggerIdleToJump");
						}
						else if (currentBaseState.nameHash == castState && ozelSaldiri_1_YapilsinMi == false && ozelSaldiri_2_YapilsinMi == false &&
						ozelSaldiri_3_YapilsinMi == false && ozelSaldiri_4_YapilsinMi == false && ozelSaldiri_5_YapilsinMi == false &&
						ozelSaldiri_6_YapilsinMi == false)
						{
							StartCoroutine(resetleTrigger("triggerCastToIdle"));
							animatorOyuncu.SetTrigger("triggerCastToIdle");
							animatorOyuncu.ResetTrigger("triggerIdleToCast");
						}
					}
					else
					{
						// With a target, every exit out of combat idle is reset first, so a
						// trigger set earlier cannot pull the player out of it.
						animatorOyuncu.ResetTrigger("triggerCombatidleToRun");
						animatorOyuncu.ResetTrigger("triggerCombatidleToWalk");
						animatorOyuncu.ResetTrigger("triggerCombatidleToIdle");

						if (currentBaseState.nameHash == runState)
						{
							StartCoroutine(resetleTrigger("triggerRunToCombatidle"));
							animatorOyuncu.SetTrigger("triggerRunToCombatidle");
							animatorOyuncu.ResetTrigger("triggerCombatidleToRun");
							animatorOyuncu.ResetTrigger("triggerCombatidleToHit");
						}
						else if (currentBaseState.nameHash == walkState)
						{
							StartCoroutine(resetleTrigger("triggerWalkToCombatidle"));
							animatorOyuncu.SetTrigger("triggerWalkToCombatidle");
							animatorOyuncu.ResetTrigger("triggerCombatidleToWalk");
						}
						else if (currentBaseState.nameHash == idleState)
						{
							StartCoroutine(resetleTrigger("triggerIdleToCombatidle"));
							animatorOyuncu.SetTrigger("triggerIdleToCombatidle");
							animatorOyuncu.ResetTrigger("triggerCombatidleToIdle");
						}
						else if (currentBaseState.nameHash == hitState && hitAnimasyonuOynuyorMu == false)
						{
							StartCoroutine(resetleTrigger("triggerHitToCombatidle"));
							animatorOyuncu.SetTrigger("triggerHitToCombatidle");
							animatorOyuncu.ResetTrigger("triggerCombatidleToHit");
						}
						else if (currentBaseState.nameHash == castState && ozelSaldiri_1_YapilsinMi == false && ozelSaldiri_2_YapilsinMi == false &&
						ozelSaldiri_3_YapilsinMi == false && ozelSaldiri_4_YapilsinMi == false && ozelSaldiri_5_YapilsinMi == false &&
						ozelSaldiri_6_YapilsinMi == false)
						{
							StartCoroutine(resetleTrigger("triggerCastToCombatidle"));
							animatorOyuncu.SetTrigger("triggerCastToCombatidle");
							animatorOyuncu.ResetTrigger("triggerCombatidleToCast");
						}
						else if (currentBaseState.nameHash == jumpState && ilkZiplamaYapilsinMi == false && ikinciZiplamaYapilsinMi == false)
						{
							StartCoroutine(resetleTrigger("triggerJumpToCombatidle"));
							animatorOyuncu.SetTrigger("triggerJumpToCombatidle");
							animatorOyuncu.ResetTrigger("triggerCombatidleToJump");
						}
					}
				}
			}

			// Casts 2 units down from 1.5 units above the pivot. A hit means ground lies no more
			// than 0.5 units below the pivot.
			if (Physics.Raycast((myTransform.position + new Vector3(0, 1.5f, 0)), -Vector3.up, 2f))
			{
				dusuyorMu = false;
			}
			else
			{
				dusuyorMu = true;
			}

			// Only the horizontal part of the controller's velocity counts, so rising or falling
			// alone does not register as movement.
			Vector3 xzVelocity = character.velocity;
			xzVelocity.y = 0;
			speed = xzVelocity.magnitude;
			speedYedek = speed;

			// Sprint is held, not toggled. It stays on only while the key or button is down,
			// hizliKosabilirMi allows it and stamina is above 0; with stamina at 0 the warning is
			// shown instead.
			if (Input.GetKey(KeyCode.LeftShift) || TouchControlsKit.InputManager.GetButton("spellButtonFlameSprint"))
			{
				if (hizliKosabilirMi == true)
				{
					if (oyuncuUI.OyuncuStaminasi > 0f)
					{
						yetenekHizliKossunMu = true;
					}
					else
					{
						if (yetersizStaminaText.enabled == false)
						{
							StartCoroutine(YetersizStamina());
						}
					}
				}
			}
			else
			{
				if (yetenekHizliKossunMu == true)
				{
					yetenekHizliKossunMu = false;
				}
			}

			// When sprinting is locked out, any sprint in progress is cancelled and the lockout
			// ends after tekrarHizliKosabilmekIcinBeklemeSuresi seconds.
			if (hizliKosabilirMi == false)
			{
				yetenekHizliKossunMu = false;
				sayacYetenekHizliKosma += Time.deltaTime;
				if (sayacYetenekHizliKosma > tekrarHizliKosabilmekIcinBeklemeSuresi)
				{
					hizliKosabilirMi = true;
					sayacYetenekHizliKosma = 0f;
				}
			}
		}

		// Fire sword activation. It is refused while dead, in the idle block pose or during a
		// basic attack.
		if (oyuncuUI.olduMu == false && blokIdleDami == false && saldiriYapiliyorMu == false)
		{
			if (Input.GetKeyDown(KeyCode.K) || TouchControlsKit.InputManager.GetButtonDown("spellButtonFireSword"))
			{
				// The click flag is raised before any check, so it is set for 0.5 seconds even
				// when activation fails.
				fireSwordTiklandiMi = true;

				if (silahEnchantiAktifMi == true)
				{
					if (SkillZatenAktifText.enabled == false)
					{
						StartCoroutine(SkillZatenAktif());
					}
				}
				else
				{
					if (fireSwordCdDemi == false)
					{
						// The cost is read from fireSwordManaCostlari at index FireSwordLeveli -
						// 1, so the level must be at least 1 and no greater than the array length.
						if (oyuncuUI.OyuncuManasi >= skillSecmeEkraniKontrol.fireSwordManaCostlari[skillSecmeEkraniKontrol.FireSwordLeveli - 1])
						{
							// Activation also needs ground contact, no running basic attack and no
							// first or second jump in progress.
							if (isGrounded && saldiriYapiliyorMu == false && ilkZiplamaYapiliyorMu == false && ikinciZiplamaYapiliyorMu == false)
							{
								if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("CAST") == false)
								{
									if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("Skill2") == false)
									{
										// Activation is refused while any of the four melee attack
										// states is current, even if the attack flags are already
										// clear.
										if (currentBaseState.nameHash != saldiri_1State && currentBaseState.nameHash != saldiri_2State && currentBaseState.nameHash != saldiri_3State && currentBaseState.nameHash != saldiri_4State)
										{
											efektFireSwordBaslasinMi = true;
											silahEnchantiAktifMi = true;
											// Mana is spent only here, at activation; the active
											// period itself costs nothing.
											oyuncuUI.OyuncuManasi -= skillSecmeEkraniKontrol.fireSwordManaCostlari[skillSecmeEkraniKontrol.FireSwordLeveli - 1];
										}
									}
								}
							}
						}
						else
						{
							if (YetersizManaText.enabled == false)
							{
								StartCoroutine(YetersizMana());
							}
						}
					}
					else
					{
						if (SkillHazirDegilText.enabled == false)
						{
							StartCoroutine(SkillHazirDegil());
						}
					}
				}
			}
		}

		// The overlay is shown full as soon as the enchant begins, so the slot looks unavailable
		// for the whole active time and then drains during the cooldown.
		if (silahEnchantiAktifMi == true)
        {
			if (cdPerdeleri[6].enabled == false)
			{
				cdPerdeleri[6].fillAmount = 1f;
				cdPerdeleri[6].enabled = true;
			}

			sayacSilahEnchantSuresi += Time.deltaTime;

			// The cooldown begins only after the full active time; the effect flag is cleared by
			// the cooldown block below.
			if (sayacSilahEnchantSuresi > maxSilahEnchantSuresi)
			{
				silahEnchantiAktifMi = false;
				sayacSilahEnchantSuresi = 0f;
				fireSwordCdDemi = true;
			}
		}

		// Starts the 0.5-second coroutine that clears fireSwordTiklandiMi.
		if (fireSwordTiklandiMi == true && fireSwordTiklandiMiCrCalisiyorMu == false)
        {
			StartCoroutine(FireSword());
        }

		// Counts the cooldown down. For example, with 5.7 seconds left the label reads "5 " and
		// the overlay fill is 5.7 / 8 = 0.7125. At 0 or below, the label and overlay hide and the
		// counter resets to 8.
		if (fireSwordCdDemi == true)
		{
			efektFireSwordBaslasinMi = false;
			if (cdPerdeleri[6].enabled == false)
			{
				cdPerdeleri[6].enabled = true;
			}
			if (cdler[6].enabled == false)
			{
				cdler[6].enabled = true;
			}
			// The label is drawn before this frame's time is subtracted and is truncated toward
			// zero, so it reads 0 during the last second.
			cdler[6].text = (int)cdFireSword + " ";
			cdFireSword -= Time.deltaTime;
			cdPerdeleri[6].fillAmount = cdFireSword / 8f;
			if (cdFireSword <= 0f)
			{
				cdler[6].enabled = false;
				fireSwordCdDemi = false;
				cdFireSword = 8f;
				cdPerdeleri[6].enabled = false;
			}
		}

		//Zırh Küresi Başlangıcı
		if (oyuncuUI.olduMu == false && blokIdleDami == false && saldiriYapiliyorMu == false)
		{
			// Magic shield activation, checked like the fire sword, except that current melee
			// attack states are not tested.
			if (Input.GetKeyDown(KeyCode.J) || TouchControlsKit.InputManager.GetButtonDown("spellButtonMagicShield"))
			{
				zirhKuresiTiklandiMi = true;

				if (zirhKuresiAktifMi == true)
                {
					if (SkillZatenAktifText.enabled == false)
					{
						StartCoroutine(SkillZatenAktif());
					}
				}
				else
                {
					if (magicShieldCdDemi == false)
					{
						// The cost is read from magicShieldManaCostlari at index MagicShieldLeveli
						// - 1, so the level must be at least 1.
						if (oyuncuUI.OyuncuManasi >= skillSecmeEkraniKontrol.magicShieldManaCostlari[skillSecmeEkraniKontrol.MagicShieldLeveli - 1])
						{
							if (isGrounded && saldiriYapiliyorMu == false && ilkZiplamaYapiliyorMu == false && ikinciZiplamaYapiliyorMu == false)
							{
								if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("CAST") == false)
								{
									if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("Skill2") == false)
									{
										efektZirhKüresiBaslasinMi = true;
										zirhKuresiAktifMi = true;
										oyuncuUI.OyuncuManasi -= skillSecmeEkraniKontrol.magicShieldManaCostlari[skillSecmeEkraniKontrol.MagicShieldLeveli - 1];
									}
								}
							}
						}
						else
						{
							if (YetersizManaText.enabled == false)
							{
								StartCoroutine(YetersizMana());
							}
						}
					}
					else
					{
						if (SkillHazirDegilText.enabled == false)
						{
							StartCoroutine(SkillHazirDegil());
						}
					}
				}
			}
		}

		// The shield stays active for maxZirhKuresiSuresi seconds and then hands over to its
		// 10-second cooldown. The overlay is shown full throughout the active time.
		if (zirhKuresiAktifMi == true)
		{
			if (cdPerdeleri[7].enabled == false)
			{
				cdPerdeleri[7].fillAmount = 1f;
				cdPerdeleri[7].enabled = true;
			}

			sayacZirhKuresiSuresi += Time.deltaTime;

			if (sayacZirhKuresiSuresi > maxZirhKuresiSuresi)
			{
				magicShieldCdDemi = true;
				zirhKuresiAktifMi = false;
				sayacZirhKuresiSuresi = 0f;
			}
		}
		//Zırh Küresi Bitişi

		if (zirhKuresiTiklandiMi == true && zirhKuresiTiklandiMiCrCalisiyorMu == false)
        {
			StartCoroutine(ZirhKuresi());
        }

		// Same countdown as the fire sword, using slot 7 and a fill of cdMagicShield / 10.
		if (magicShieldCdDemi == true)
		{
			efektZirhKüresiBaslasinMi = false;
			if (cdPerdeleri[7].enabled == false)
			{
				cdPerdeleri[7].enabled = true;
			}
			if (cdler[7].enabled == false)
			{
				cdler[7].enabled = true;
			}
			cdler[7].text = (int)cdMagicShield + " ";
			cdMagicShield -= Time.deltaTime;
			cdPerdeleri[7].fillAmount = cdMagicShield / 10f;
			if (cdMagicShield <= 0f)
			{
				cdler[7].enabled = false;
				magicShieldCdDemi = false;
				cdMagicShield = 10f;
				cdPerdeleri[7].enabled = false;
			}
		}

		//Temel Saldırı
		if (oyuncuUI.olduMu == false && blokIdleDami == false)
		{
			// Zeroed after measurement, so footstep sounds and the later speed checks in this
			// frame treat an attacking player as standing still.
			if (saldiriYapiliyorMu)
			{
				speed = 0f;
			}

			// A basic attack needs ground contact, no pending heal or thunder request, and no
			// block input.
			if (Input.GetKeyDown(KeyCode.R) || TouchControlsKit.InputManager.GetButtonDown("btnSaldirTemel"))
			{
				if (isGrounded && ozelSaldiri_1_YapilsinMi == false && ozelSaldiri_2_YapilsinMi == false && bloklasinMi == false)
				{
					if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("CAST") == false)
					{
						if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("Skill2") == false)
						{
							// When no hit is running, the finished-hit flags choose the next one.
							// If none is set, hit 1 starts. If hit n finished less than 0.3
							// seconds ago, hit n+1 starts. After hit 4, the chain wraps back to
							// hit 1.
							if (saldiriYapiliyorMu == false)
							{
								// For example, hit 1 ends at 0.64 seconds and sets
								// ilkSaldiriYapildiMi. A press 0.2 seconds later finds it set and
								// requests hit 2. A press 0.4 seconds later finds it already
								// cleared and restarts at hit 1.
								if (ilkSaldiriYapildiMi == false && ikinciSaldiriYapildiMi == false && ucuncuSaldiriYapildiMi == false)
								{
									if (ilkSaldiriYapiliyorMu == false)
									{
										ilkSaldiriYapilsinMi = true;
										// Clearing hit 4's finished flag and its window timer lets
										// a fresh chain start cleanly after a completed four-hit
										// combo.
										dorduncuSaldiriYapildiMi = false;
										komboKontrol_4 = 0f;
									}
								}
								else if (ilkSaldiriYapildiMi == true && ikinciSaldiriYapildiMi == false)
								{
									if (ikinciSaldiriYapiliyorMu == false)
									{
										ikinciSaldiriYapilsinMi = true;
										ilkSaldiriYapildiMi = false;
										komboKontrol_1 = 0f;
									}
								}
								else if (ikinciSaldiriYapildiMi == true && ucuncuSaldiriYapildiMi == false)
								{
									if (ucuncuSaldiriYapiliyorMu == false)
									{
										ucuncuSaldiriYapilsinMi = true;
										ikinciSaldiriYapildiMi = false;
										komboKontrol_2 = 0f;
									}
								}
								else if (ucuncuSaldiriYapildiMi == true && dorduncuSaldiriYapildiMi == false && dorduncuSaldiriYapiliyorMu == false)
								{
									dorduncuSaldiriYapilsinMi = true;
									ucuncuSaldiriYapildiMi = false;
									komboKontrol_3 = 0f;
								}
							}
							else if (ikinciSaldiriYapilabilirMi == true && ozelSaldiri_1_YapilsinMi == false && ozelSaldiri_2_YapilsinMi == false)
							{
								// A press while a hit is still running chains only if the next hit
								// is allowed (after 0.2 seconds) and its kombo flag is open (from
								// 0.54 to 0.64 seconds). The running hit's flags are then cleared
								// and it is marked finished on the spot.
								if (ikinciSaldiriYapiliyorMu == false && kombo_2BaslayabilirMi == true)
								{
									// komboGerceklesiyorMu stops the 80%-normalized-time exit from
									// sending the finishing hit to idle or run while the next hit
									// is taking over.
									komboGerceklesiyorMu = true;
									kombo_2BaslayabilirMi = false;
									komboGecisiVarMi = true;
									ikinciSaldiriYapilsinMi = true;
									ikinciSaldiriYapilabilirMi = false;
									ilkSaldiriYapilsinMi = false;
									ilkSaldiriYapiliyorMu = false;
									ilkSaldiriYapildiMi = true;
								}
							}
							else if (ucuncuSaldiriYapilabilirMi == true && ozelSaldiri_1_YapilsinMi == false && ozelSaldiri_2_YapilsinMi == false)
							{
								if (ucuncuSaldiriYapiliyorMu == false && kombo_3BaslayabilirMi == true)
								{
									komboGerceklesiyorMu = true;
									kombo_3BaslayabilirMi = false;
									komboGecisiVarMi = true;
									ucuncuSaldiriYapilsinMi = true;
									ucuncuSaldiriYapilabilirMi = false;
									ikinciSaldiriYapilsinMi = false;
									ikinciSaldiriYapiliyorMu = false;
									ikinciSaldiriYapildiMi = true;
								}
							}
							else if (dorduncuSaldiriYapilabilirMi == true && ozelSaldiri_1_YapilsinMi == false && ozelSaldiri_2_YapilsinMi == false)
							{
								if (dorduncuSaldiriYapiliyorMu == false && kombo_4BaslayabilirMi == true)
								{
									komboGerceklesiyorMu = true;
									kombo_4BaslayabilirMi = false;
									komboGecisiVarMi = true;
									dorduncuSaldiriYapilsinMi = true;
									dorduncuSaldiriYapilabilirMi = false;
									ucuncuSaldiriYapilsinMi = false;
									ucuncuSaldiriYapiliyorMu = false;
									ucuncuSaldiriYapildiMi = true;
								}
							}
							else if (ilkSaldiriYapilabilirMi == true && ozelSaldiri_1_YapilsinMi == false && ozelSaldiri_2_YapilsinMi == false && ilkSaldiriYapiliyorMu == false && kombo_1BaslayabilirMi == true)
							{
								// A press during hit 4 chains back into hit 1, closing the loop of
								// four hits.
								if (ilkSaldiriYapiliyorMu == false)
								{
									komboGerceklesiyorMu = true;
									kombo_1BaslayabilirMi = false;
									komboGecisiVarMi = true;
									ilkSaldiriYapilsinMi = true;
									ilkSaldiriYapilabilirMi = false;
									dorduncuSaldiriYapilsinMi = false;
									dorduncuSaldiriYapiliyorMu = false;
									dorduncuSaldiriYapildiMi = true;
								}
							}
						}
					}
				}
			}
			
			// Once the current base-layer state is at least 80% through and no chained hit is
			// starting, a finished attack state is sent to idle, combat idle, walk or run. This
			// happens unless the next hit has already been allowed.
			if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.8f && komboGerceklesiyorMu == false)
			{
				if (currentBaseState.nameHash == saldiri_1State)
				{
					if (ikinciSaldiriYapilabilirMi == false)
					{
						if (suAnkiDusman == null)
						{
							// Exits use last frame's measured speed: 0 goes to idle (or combat
							// idle with a target), above 5 goes to run, and anything else,
							// including exactly 5, goes to walk.
							if (speedYedek == 0f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_1ToIdle"));
								animatorOyuncu.SetTrigger("triggerSaldiri_1ToIdle");
								animatorOyuncu.ResetTrigger("triggerIdleToSaldiri_1");
							}
							else if (speedYedek > 5f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_1ToRun"));
								animatorOyuncu.SetTrigger("triggerSaldiri_1ToRun");
								animatorOyuncu.ResetTrigger("triggerRunToSaldiri_1");
							}
							else
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_1ToWalk"));
								animatorOyuncu.SetTrigger("triggerSaldiri_1ToWalk");
								animatorOyuncu.ResetTrigger("triggerWalkToSaldiri_1");
							}
						}
						else
						{
							if (speedYedek == 0f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_1ToCombatidle"));
								animatorOyuncu.SetTrigger("triggerSaldiri_1ToCombatidle");
								animatorOyuncu.ResetTrigger("triggerCombatidleToSaldiri_1");
							}
							else if (speedYedek > 5f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_1ToRun"));
								animatorOyuncu.SetTrigger("triggerSaldiri_1ToRun");
								animatorOyuncu.ResetTrigger("triggerRunToSaldiri_1");
							}
							else
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_1ToWalk"));
								animatorOyuncu.SetTrigger("triggerSaldiri_1ToWalk");
								animatorOyuncu.ResetTrigger("triggerWalkToSaldiri_1");
							}
						}
					}
				}
				else if (currentBaseState.nameHash == saldiri_2State)
				{
					if (ucuncuSaldiriYapilabilirMi == false)
					{
						if (suAnkiDusman == null)
						{
							if (speedYedek == 0f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_2ToIdle"));
								animatorOyuncu.SetTrigger("triggerSaldiri_2ToIdle");
								animatorOyuncu.ResetTrigger("triggerIdleToSaldiri_2");
							}
							else if (speedYedek > 5f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_2ToRun"));
								animatorOyuncu.SetTrigger("triggerSaldiri_2ToRun");
								animatorOyuncu.ResetTrigger("triggerRunToSaldiri_2");
							}
							else
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_2ToWalk"));
								animatorOyuncu.SetTrigger("triggerSaldiri_2ToWalk");
								animatorOyuncu.ResetTrigger("triggerWalkToSaldiri_2");
							}
						}
						else
						{
							if (speedYedek == 0f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_2ToCombatidle"));
								animatorOyuncu.SetTrigger("triggerSaldiri_2ToCombatidle");
								animatorOyuncu.ResetTrigger("triggerCombatidleToSaldiri_2");
							}
							else if (speedYedek > 5f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_2ToRun"));
								animatorOyuncu.SetTrigger("triggerSaldiri_2ToRun");
								animatorOyuncu.ResetTrigger("triggerRunToSaldiri_2");
							}
							else
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_2ToWalk"));
								animatorOyuncu.SetTrigger("triggerSaldiri_2ToWalk");
								animatorOyuncu.ResetTrigger("triggerWalkToSaldiri_2");
							}
						}
					}
				}
				else if (currentBaseState.nameHash == saldiri_3State)
				{
					if (dorduncuSaldiriYapilabilirMi == false)
					{
						if (suAnkiDusman == null)
						{
							if (speedYedek == 0f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_3ToIdle"));
								animatorOyuncu.SetTrigger("triggerSaldiri_3ToIdle");
								animatorOyuncu.ResetTrigger("triggerIdleToSaldiri_3");
							}
							else if (speedYedek > 5f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_3ToRun"));
								animatorOyuncu.SetTrigger("triggerSaldiri_3ToRun");
								animatorOyuncu.ResetTrigger("triggerRunToSaldiri_3");
							}
							else
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_3ToWalk"));
								animatorOyuncu.SetTrigger("triggerSaldiri_3ToWalk");
								animatorOyuncu.ResetTrigger("triggerWalkToSaldiri_3");
							}
						}
						else
						{
							if (speedYedek == 0f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_3ToCombatidle"));
								animatorOyuncu.SetTrigger("triggerSaldiri_3ToCombatidle");
								animatorOyuncu.ResetTrigger("triggerCombatidleToSaldiri_3");
							}
							else if (speedYedek > 5f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_3ToRun"));
								animatorOyuncu.SetTrigger("triggerSaldiri_3ToRun");
								animatorOyuncu.ResetTrigger("triggerRunToSaldiri_3");
							}
							else
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_3ToWalk"));
								animatorOyuncu.SetTrigger("triggerSaldiri_3ToWalk");
								animatorOyuncu.ResetTrigger("triggerWalkToSaldiri_3");
							}
						}
					}
				}
				else if (currentBaseState.nameHash == saldiri_4State)
				{
					if (ilkSaldiriYapilabilirMi == false)
					{
						if (suAnkiDusman == null)
						{
							if (speedYedek == 0f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_4ToIdle"));
								animatorOyuncu.SetTrigger("triggerSaldiri_4ToIdle");
								animatorOyuncu.ResetTrigger("triggerIdleToSaldiri_4");
							}
							else if (speedYedek > 5f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_4ToRun"));
								animatorOyuncu.SetTrigger("triggerSaldiri_4ToRun");
								animatorOyuncu.ResetTrigger("triggerRunToSaldiri_4");
							}
							else
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_4ToWalk"));
								animatorOyuncu.SetTrigger("triggerSaldiri_4ToWalk");
								animatorOyuncu.ResetTrigger("triggerWalkToSaldiri_4");
							}
						}
						else
						{
							if (speedYedek == 0f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_4ToCombatidle"));
								animatorOyuncu.SetTrigger("triggerSaldiri_4ToCombatidle");
								animatorOyuncu.ResetTrigger("triggerCombatidleToSaldiri_4");
							}
							else if (speedYedek > 5f)
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_4ToRun"));
								animatorOyuncu.SetTrigger("triggerSaldiri_4ToRun");
								animatorOyuncu.ResetTrigger("triggerRunToSaldiri_4");
							}
							else
							{
								StartCoroutine(resetleTrigger("triggerSaldiri_4ToWalk"));
								animatorOyuncu.SetTrigger("triggerSaldiri_4ToWalk");
								animatorOyuncu.ResetTrigger("triggerWalkToSaldiri_4");
							}
						}
					}
				}
			}

			// Hit 1 runs only when hit 4 is not also requested and no heal or thunder request is
			// pending, so the four hit blocks are mutually exclusive.
			if (ilkSaldiriYapilsinMi == true && dorduncuSaldiriYapilsinMi == false && ozelSaldiri_1_YapilsinMi == false && ozelSaldiri_2_YapilsinMi == false)
			{
				if (suAnkiDusman != null)
				{
					// LookAt aims the whole transform at the target. The Euler x and z are then
					// zeroed, so only the yaw is kept and the player stays upright even when the
					// target is higher or lower.
					myTransform.LookAt(suAnkiDusman.transform);
					YardimciVektor = myTransform.rotation.eulerAngles;
					YardimciVektor.x = 0f;
					YardimciVektor.z = 0f;
					myTransform.rotation = Quaternion.Euler(YardimciVektor);
				}
				if (ilkSaldiriYapiliyorMu == false)
				{
					ilkSaldiriYapiliyorMu = true;
				}
				// Clears hit 4's timer so that a hit 1 chained out of hit 4 does not leave a stale
				// count behind.
				if (sayacSaldirma_4 != 0f)
				{
					sayacSaldirma_4 = 0f;
				}
				animatorOyuncu.speed = 1f;
				// Enters SALDIRI_1 from whichever state is current. From walk, the trigger waits
				// until no base-layer transition is running.
				if (currentBaseState.nameHash != saldiri_1State)
				{
					if (currentBaseState.nameHash == combatidleState)
					{
						StartCoroutine(resetleTrigger("triggerCombatidleToSaldiri_1"));
						animatorOyuncu.SetTrigger("triggerCombatidleToSaldiri_1");
						animatorOyuncu.ResetTrigger("triggerSaldiri_1ToCombatidle");
					}
					else if (currentBaseState.nameHash == idleState)
					{
						StartCoroutine(resetleTrigger("triggerIdleToSaldiri_1"));
						animatorOyuncu.SetTrigger("triggerIdleToSaldiri_1");
						animatorOyuncu.ResetTrigger("triggerSaldiri_1ToIdle");
					}
					else if (currentBaseState.nameHash == runState)
					{
						StartCoroutine(resetleTrigger("triggerRunToSaldiri_1"));
						animatorOyuncu.SetTrigger("triggerRunToSaldiri_1");
						animatorOyuncu.ResetTrigger("triggerSaldiri_1ToRun");
					}
					else if (currentBaseState.nameHash == walkState && animatorOyuncu.IsInTransition(0) == false)
					{
						StartCoroutine(resetleTrigger("triggerWalkToSaldiri_1"));
						animatorOyuncu.SetTrigger("triggerWalkToSaldiri_1");
						animatorOyuncu.ResetTrigger("triggerSaldiri_1ToWalk");
					}
					else if (currentBaseState.nameHash == saldiri_4State)
					{
						StartCoroutine(resetleTrigger("triggerSaldiri_4ToSaldiri_1"));
						animatorOyuncu.SetTrigger("triggerSaldiri_4ToSaldiri_1");
					}
					else if (currentBaseState.nameHash == hitState)
					{
						StartCoroutine(resetleTrigger("triggerHitToSaldiri_1"));
						animatorOyuncu.SetTrigger("triggerHitToSaldiri_1");
						animatorOyuncu.ResetTrigger("triggerCombatidleToHit");
					}
				}
				// Set on each frame the request holds; this is what blocks spells, jumping and
				// arrows during the hit.
				saldiriYapiliyorMu = true;

				// Hit timeline. After 0.2 seconds the next hit is allowed, after 0.54 seconds a
				// press can chain, and at 0.64 seconds the hit ends. At 60 frames per second these
				// points fall at roughly frames 13, 33 and 39.
				sayacSaldirma_1 += Time.deltaTime;
				if (sayacSaldirma_1 > 0.64f)
				{
					// Ending the hit releases saldiriYapiliyorMu, marks hit 1 finished for its
					// 0.3-second window, and closes the chance to chain from inside it.
					animatorOyuncu.ResetTrigger("triggerIdleToSaldiri_1");
					komboGecisiVarMi = false;
					komboGerceklesiyorMu = false;
					kombo_2BaslayabilirMi = false;
					ilkSaldiriYapiliyorMu = false;
					saldiriYapiliyorMu = false;
					ilkSaldiriYapilsinMi = false;
					ilkSaldiriYapildiMi = true;
					ikinciSaldiriYapilabilirMi = false;
					sayacSaldirma_1 = 0f;
				}
				else if (sayacSaldirma_1 > 0.54f)
				{
					kombo_2BaslayabilirMi = true;
				}
				else if (sayacSaldirma_1 > 0.2f)
				{
					ikinciSaldiriYapilabilirMi = true;
				}
			}
			else if (ikinciSaldiriYapilsinMi == true && ilkSaldiriYapilsinMi == false && ozelSaldiri_1_YapilsinMi == false && ozelSaldiri_2_YapilsinMi == false)
			{
				// Hit 2 follows the same 0.2, 0.54 and 0.64 second timeline as hit 1, opens hit 3,
				// and clears hit 1's timer so a chained hit starts from zero.
				if (suAnkiDusman != null)
				{
					myTransform.LookAt(suAnkiDusman.transform);
					YardimciVektor = myTransform.rotation.eulerAngles;
					YardimciVektor.x = 0f;
					YardimciVektor.z = 0f;
					myTransform.rotation = Quaternion.Euler(YardimciVektor);
				}
				if (ikinciSaldiriYapiliyorMu == false)
				{
					ikinciSaldiriYapiliyorMu = true;
				}
				if (sayacSaldirma_1 != 0f)
				{
					sayacSaldirma_1 = 0f;
				}
				animatorOyuncu.speed = 1f;
				if (currentBaseState.nameHash != saldiri_2State)
				{
					if (currentBaseState.nameHash == combatidleState)
					{
						StartCoroutine(resetleTrigger("triggerCombatidleToSaldiri_2"));
						animatorOyuncu.SetTrigger("triggerCombatidleToSaldiri_2");
						animatorOyuncu.ResetTrigger("triggerSaldiri_2ToCombatidle");
					}
					else if (currentBaseState.nameHash == idleState)
					{
						StartCoroutine(resetleTrigger("triggerIdleToSaldiri_2"));
						animatorOyuncu.SetTrigger("triggerIdleToSaldiri_2");
						animatorOyuncu.ResetTrigger("triggerSaldiri_2ToIdle");
					}
					else if (currentBaseState.nameHash == runState)
					{
						StartCoroutine(resetleTrigger("triggerRunToSaldiri_2"));
						animatorOyuncu.SetTrigger("triggerRunToSaldiri_2");
						animatorOyuncu.ResetTrigger("triggerSaldiri_2ToRun");
					}
					else if (currentBaseState.nameHash == walkState && animatorOyuncu.IsInTransition(0) == false)
					{
						StartCoroutine(resetleTrigger("triggerWalkToSaldiri_2"));
						animatorOyuncu.SetTrigger("triggerWalkToSaldiri_2");
						animatorOyuncu.ResetTrigger("triggerSaldiri_2ToWalk");
					}
					else if (currentBaseState.nameHash == saldiri_1State)
					{
						StartCoroutine(resetleTrigger("triggerSaldiri_1ToSaldiri_2"));
						animatorOyuncu.SetTrigger("triggerSaldiri_1ToSaldiri_2");
					}
					else if (currentBaseState.nameHash == hitState)
					{
						StartCoroutine(resetleTrigger("triggerHitToSaldiri_2"));
						animatorOyuncu.SetTrigger("triggerHitToSaldiri_2");
						animatorOyuncu.ResetTrigger("triggerCombatidleToHit");
					}
				}
				saldiriYapiliyorMu = true;

				sayacSaldirma_2 += Time.deltaTime;
				if (sayacSaldirma_2 > 0.64f)
				{
					animatorOyuncu.ResetTrigger("triggerIdleToSaldiri_2");
					komboGecisiVarMi = false;
					komboGerceklesiyorMu = false;
					kombo_3BaslayabilirMi = false;
					ikinciSaldiriYapiliyorMu = false;
					saldiriYapiliyorMu = false;
					ikinciSaldiriYapilsinMi = false;
					ikinciSaldiriYapildiMi = true;
					ucuncuSaldiriYapilabilirMi = false;
					sayacSaldirma_2 = 0f;
				}
				else if (sayacSaldirma_2 > 0.54f)
				{
					kombo_3BaslayabilirMi = true;
				}
				else if (sayacSaldirma_2 > 0.2f)
				{
					ucuncuSaldiriYapilabilirMi = true;
				}
			}
			else if (ucuncuSaldiriYapilsinMi == true && ikinciSaldiriYapilsinMi == false && ozelSaldiri_1_YapilsinMi == false && ozelSaldiri_2_YapilsinMi == false)
			{
				// Hit 3 uses the same timeline, opens hit 4, and clears hit 2's timer.
				if (suAnkiDusman != null)
				{
					myTransform.LookAt(suAnkiDusman.transform);
					YardimciVektor = myTransform.rotation.eulerAngles;
					YardimciVektor.x = 0f;
					YardimciVektor.z = 0f;
					myTransform.rotation = Quaternion.Euler(YardimciVektor);
				}
				if (ucuncuSaldiriYapiliyorMu == false)
				{
					ucuncuSaldiriYapiliyorMu = true;
				}
				if (sayacSaldirma_2 != 0f)
				{
					sayacSaldirma_2 = 0f;
				}
				animatorOyuncu.speed = 1f;
				if (currentBaseState.nameHash != saldiri_3State)
				{
					if (currentBaseState.nameHash == combatidleState)
					{
						StartCoroutine(resetleTrigger("triggerCombatidleToSaldiri_3"));
						animatorOyuncu.SetTrigger("triggerCombatidleToSaldiri_3");
						animatorOyuncu.ResetTrigger("triggerSaldiri_3ToCombatidle");
					}
					else if (currentBaseState.nameHash == idleState)
					{
						StartCoroutine(resetleTrigger("triggerIdleToSaldiri_3"));
						animatorOyuncu.SetTrigger("triggerIdleToSaldiri_3");
						animatorOyuncu.ResetTrigger("triggerSaldiri_3ToIdle");
					}
					else if (currentBaseState.nameHash == runState)
					{
						StartCoroutine(resetleTrigger("triggerRunToSaldiri_3"));
						animatorOyuncu.SetTrigger("triggerRunToSaldiri_3");
						animatorOyuncu.ResetTrigger("triggerSaldiri_3ToRun");
					}
					else if (currentBaseState.nameHash == walkState && animatorOyuncu.IsInTransition(0) == false)
					{
						StartCoroutine(resetleTrigger("triggerWalkToSaldiri_3"));
						animatorOyuncu.SetTrigger("triggerWalkToSaldiri_3");
						animatorOyuncu.ResetTrigger("triggerSaldiri_3ToWalk");
					}
					else if (currentBaseState.nameHash == saldiri_2State)
					{
						StartCoroutine(resetleTrigger("triggerSaldiri_2ToSaldiri_3"));
						animatorOyuncu.SetTrigger("triggerSaldiri_2ToSaldiri_3");
					}
					else if (currentBaseState.nameHash == hitState)
					{
						StartCoroutine(resetleTrigger("triggerHitToSaldiri_3"));
						animatorOyuncu.SetTrigger("triggerHitToSaldiri_3");
						animatorOyuncu.ResetTrigger("triggerCombatidleToHit");
					}
				}
				saldiriYapiliyorMu = true;

				sayacSaldirma_3 += Time.deltaTime;
				if (sayacSaldirma_3 > 0.64f)
				{
					animatorOyuncu.ResetTrigger("triggerIdleToSaldiri_3");
					komboGecisiVarMi = false;
					komboGerceklesiyorMu = false;
					kombo_4BaslayabilirMi = false;
					ucuncuSaldiriYapiliyorMu = false;
					saldiriYapiliyorMu = false;
					dorduncuSaldiriYapilabilirMi = false;
					ucuncuSaldiriYapilsinMi = false;
					ucuncuSaldiriYapildiMi = true;
					sayacSaldirma_3 = 0f;
				}
				else if (sayacSaldirma_3 > 0.54f)
				{
					kombo_4BaslayabilirMi = true;
				}
				else if (sayacSaldirma_3 > 0.2f)
				{
					dorduncuSaldiriYapilabilirMi = true;
				}
			}
			else if (dorduncuSaldiriYapilsinMi == true && ucuncuSaldiriYapilsinMi == false && ozelSaldiri_1_YapilsinMi == false && ozelSaldiri_2_YapilsinMi == false)
			{
				// Hit 4 uses the same timeline and opens hit 1 again, so continuous presses cycle
				// through all four hits.
				if (suAnkiDusman != null)
				{
					myTransform.LookAt(suAnkiDusman.transform);
					YardimciVektor = myTransform.rotation.eulerAngles;
					YardimciVektor.x = 0f;
					YardimciVektor.z = 0f;
					myTransform.rotation = Quaternion.Euler(YardimciVektor);
				}
				if (dorduncuSaldiriYapiliyorMu == false)
				{
					dorduncuSaldiriYapiliyorMu = true;
				}
				if (sayacSaldirma_3 != 0f)
				{
					sayacSaldirma_3 = 0f;
				}
				animatorOyuncu.speed = 1f;
				if (currentBaseState.nameHash != saldiri_4State)
				{
					if (currentBaseState.nameHash == combatidleState)
					{
						StartCoroutine(resetleTrigger("triggerCombatidleToSaldiri_4"));
						animatorOyuncu.SetTrigger("triggerCombatidleToSaldiri_4");
						animatorOyuncu.ResetTrigger("triggerSaldiri_4ToCombatidle");
					}
					else if (currentBaseState.nameHash == idleState)
					{
						StartCoroutine(resetleTrigger("triggerIdleToSaldiri_4"));
						animatorOyuncu.SetTrigger("triggerIdleToSaldiri_4");
						animatorOyuncu.ResetTrigger("triggerSaldiri_4ToIdle");
					}
					else if (currentBaseState.nameHash == runState)
					{
						StartCoroutine(resetleTrigger("triggerRunToSaldiri_4"));
						animatorOyuncu.SetTrigger("triggerRunToSaldiri_4");
						animatorOyuncu.ResetTrigger("triggerSaldiri_4ToRun");
					}
					else if (currentBaseState.nameHash == walkState && animatorOyuncu.IsInTransition(0) == false)
					{
						StartCoroutine(resetleTrigger("triggerWalkToSaldiri_4"));
						animatorOyuncu.SetTrigger("triggerWalkToSaldiri_4");
						animatorOyuncu.ResetTrigger("triggerSaldiri_4ToWalk");
					}
					else if (currentBaseState.nameHash == saldiri_3State)
					{
						StartCoroutine(resetleTrigger("triggerSaldiri_3ToSaldiri_4"));
						animatorOyuncu.SetTrigger("triggerSaldiri_3ToSaldiri_4");
					}
					else if (currentBaseState.nameHash == hitState)
					{
						StartCoroutine(resetleTrigger("triggerHitToSaldiri_4"));
						animatorOyuncu.SetTrigger("triggerHitToSaldiri_4");
						animatorOyuncu.ResetTrigger("triggerCombatidleToHit");
					}
				}
				saldiriYapiliyorMu = true;

				sayacSaldirma_4 += Time.deltaTime;
				if (sayacSaldirma_4 > 0.64f)
				{
					animatorOyuncu.ResetTrigger("triggerIdleToSaldiri_4");
					komboGecisiVarMi = false;
					komboGerceklesiyorMu = false;
					kombo_1BaslayabilirMi = false;
					dorduncuSaldiriYapiliyorMu = false;
					saldiriYapiliyorMu = false;
					ilkSaldiriYapilabilirMi = false;
					dorduncuSaldiriYapilsinMi = false;
					dorduncuSaldiriYapildiMi = true;
					sayacSaldirma_4 = 0f;
				}
				else if (sayacSaldirma_4 > 0.54f)
				{
					kombo_1BaslayabilirMi = true;
				}
				else if (sayacSaldirma_4 > 0.2f)
				{
					ilkSaldiriYapilabilirMi = true;
				}
			}

			// Only one finished-hit window is timed at once: the first set flag in order 1 to 4
			// runs its 0.3 seconds and the other counters are zeroed. When the window expires, the
			// next press starts again from hit 1.
			if (ilkSaldiriYapildiMi == true)
			{
				komboKontrol_2 = 0f;
				komboKontrol_3 = 0f;
				komboKontrol_4 = 0f;
				komboKontrol_1 += Time.deltaTime;
				if (komboKontrol_1 > 0.3f)
				{
					ilkSaldiriYapildiMi = false;
					komboKontrol_1 = 0f;
				}
			}
			else if (ikinciSaldiriYapildiMi == true)
			{
				komboKontrol_1 = 0f;
				komboKontrol_3 = 0f;
				komboKontrol_4 = 0f;
				komboKontrol_2 += Time.deltaTime;
				if (komboKontrol_2 > 0.3f)
				{
					ikinciSaldiriYapildiMi = false;
					komboKontrol_2 = 0f;
				}
			}
			else if (ucuncuSaldiriYapildiMi == true)
			{
				komboKontrol_1 = 0f;
				komboKontrol_2 = 0f;
				komboKontrol_4 = 0f;
				komboKontrol_3 += Time.deltaTime;
				if (komboKontrol_3 > 0.3f)
				{
					ucuncuSaldiriYapildiMi = false;
					komboKontrol_3 = 0f;
				}
			}
			else if (dorduncuSaldiriYapildiMi == true)
			{
				komboKontrol_1 = 0f;
				komboKontrol_2 = 0f;
				komboKontrol_3 = 0f;
				komboKontrol_4 += Time.deltaTime;
				if (komboKontrol_4 > 0.3f)
				{
					dorduncuSaldiriYapildiMi = false;
					komboKontrol_4 = 0f;
				}
			}
		}

		// Heal activation, allowed only while alive, out of the idle block pose and not in a basic
		// attack.
		if (oyuncuUI.olduMu == false && blokIdleDami == false && saldiriYapiliyorMu == false)
		{
			if (Input.GetKeyDown(KeyCode.T) || TouchControlsKit.InputManager.GetButtonDown("spellButtonHealing"))
			{
				// No spell in this section starts while the skill selection screen is open.
				if (skillSecmeEkraniKontrol.skillSecmeEkraniAcikMi == false)
				{
					if (healCdDemi == false)
					{
						if (oyuncuUI.OyuncuManasi >= skillSecmeEkraniKontrol.healManaCostlari[skillSecmeEkraniKontrol.HealingLeveli - 1])
						{
							// Heal is refused while a previous heal is still marked running, and
							// while airborne or in a jump.
							if (isGrounded && ilkZiplamaYapiliyorMu == false && ikinciZiplamaYapiliyorMu == false && ozelSaldiri_1_YapiliyorMu == false)
							{
								if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("CAST") == false)
								{
									if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("Skill2") == false)
									{
										if (currentBaseState.nameHash != saldiri_1State && currentBaseState.nameHash != saldiri_2State && currentBaseState.nameHash != saldiri_3State && currentBaseState.nameHash != saldiri_4State)
										{
											// YapilsinMi drives the cast below and is cleared
											// after 0.7 seconds. YapiliyorMu remains set and
											// blocks a new heal and arrow shots.
											ozelSaldiri_1_YapilsinMi = true;
											ozelSaldiri_1_YapiliyorMu = true;
										}
									}
								}
							}
						}
						else
						{
							if (YetersizManaText.enabled == false)
							{
								StartCoroutine(YetersizMana());
							}
						}
					}
					else
					{
						if (SkillHazirDegilText.enabled == false)
						{
							StartCoroutine(SkillHazirDegil());
						}
					}
				}
			}

			// While the heal request is pending, the animator runs at 2.4 times speed and the
			// current state is sent to CAST. The effect flag rises after 0.6 seconds and the
			// request ends after 0.7 seconds.
			if (ozelSaldiri_1_YapilsinMi == true)
            {
				animatorOyuncu.speed = 2.4f;
				if (currentBaseState.nameHash == combatidleState)
                {
					StartCoroutine(resetleTrigger("triggerCombatidleToCast"));
					animatorOyuncu.SetTrigger("triggerCombatidleToCast");
					animatorOyuncu.ResetTrigger("triggerCastToCombatidle");
				}
				else if (currentBaseState.nameHash == idleState)
				{
					StartCoroutine(resetleTrigger("triggerIdleToCast"));
					animatorOyuncu.SetTrigger("triggerIdleToCast");
					animatorOyuncu.ResetTrigger("triggerCastToIdle");
				}
				else if (currentBaseState.nameHash == runState)
				{
					StartCoroutine(resetleTrigger("triggerRunToCast"));
					animatorOyuncu.SetTrigger("triggerRunToCast");
					animatorOyuncu.ResetTrigger("triggerCastToRun");
				}
				else if (currentBaseState.nameHash == walkState)
				{
					StartCoroutine(resetleTrigger("triggerWalkToCast"));
					animatorOyuncu.SetTrigger("triggerWalkToCast");
					animatorOyuncu.ResetTrigger("triggerCastToWalk");
				}
				else if (currentBaseState.nameHash == hitState)
				{
					StartCoroutine(resetleTrigger("triggerHitToCast"));
					animatorOyuncu.SetTrigger("triggerHitToCast");
				}

				// The effect coroutine starts only if none is waiting and SkillBuyuEfektiKontrol
				// has not already created this effect.
				if (ozelSaldiri_1_CoroutineCalisiyorMu == false && skillBuyuEfektiKontrol.efektOzelSaldiri_1_OlustuMu == false)
				{
					StartCoroutine(OzelSaldiri_1_EfektBaslasin(0.6f));
				}
				if (ozelSaldiri_1_CoroutineCalisiyorMu_2 == false)
				{
					StartCoroutine(OzelSaldiri_1_TekrarEtmesiniEngelle(0.7f));
				}
			}
		}

		// Counts the heal cooldown down from 5 seconds on slot 0. For example, at 2.5 seconds left
		// the fill is 0.5 and the label reads "2 ".
		if (healCdDemi == true)
		{
			ozelSaldiri_1_EfektBaslasinMi = false;
			if (cdPerdeleri[0].enabled == false)
			{
				cdPerdeleri[0].enabled = true;
			}
			if (cdler[0].enabled == false)
			{
				cdler[0].enabled = true;
			}
			cdler[0].text = (int)cdHeal + " ";
			cdHeal -= Time.deltaTime;
			cdPerdeleri[0].fillAmount = cdHeal / 5f;
			if (cdHeal <= 0f)
			{
				cdler[0].enabled = false;
				healCdDemi = false;
				cdHeal = 5;
				cdPerdeleri[0].enabled = false;
			}
		}

		//Thunder
		if (oyuncuUI.olduMu == false && blokIdleDami == false && saldiriYapiliyorMu == false)
		{
			// Thunder activation. A press while thunder is still running shows the already-active
			// warning instead of a cast.
			if (Input.GetKeyDown(KeyCode.Z) || TouchControlsKit.InputManager.GetButtonDown("spellButtonThunderStorm"))
			{
				if (skillSecmeEkraniKontrol.skillSecmeEkraniAcikMi == false)
				{
					if (ozelSaldiri_2_YapiliyorMu == false)
					{
						if (yildirimCdDemi == false)
						{
							if (oyuncuUI.OyuncuManasi >= skillSecmeEkraniKontrol.thunderStormManaCostlari[skillSecmeEkraniKontrol.ThunderStormLeveli - 1])
							{
								if (isGrounded && ilkZiplamaYapiliyorMu == false && ikinciZiplamaYapiliyorMu == false)
								{
									// The state check here uses the name "cast3", while the other
									// spells check "CAST" or "CastSpell".
									if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("cast3") == false)
									{
										if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("Skill2") == false)
										{
											if (currentBaseState.nameHash != saldiri_1State && currentBaseState.nameHash != saldiri_2State && currentBaseState.nameHash != saldiri_3State && currentBaseState.nameHash != saldiri_4State)
											{
												ozelSaldiri_2_YapilsinMi = true;
												ozelSaldiri_2_YapiliyorMu = true;
											}
										}
									}
								}
							}
							else
							{
								if (YetersizManaText.enabled == false)
								{
									StartCoroutine(YetersizMana());
								}
							}
						}
						else
						{
							if (SkillHazirDegilText.enabled == false)
							{
								StartCoroutine(SkillHazirDegil());
							}
						}
					}
					else
					{
						if (SkillZatenAktifText.enabled == false)
						{
							StartCoroutine(SkillZatenAktif());
						}
					}
				}
			}

			// Thunder uses its own timer instead of coroutines. After 0.5 seconds it raises the
			// first effect flag, unless that effect already exists, and after 1 second the request
			// ends.
			if (ozelSaldiri_2_YapilsinMi == true)
			{
				animatorOyuncu.speed = 2f;

				if (currentBaseState.nameHash == combatidleState)
				{
					StartCoroutine(resetleTrigger("triggerCombatidleToCast"));
					animatorOyuncu.SetTrigger("triggerCombatidleToCast");
					animatorOyuncu.ResetTrigger("triggerCastToCombatidle");
				}
				else if (currentBaseState.nameHash == idleState)
				{
					StartCoroutine(resetleTrigger("triggerIdleToCast"));
					animatorOyuncu.SetTrigger("triggerIdleToCast");
					animatorOyuncu.ResetTrigger("triggerCastToIdle");
				}
				else if (currentBaseState.nameHash == runState)
				{
					StartCoroutine(resetleTrigger("triggerRunToCast"));
					animatorOyuncu.SetTrigger("triggerRunToCast");
					animatorOyuncu.ResetTrigger("triggerCastToRun");
				}
				else if (currentBaseState.nameHash == walkState)
				{
					StartCoroutine(resetleTrigger("triggerWalkToCast"));
					animatorOyuncu.SetTrigger("triggerWalkToCast");
					animatorOyuncu.ResetTrigger("triggerCastToWalk");
				}
				else if (currentBaseState.nameHash == hitState)
				{
					StartCoroutine(resetleTrigger("triggerHitToCast"));
					animatorOyuncu.SetTrigger("triggerHitToCast");
				}

				// For example, at 0.6 seconds the first effect flag is raised; at 1.02 seconds the
				// request is cleared and the timer returns to 0, while ozelSaldiri_2_YapiliyorMu
				// keeps running.
				sayacOzelSaldiri_2 += Time.deltaTime;
				if (sayacOzelSaldiri_2 > 1f)
				{
					ozelSaldiri_2_YapilsinMi = false;
					sayacOzelSaldiri_2 = 0f;
				}
				else if (sayacOzelSaldiri_2 > 0.5f && skillBuyuEfektiKontrol.efektOzelSaldiri_2_1_OlustuMu == false)
				{
					ozelSaldiri_2_1_EfektBaslasinMi = true;
				}
			}
		}

		// Thunder counts as running for 13 seconds. It then clears the second effect's created
		// flag in SkillBuyuEfektiKontrol and starts the 8-second cooldown.
		if (ozelSaldiri_2_YapiliyorMu == true)
		{
			sayacOzelSaldiri_2_YapiliyorMu += Time.deltaTime;
			if (sayacOzelSaldiri_2_YapiliyorMu > 13f)
			{
				ozelSaldiri_2_YapiliyorMu = false;
				sayacOzelSaldiri_2_YapiliyorMu = 0f;
				skillBuyuEfektiKontrol.efektOzelSaldiri_2_2_OlustuMu = false;
				yildirimCdDemi = true;
			}
		}

		// While the cooldown runs, both thunder effect flags are held false and slot 1 shows
		// cdYildirim / 8.
		if (yildirimCdDemi == true)
		{
			ozelSaldiri_2_1_EfektBaslasinMi = false;
			ozelSaldiri_2_2_EfektBaslasinMi = false;
			if (cdPerdeleri[1].enabled == false)
			{
				cdPerdeleri[1].enabled = true;
			}
			if (cdler[1].enabled == false)
			{
				cdler[1].enabled = true;
			}
			cdler[1].text = (int)cdYildirim + " ";
			cdYildirim -= Time.deltaTime;
			cdPerdeleri[1].fillAmount = cdYildirim / 8f;
			if (cdYildirim <= 0f)
			{
				cdler[1].enabled = false;
				yildirimCdDemi = false;
				cdYildirim = 8;
				cdPerdeleri[1].enabled = false;
			}
		}

		//Fire Fissure
		if (oyuncuUI.olduMu == false && blokIdleDami == false && saldiriYapiliyorMu == false)
		{
			// Fire fissure activation. A press is refused while a previous fissure is still marked
			// running.
			if (Input.GetKeyDown(KeyCode.C) || TouchControlsKit.InputManager.GetButtonDown("spellButtonFireFissure"))
			{
				if (skillSecmeEkraniKontrol.skillSecmeEkraniAcikMi == false)
				{
					if (fireFissureCdDemi == false)
					{
						if (oyuncuUI.OyuncuManasi >= skillSecmeEkraniKontrol.fireFissureManaCostlari[skillSecmeEkraniKontrol.FireFissureLeveli - 1])
						{
							if (isGrounded && saldiriYapiliyorMu == false && ilkZiplamaYapiliyorMu == false && ikinciZiplamaYapiliyorMu == false && ozelSaldiri_3_YapiliyorMu == false)
							{
								if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("CastSpell") == false)
								{
									if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("Skill2") == false)
									{
										if (currentBaseState.nameHash != saldiri_1State && currentBaseState.nameHash != saldiri_2State && currentBaseState.nameHash != saldiri_3State && currentBaseState.nameHash != saldiri_4State)
										{
											ozelSaldiri_3_YapilsinMi = true;
											ozelSaldiri_3_YapiliyorMu = true;
										}
									}
								}
							}
						}
						else
						{
							if (YetersizManaText.enabled == false)
							{
								StartCoroutine(YetersizMana());
							}
						}
					}
					else
					{
						if (SkillHazirDegilText.enabled == false)
						{
							StartCoroutine(SkillHazirDegil());
						}
					}
				}
			}

			// Faces the target, sends the current state to CAST at double speed, raises the effect
			// after 1 second and ends the request after 1 second.
			if (ozelSaldiri_3_YapilsinMi == true)
			{
				if (suAnkiDusman != null)
				{
					myTransform.LookAt(suAnkiDusman.transform);
					YardimciVektor = myTransform.rotation.eulerAngles;
					YardimciVektor.x = 0f;
					YardimciVektor.z = 0f;
					myTransform.rotation = Quaternion.Euler(YardimciVektor);
				}

				animatorOyuncu.speed = 2f;

				if (currentBaseState.nameHash == combatidleState)
				{
					StartCoroutine(resetleTrigger("triggerCombatidleToCast"));
					animatorOyuncu.SetTrigger("triggerCombatidleToCast");
					animatorOyuncu.ResetTrigger("triggerCastToCombatidle");
				}
				else if (currentBaseState.nameHash == idleState)
				{
					StartCoroutine(resetleTrigger("triggerIdleToCast"));
					animatorOyuncu.SetTrigger("triggerIdleToCast");
					animatorOyuncu.ResetTrigger("triggerCastToIdle");
				}
				else if (currentBaseState.nameHash == runState)
				{
					StartCoroutine(resetleTrigger("triggerRunToCast"));
					animatorOyuncu.SetTrigger("triggerRunToCast");
					animatorOyuncu.ResetTrigger("triggerCastToRun");
				}
				else if (currentBaseState.nameHash == walkState)
				{
					StartCoroutine(resetleTrigger("triggerWalkToCast"));
					animatorOyuncu.SetTrigger("triggerWalkToCast");
					animatorOyuncu.ResetTrigger("triggerCastToWalk");
				}
				else if (currentBaseState.nameHash == hitState)
				{
					StartCoroutine(resetleTrigger("triggerHitToCast"));
					animatorOyuncu.SetTrigger("triggerHitToCast");
				}

				if (ozelSaldiri_3_CoroutineCalisiyorMu == false && skillBuyuEfektiKontrol.efektOzelSaldiri_3_OlustuMu == false)
				{
					StartCoroutine(OzelSaldiri_3_EfektBaslasin(1f));
				}
				if (ozelSaldiri_3_CoroutineCalisiyorMu_2 == false)
				{
					StartCoroutine(OzelSaldiri_3_TekrarEtmesiniEngelle(1f));
				}
			}
		}

		// Counts the fire fissure cooldown down from 10 seconds on slot 2.
		if (fireFissureCdDemi == true)
		{
			ozelSaldiri_3_EfektBaslasinMi = false;
			if (cdPerdeleri[2].enabled == false)
			{
				cdPerdeleri[2].enabled = true;
			}
			if (cdler[2].enabled == false)
			{
				cdler[2].enabled = true;
			}
			cdler[2].text = (int)cdFireFissure + " ";
			cdFireFissure -= Time.deltaTime;
			cdPerdeleri[2].fillAmount = cdFireFissure / 10f;
			if (cdFireFissure <= 0f)
			{
				cdler[2].enabled = false;
				fireFissureCdDemi = false;
				cdPerdeleri[2].enabled = false;
				cdFireFissure = 10;
			}
		}

		// Frozen Arrow
		if (oyuncuUI.olduMu == false && blokIdleDami == false && saldiriYapiliyorMu == false)
		{
			// Ice arrow activation. Any press, even one that then fails its checks, drops all
			// pending basic attack requests.
			if (Input.GetKeyDown(KeyCode.X) || TouchControlsKit.InputManager.GetButtonDown("spellButtonIceArrow"))
			{
				if (skillSecmeEkraniKontrol.skillSecmeEkraniAcikMi == false)
				{
					ilkSaldiriYapilsinMi = false;
					ikinciSaldiriYapilsinMi = false;
					ucuncuSaldiriYapilsinMi = false;
					dorduncuSaldiriYapilsinMi = false;
					if (buzOkuCdDemi == false)
					{
						if (oyuncuUI.OyuncuManasi >= skillSecmeEkraniKontrol.iceArrowManaCostlari[skillSecmeEkraniKontrol.IceArrowLeveli - 1])
						{
							if (isGrounded && saldiriYapiliyorMu == false && ilkZiplamaYapiliyorMu == false && ikinciZiplamaYapiliyorMu == false && ozelSaldiri_4_YapiliyorMu == false)
							{
								if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("CastSpell") == false)
								{
									if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("Skill2") == false)
									{
										if (currentBaseState.nameHash != saldiri_1State && currentBaseState.nameHash != saldiri_2State && currentBaseState.nameHash != saldiri_3State && currentBaseState.nameHash != saldiri_4State)
										{
											ozelSaldiri_4_YapilsinMi = true;
											ozelSaldiri_4_YapiliyorMu = true;
										}
									}
								}
							}
						}
						else
						{
							if (YetersizManaText.enabled == false)
							{
								StartCoroutine(YetersizMana());
							}
						}
					}
					else
					{
						if (SkillHazirDegilText.enabled == false)
						{
							StartCoroutine(SkillHazirDegil());
						}
					}
				}
			}

			// Faces the target and casts at double speed. The effect rises after 0.66 seconds and
			// the request ends after 0.8 seconds.
			if (ozelSaldiri_4_YapilsinMi == true)
			{
				if (suAnkiDusman != null)
				{
					myTransform.LookAt(suAnkiDusman.transform);
					YardimciVektor = myTransform.rotation.eulerAngles;
					YardimciVektor.x = 0f;
					YardimciVektor.z = 0f;
					myTransform.rotation = Quaternion.Euler(YardimciVektor);
				}

				animatorOyuncu.speed = 2f;

				if (currentBaseState.nameHash == combatidleState)
				{
					StartCoroutine(resetleTrigger("triggerCombatidleToCast"));
					animatorOyuncu.SetTrigger("triggerCombatidleToCast");
					animatorOyuncu.ResetTrigger("triggerCastToCombatidle");
				}
				else if (currentBaseState.nameHash == idleState)
				{
					StartCoroutine(resetleTrigger("triggerIdleToCast"));
					animatorOyuncu.SetTrigger("triggerIdleToCast");
					animatorOyuncu.ResetTrigger("triggerCastToIdle");
				}
				else if (currentBaseState.nameHash == runState)
				{
					StartCoroutine(resetleTrigger("triggerRunToCast"));
					animatorOyuncu.SetTrigger("triggerRunToCast");
					animatorOyuncu.ResetTrigger("triggerCastToRun");
				}
				else if (currentBaseState.nameHash == walkState)
				{
					StartCoroutine(resetleTrigger("triggerWalkToCast"));
					animatorOyuncu.SetTrigger("triggerWalkToCast");
					animatorOyuncu.ResetTrigger("triggerCastToWalk");
				}
				else if (currentBaseState.nameHash == hitState)
				{
					StartCoroutine(resetleTrigger("triggerHitToCast"));
					animatorOyuncu.SetTrigger("triggerHitToCast");
				}

				if (ozelSaldiri_4_CoroutineCalisiyorMu == false && skillBuyuEfektiKontrol.efektOzelSaldiri_4_OlustuMu == false)
				{
					StartCoroutine(OzelSaldiri_4_EfektBaslasin(0.66f));
				}
				if (ozelSaldiri_4_CoroutineCalisiyorMu_2 == false)
				{
					StartCoroutine(OzelSaldiri_4_TekrarEtmesiniEngelle(0.8f));
				}
			}
		}

		// Counts the ice arrow cooldown down from 6 seconds on slot 3.
		if (buzOkuCdDemi == true)
		{
			ozelSaldiri_4_EfektBaslasinMi = false;
			if (cdPerdeleri[3].enabled == false)
			{
				cdPerdeleri[3].enabled = true;
			}
			if (cdler[3].enabled == false)
			{
				cdler[3].enabled = true;
			}
			cdler[3].text = (int)cdBuzOku + " ";
			cdBuzOku -= Time.deltaTime;
			cdPerdeleri[3].fillAmount = cdBuzOku / 6f;
			if (cdBuzOku <= 0f)
			{
				cdler[3].enabled = false;
				buzOkuCdDemi = false;
				cdBuzOku = 6;
				cdPerdeleri[3].enabled = false;
			}
		}

		//Meteor
		if (oyuncuUI.olduMu == false && blokIdleDami == false && saldiriYapiliyorMu == false)
		{
			// Meteor activation, checked like the ice arrow but without dropping basic attack
			// requests.
			if (Input.GetKeyDown(KeyCode.M) || TouchControlsKit.InputManager.GetButtonDown("spellButtonMeteor"))
			{
				if (skillSecmeEkraniKontrol.skillSecmeEkraniAcikMi == false)
				{
					if (meteorCdDemi == false)
					{
						if (oyuncuUI.OyuncuManasi >= skillSecmeEkraniKontrol.meteorManaCostlari[skillSecmeEkraniKontrol.MeteorLeveli - 1])
						{
							if (isGrounded && saldiriYapiliyorMu == false && ilkZiplamaYapiliyorMu == false && ikinciZiplamaYapiliyorMu == false && ozelSaldiri_5_YapiliyorMu == false)
							{
								if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("CastSpell") == false)
								{
									if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("Skill2") == false)
									{
										if (currentBaseState.nameHash != saldiri_1State && currentBaseState.nameHash != saldiri_2State && currentBaseState.nameHash != saldiri_3State && currentBaseState.nameHash != saldiri_4State)
										{
											ozelSaldiri_5_YapilsinMi = true;
											ozelSaldiri_5_YapiliyorMu = true;
										}
									}
								}
							}
						}
						else
						{
							if (YetersizManaText.enabled == false)
							{
								StartCoroutine(YetersizMana());
							}
						}
					}
					else
					{
						if (SkillHazirDegilText.enabled == false)
						{
							StartCoroutine(SkillHazirDegil());
						}
					}
				}
			}

			// Faces the target and casts at double speed; the effect rises after 0.66 seconds and
			// the request ends after 0.8 seconds.
			if (ozelSaldiri_5_YapilsinMi == true)
			{
				if (suAnkiDusman != null)
				{
					myTransform.LookAt(suAnkiDusman.transform);
					YardimciVektor = myTransform.rotation.eulerAngles;
					YardimciVektor.x = 0f;
					YardimciVektor.z = 0f;
					myTransform.rotation = Quaternion.Euler(YardimciVektor);
				}

				animatorOyuncu.speed = 2f;

				if (currentBaseState.nameHash == combatidleState)
				{
					StartCoroutine(resetleTrigger("triggerCombatidleToCast"));
					animatorOyuncu.SetTrigger("triggerCombatidleToCast");
					animatorOyuncu.ResetTrigger("triggerCastToCombatidle");
				}
				else if (currentBaseState.nameHash == idleState)
				{
					StartCoroutine(resetleTrigger("triggerIdleToCast"));
					animatorOyuncu.SetTrigger("triggerIdleToCast");
					animatorOyuncu.ResetTrigger("triggerCastToIdle");
				}
				else if (currentBaseState.nameHash == runState)
				{
					StartCoroutine(resetleTrigger("triggerRunToCast"));
					animatorOyuncu.SetTrigger("triggerRunToCast");
					animatorOyuncu.ResetTrigger("triggerCastToRun");
				}
				else if (currentBaseState.nameHash == walkState)
				{
					StartCoroutine(resetleTrigger("triggerWalkToCast"));
					animatorOyuncu.SetTrigger("triggerWalkToCast");
					animatorOyuncu.ResetTrigger("triggerCastToWalk");
				}
				else if (currentBaseState.nameHash == hitState)
				{
					StartCoroutine(resetleTrigger("triggerHitToCast"));
					animatorOyuncu.SetTrigger("triggerHitToCast");
				}

				if (ozelSaldiri_5_CoroutineCalisiyorMu == false && skillBuyuEfektiKontrol.efektOzelSaldiri_5_OlustuMu == false)
				{
					StartCoroutine(OzelSaldiri_5_EfektBaslasin(0.66f));
				}
				if (ozelSaldiri_5_CoroutineCalisiyorMu_2 == false)
				{
					StartCoroutine(OzelSaldiri_5_TekrarEtmesiniEngelle(0.8f));
				}
			}
		}

		// Counts the meteor cooldown down from 10 seconds on slot 4.
		if (meteorCdDemi == true)
		{
			ozelSaldiri_5_EfektBaslasinMi = false;
			if (cdPerdeleri[4].enabled == false)
			{
				cdPerdeleri[4].enabled = true;
			}
			if (cdler[4].enabled == false)
			{
				cdler[4].enabled = true;
			}
			cdler[4].text = (int)cdMeteor + " ";
			cdMeteor -= Time.deltaTime;
			cdPerdeleri[4].fillAmount = cdMeteor / 10f;
			if (cdMeteor <= 0f)
			{
				cdler[4].enabled = false;
				meteorCdDemi = false;
				cdMeteor = 10;
				cdPerdeleri[4].enabled = false;
			}
		}

		//Fire Phoenix
		if (oyuncuUI.olduMu == false && blokIdleDami == false && saldiriYapiliyorMu == false)
		{
			// Fire phoenix activation, checked like the meteor.
			if (Input.GetKeyDown(KeyCode.V) || TouchControlsKit.InputManager.GetButtonDown("spellButtonFirePhoenix"))
			{
				if (skillSecmeEkraniKontrol.skillSecmeEkraniAcikMi == false)
				{
					if (firePhoenixCdDemi == false)
					{
						if (oyuncuUI.OyuncuManasi >= skillSecmeEkraniKontrol.firePhoenixManaCostlari[skillSecmeEkraniKontrol.FirePhoenixLeveli - 1])
						{
							if (isGrounded && saldiriYapiliyorMu == false && ilkZiplamaYapiliyorMu == false && ikinciZiplamaYapiliyorMu == false && ozelSaldiri_6_YapiliyorMu == false)
							{
								if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("CastSpell") == false)
								{
									if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("Skill2") == false)
									{
										if (currentBaseState.nameHash != saldiri_1State && currentBaseState.nameHash != saldiri_2State && currentBaseState.nameHash != saldiri_3State && currentBaseState.nameHash != saldiri_4State)
										{
											ozelSaldiri_6_YapilsinMi = true;
											ozelSaldiri_6_YapiliyorMu = true;
										}
									}
								}
							}
						}
						else
						{
							if (YetersizManaText.enabled == false)
							{
								StartCoroutine(YetersizMana());
							}
						}
					}
					else
					{
						if (SkillHazirDegilText.enabled == false)
						{
							StartCoroutine(SkillHazirDegil());
						}
					}
				}
			}

			if (ozelSaldiri_6_YapilsinMi == true)
			{
				if (suAnkiDusman != null)
				{
					myTransform.LookAt(suAnkiDusman.transform);
					YardimciVektor = myTransform.rotation.eulerAngles;
					YardimciVektor.x = 0f;
					YardimciVektor.z = 0f;
					myTransform.rotation = Quaternion.Euler(YardimciVektor);
				}

				// Zeroing speed while the phoenix request is pending means no footstep sounds and
				// no clearing of yereDegdiMi2 during the cast.
				speed = 0f;
				animatorOyuncu.speed = 2f;

				if (currentBaseState.nameHash == combatidleState)
				{
					StartCoroutine(resetleTrigger("triggerCombatidleToCast"));
					animatorOyuncu.SetTrigger("triggerCombatidleToCast");
					animatorOyuncu.ResetTrigger("triggerCastToCombatidle");
				}
				else if (currentBaseState.nameHash == idleState)
				{
					StartCoroutine(resetleTrigger("triggerIdleToCast"));
					animatorOyuncu.SetTrigger("triggerIdleToCast");
					animatorOyuncu.ResetTrigger("triggerCastToIdle");
				}
				else if (currentBaseState.nameHash == runState)
				{
					StartCoroutine(resetleTrigger("triggerRunToCast"));
					animatorOyuncu.SetTrigger("triggerRunToCast");
					animatorOyuncu.ResetTrigger("triggerCastToRun");
				}
				else if (currentBaseState.nameHash == walkState)
				{
					StartCoroutine(resetleTrigger("triggerWalkToCast"));
					animatorOyuncu.SetTrigger("triggerWalkToCast");
					animatorOyuncu.ResetTrigger("triggerCastToWalk");
				}
				else if (currentBaseState.nameHash == hitState)
				{
					StartCoroutine(resetleTrigger("triggerHitToCast"));
					animatorOyuncu.SetTrigger("triggerHitToCast");
				}

				if (ozelSaldiri_6_CoroutineCalisiyorMu == false && skillBuyuEfektiKontrol.efektOzelSaldiri_6_OlustuMu == false)
				{
					StartCoroutine(OzelSaldiri_6_EfektBaslasin(0.66f));
				}
				if (ozelSaldiri_6_CoroutineCalisiyorMu_2 == false)
				{
					StartCoroutine(OzelSaldiri_6_TekrarEtmesiniEngelle(0.8f));
				}
			}
		}

		// Counts the fire phoenix cooldown down from 6 seconds on slot 5.
		if (firePhoenixCdDemi == true)
		{
			ozelSaldiri_6_EfektBaslasinMi = false;
			if (cdPerdeleri[5].enabled == false)
			{
				cdPerdeleri[5].enabled = true;
			}
			if (cdler[5].enabled == false)
			{
				cdler[5].enabled = true;
			}
			cdler[5].text = (int)cdFirePhoenix + " ";
			cdFirePhoenix -= Time.deltaTime;
			cdPerdeleri[5].fillAmount = cdFirePhoenix / 6f;
			if (cdFirePhoenix <= 0f)
			{
				cdler[5].enabled = false;
				firePhoenixCdDemi = false;
				cdFirePhoenix = 6;
				cdPerdeleri[5].enabled = false;
			}
		}

		//Büyülü Kanat Başlangıcı
		if (oyuncuUI.olduMu == false && blokIdleDami == false && saldiriYapiliyorMu == false)
		{
			// Wings activation. Like the fire sword, it raises a 0.5-second click flag on every
			// press and shows the already-active warning while the wings are up.
			if (Input.GetKeyDown(KeyCode.B) || TouchControlsKit.InputManager.GetButtonDown("spellButtonHolyPower"))
			{
				buyuluKanatTiklandiMi = true;

				if (buyuluKanatAktifMi == true)
				{
					if (SkillZatenAktifText.enabled == false)
					{
						StartCoroutine(SkillZatenAktif());
					}
				}
				else
				{
					if (buyuluKanatCdDemi == false)
					{
						// The cost is read from buyuluKanatManaCostlari at index BuyuluKanatLeveli
						// - 1, so the level must be at least 1. Mana is spent once, at activation.
						if (oyuncuUI.OyuncuManasi >= skillSecmeEkraniKontrol.buyuluKanatManaCostlari[skillSecmeEkraniKontrol.BuyuluKanatLeveli - 1])
						{
							if (isGrounded && saldiriYapiliyorMu == false && ilkZiplamaYapiliyorMu == false && ikinciZiplamaYapiliyorMu == false)
							{
								if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("cast3") == false)
								{
									if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("Skill2") == false)
									{
										efektBuyuluKanatBaslasinMi = true;
										buyuluKanatAktifMi = true;
										oyuncuUI.OyuncuManasi -= skillSecmeEkraniKontrol.buyuluKanatManaCostlari[skillSecmeEkraniKontrol.BuyuluKanatLeveli - 1];
									}
								}
							}
						}
						else
						{
							if (YetersizManaText.enabled == false)
							{
								StartCoroutine(YetersizMana());
							}
						}
					}
					else
					{
						if (SkillHazirDegilText.enabled == false)
						{
							StartCoroutine(SkillHazirDegil());
						}
					}
				}
			}
		}

		// The wings last maxBuyuluKanatSuresi seconds with the overlay shown full. Their cooldown
		// then starts from cdBuyuluKanatAzami.
		if (buyuluKanatAktifMi == true)
		{
			if (cdPerdeleri[9].enabled == false)
			{
				cdPerdeleri[9].fillAmount = 1f;
				cdPerdeleri[9].enabled = true;
			}

			sayacBuyuluKanatSuresi += Time.deltaTime;

			if (sayacBuyuluKanatSuresi > maxBuyuluKanatSuresi)
			{
				buyuluKanatCdDemi = true;
				buyuluKanatAktifMi = false;
				sayacBuyuluKanatSuresi = 0f;
				cdBuyuluKanat = cdBuyuluKanatAzami;
			}
		}

		if (buyuluKanatTiklandiMi == true && buyuluKanatTiklandiMiCrCalisiyorMu == false)
		{
			StartCoroutine(BuyuluKanat());
		}

		// The fill uses the configurable maximum. For example, 45 seconds left of 60 gives 0.75.
		// At 0 the counter resets to cdBuyuluKanatAzami.
		if (buyuluKanatCdDemi == true)
		{
			if (cdPerdeleri[9].enabled == false)
			{
				cdPerdeleri[9].enabled = true;
			}
			if (cdler[9].enabled == false)
			{
				cdler[9].enabled = true;
			}
			cdler[9].text = (int)cdBuyuluKanat + " ";
			cdBuyuluKanat -= Time.deltaTime;
			cdPerdeleri[9].fillAmount = cdBuyuluKanat / cdBuyuluKanatAzami;
			if (cdBuyuluKanat <= 0f)
			{
				cdler[9].enabled = false;
				buyuluKanatCdDemi = false;
				cdBuyuluKanat = cdBuyuluKanatAzami;
				cdPerdeleri[9].enabled = false;
			}
		}
	
		// Runs on every frame of a first-jump request, and the frame count feeds the landing
		// checks that require more than 5 frames.
		if (ilkZiplamaYapilsinMi == true)
        {
			OyuncuNavMeshAgentYardimci.enabled = false;
			OyuncuNavMeshAgentYardimci.gameObject.SetActive(false);
			ilkZiplamaIsGroundedSayaci++;
        }

		// Jump handling is skipped entirely while dead or during a basic attack.
		if (oyuncuUI.olduMu == false && saldiriYapiliyorMu == false)
		{
			//Ziplamayı Bitir Start
			if (ilkZiplamaYapildiMi == true)
			{
				// After a first jump ends, its triggers stay suppressed for 0.3 seconds so the
				// jump animation is not re-entered on landing.
				sayacIlkZiplamaYapildiMi += Time.deltaTime;
				if (sayacIlkZiplamaYapildiMi > 0.3f)
				{
					sayacIlkZiplamaYapildiMi = 0f;
					ilkZiplamaYapildiMi = false;
				}
			}

			if (currentBaseState.nameHash == jumpState) //Jump paremetresi sadece 1. zıplama için çalışıyor, yani 2. zıplamada Jump paremetresi aktif değil.
			{
				if (animatorOyuncu.IsInTransition(0) == false)
				{
					// Copied from the Animator float only outside a transition; during a blend the
					// previous value is kept.
					oyuncuHareket.ziplamaHizi = animatorOyuncu.GetFloat("ZiplamaHizi");
				}
			}
			else
			{
				// Outside the jump state ziplamaHizi returns to 1. In the fall state it keeps its
				// value, which is 0 after falling into idle.
				ziplamaArtisHizi = 1f;
				if (currentBaseState.nameHash != fallState)
                {
					oyuncuHareket.ziplamaHizi = 1f;
				}
			}

			//1. Zıplama
			if (Time.timeScale > 0f)
			{
				// Jump input is read only while Time.timeScale is above 0, so presses made while
				// time is stopped are ignored.
				if (Input.GetKeyDown(KeyCode.Space) || TouchControlsKit.InputManager.GetButtonDown("btnZipla"))
				{
					if (currentBaseState.nameHash != jumpState)
					{
						// A press during a transition out of some other state zeroes ziplamaHizi
						// before any other check runs.
						if (animatorOyuncu.GetAnimatorTransitionInfo(0).normalizedTime != 0f)
						{
							oyuncuHareket.ziplamaHizi = 0f;
						}
					}
					// A first jump needs ground contact, no heal or thunder request, no pending
					// jump, and a current state other than jump or any melee attack.
					if (ozelSaldiri_1_YapilsinMi == false && ozelSaldiri_2_YapilsinMi == false && ilkZiplamaYapilsinMi == false && isGrounded && currentBaseState.nameHash != jumpState && currentBaseState.nameHash != saldiri_1State && currentBaseState.nameHash != saldiri_2State && currentBaseState.nameHash != saldiri_3State && currentBaseState.nameHash != saldiri_4State)
					{
						// A jump costs 15 stamina. For example, 20 drops to 5. With 14, no jump
						// happens and the stamina warning is shown for 1 second.
						if (oyuncuUI.OyuncuStaminasi >= 15f)
						{
							oyuncuUI.OyuncuStaminasi -= 15f;
							sayacIlkZiplamaYapildiMi = 0f;
							ilkZiplamaYapildiMi = false;
							oyuncuHareket.ziplamaHizi = 1f;
							ilkZiplamaYapilsinMi = true;
							ilkZiplamaAktifMi = true;
							ziplamaSesiCiksinMi = true;
							ikinciZiplamaYapilsinMi = false;
							ikinciZiplamaYapiliyorMu = false;
							ilkZiplamaYukseliyorMu = true;
						}
						else
						{
							if (yetersizStaminaText.enabled == false)
							{
								StartCoroutine(YetersizStamina());
							}
						}
					}
				}
			}

			if (ilkZiplamaYapilsinMi == true)
			{
				animatorOyuncu.speed = 1f;
				// Jump triggers are sent only before the falling phase and outside the 0.3-second
				// post-jump window.
				if (ilkZiplamaDusuyorMu == false && ilkZiplamaYapildiMi == false)
				{
					if (currentBaseState.nameHash == idleState)
					{
						StartCoroutine(resetleTrigger("triggerIdleToJump"));
						animatorOyuncu.SetTrigger("triggerIdleToJump");
						animatorOyuncu.ResetTrigger("triggerJumpToIdle");
					}
					else if (currentBaseState.nameHash == combatidleState)
					{
						StartCoroutine(resetleTrigger("triggerCombatidleToJump"));
						animatorOyuncu.SetTrigger("triggerCombatidleToJump");
						animatorOyuncu.ResetTrigger("triggerJumpToCombatidle");
					}
					else if (currentBaseState.nameHash == runState)
					{
						StartCoroutine(resetleTrigger("triggerRunToJump"));
						animatorOyuncu.SetTrigger("triggerRunToJump");
						animatorOyuncu.ResetTrigger("triggerJumpToRun");
					}
					else if (currentBaseState.nameHash == walkState)
					{
						StartCoroutine(resetleTrigger("triggerWalkToJump"));
						animatorOyuncu.SetTrigger("triggerWalkToJump");
						animatorOyuncu.ResetTrigger("triggerJumpToWalk");
					}
					else if (currentBaseState.nameHash == hitState)
					{
						StartCoroutine(resetleTrigger("triggerHitToJump"));
						animatorOyuncu.SetTrigger("triggerHitToJump");
						animatorOyuncu.ResetTrigger("triggerJumpToHit");
					}
				}
				ilkZiplamaYapiliyorMu = true;
				sayacZiplama_1 += Time.deltaTime;
				// The first jump ends after 1.4 seconds at most. It ends earlier on landing, which
				// requires ground contact in the jump state, a base-layer transition under way,
				// and more than 5 jump frames. For example, landing at 0.9 seconds on frame 54
				// ends it then.
				if (sayacZiplama_1 > 1.4f || (isGrounded && currentBaseState.nameHash == jumpState && animatorOyuncu.GetAnimatorTransitionInfo(0).normalizedTime > 0f && ilkZiplamaIsGroundedSayaci > 5))
				{
					ilkZiplamaYapildiMi = true;
					ilkZiplamaYapilsinMi = false;
					ilkZiplamaIsGroundedSayaci = 0;
					ilkZiplamaYapiliyorMu = false;
					ilkZiplamaDusuyorMu = true;
					sayacZiplama_1 = 0f;
				}
			}
			//2.Zıplama
			else if (ikinciZiplamaYapilsinMi)
			{
				// The second jump plays the legacy clip "spin jump" with PlayMode.StopAll and
				// lasts exactly that clip's length, unless the Animator is in "Skill2".
				if (!animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("Skill2"))
                {
					animation.Play("spin jump", PlayMode.StopAll);
					ikinciZiplamaYapiliyorMu = true;
					sayacZiplama_2 += Time.deltaTime;
					if (sayacZiplama_2 > animation["spin jump"].length)
					{
						ikinciZiplamaYapilsinMi = false;
						ikinciZiplamaYapiliyorMu = false;
						ikinciZiplamaDusuyorMu = true;
						sayacZiplama_2 = 0f;
					}
				}
			}

			// Ground contact always cancels a second jump. ilkZiplamaAktifMi is cleared only once
			// the jump state has been left.
			if (isGrounded == true)
			{
				if (currentBaseState.nameHash != jumpState)
				{
					ilkZiplamaAktifMi = false;
				}
				ikinciZiplamaAktifMi = false;
				ikinciZiplamaYapilsinMi = false;
				ikinciZiplamaYapiliyorMu = false;
			}

			//Yükselme
			if (ilkZiplamaYukseliyorMu == true)
			{
				// The rising phase lasts 0.35 seconds for the first jump and 0.375 seconds for the
				// second.
				sayacYukselme_1 += Time.deltaTime;
				if (sayacYukselme_1 > 0.35f)
				{
					ilkZiplamaYukseliyorMu = false;
					sayacYukselme_1 = 0f;
				}
			}

			if (ikinciZiplamaYukseliyorMu == true)
			{
				sayacYukselme_2 += Time.deltaTime;
				if (sayacYukselme_2 > 0.375f)
				{
					ikinciZiplamaYukseliyorMu = false;
					sayacYukselme_2 = 0f;
				}
			}
			
			if (speed > 0f)
			{
				yereDegdiMi2 = false;
			}

			// Being grounded resets the fall and second-jump timers. The first jump also ends here
			// once it is in the jump state with more than 5 frames counted.
			if (isGrounded)
			{
				sayacDusme = 0f;
				sayacDusme2 = 0f;
				sayacZiplama_2 = 0f;
				sayacZiplama_2 = 0f;
				dusmeSalinimYapiyorMu2 = false;
				ikinciZiplamaYapildiMi = false;
				ilkZiplamaDusuyorMu = false;
				if (currentBaseState.nameHash == jumpState && ilkZiplamaIsGroundedSayaci > 5)
				{
					ilkZiplamaYapilsinMi = false;
					sayacZiplama_1 = 0f;
					ilkZiplamaIsGroundedSayaci = 0;
					ilkZiplamaYapiliyorMu = false;
				}
			}
		}

		//Bloklama
		if (oyuncuUI.olduMu == false && ilkZiplamaYapilsinMi == false && ikinciZiplamaYapilsinMi == false)
		{
			// Block input is accepted only when no basic attack is running, and the whole section
			// is skipped during a jump request.
			if ((Input.GetKeyDown(KeyCode.F) || TouchControlsKit.InputManager.GetButtonDown("btnKalkanTut")) && saldiriYapiliyorMu == false)
			{
				bloklasinMi = true;
			}
			if (bloklasinMi == true)
			{
				if (blokIdleDami == false)
				{
					// The hold time is copied to sayacBloklamaYardimci on each frame before the
					// idle pose, so a quick release knows how far to rewind.
					sayacBloklama += Time.deltaTime;
					sayacBloklamaYardimci = sayacBloklama;
				}
				// After 0.3 seconds of holding, the idle block pose takes over and blokIdleDami
				// blocks movement, melee and spell input.
				if (sayacBloklama > 0.3f)
				{
					blokIdleDami = true;
					sayacBloklama = 0f;
				}

				blokluyorMuydu = true;

				// Releasing clears both flags. blokluyorMuydu stays true so the rewind below can
				// run.
				if (Input.GetKeyUp(KeyCode.F) || TouchControlsKit.InputManager.GetButtonUp("btnKalkanTut"))
				{
					bloklasinMi = false;
					blokIdleDami = false;
				}
			}
			else if (blokluyorMuydu == true)
			{
				sayacKalkanIdle = 0f;
				// After release, the legacy block clip plays backwards at full speed. From the
				// idle pose it stops after 0.45 seconds; from a shorter hold it stops after the
				// same time the block was held. For example, a 0.2-second hold rewinds for 0.2
				// seconds.
				animation ["block"].speed = -1f;
				sayacBloklama2 += Time.deltaTime;
				
				if (blokIdleDami == true)
				{
					if (sayacBloklama2 > 0.45f)
					{
						animation.Stop("block");
						blokluyorMuydu = false;
						sayacBloklama2 = 0f;
						sayacBloklama = 0f;
						blokIdleDami = false;
					}
				}
				else
				{
					if (sayacBloklama2 > sayacBloklamaYardimci)
					{
						animation.Stop("block");
						blokluyorMuydu = false;
						sayacBloklama2 = 0f;
						sayacBloklama = 0f;
						sayacBloklamaYardimci = 0f;
					}
				}
			}

			// In the idle block pose the block clip is restarted with PlayMode.StopAll on every
			// frame, and its speed swings between -0.01 and 0.01 every 0.1 seconds.
			if (blokIdleDami == true)
			{
				animation.Play("block", PlayMode.StopAll);
				sayacKalkanIdle += Time.deltaTime;
				if (kalkanIdleYardimci == true)
				{
					animation["block"].speed = -0.01f;//kalkanbekleme_carpan
					if (sayacKalkanIdle > 0.1f)//kalkanbekleme_carpan
					{
						kalkanIdleYardimci = !kalkanIdleYardimci;
						sayacKalkanIdle = 0f;
					}
				}
				else if (kalkanIdleYardimci == false)
				{
					animation["block"].speed = 0.01f;//kalkanbekleme_carpan
					if (sayacKalkanIdle > 0.1f)//kalkanbekleme_carpan
					{
						kalkanIdleYardimci = !kalkanIdleYardimci;
						sayacKalkanIdle = 0f;
					}
				}
			}
		}

		if (oyuncuUI.olduMu == false)
		{
			if (okAtiliyorMu == false)
			{
				// Arrow shots need no running attack, jump or heal, a closed skill selection
				// screen, and a current state other than CAST, Skill2 or a melee attack. The input
				// is ignored while a shot is already in progress.
				if (TouchControlsKit.InputManager.GetButtonDown("btnAtOk") || Input.GetKeyDown(KeyCode.N))
				{
					if (saldiriYapiliyorMu == false && skillSecmeEkraniKontrol.skillSecmeEkraniAcikMi == false && ilkZiplamaYapiliyorMu == false && ikinciZiplamaYapiliyorMu == false && ozelSaldiri_1_YapiliyorMu == false)
					{
						if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("CAST") == false)
						{
							if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("Skill2") == false)
							{
								if (currentBaseState.nameHash != saldiri_1State && currentBaseState.nameHash != saldiri_2State && currentBaseState.nameHash != saldiri_3State && currentBaseState.nameHash != saldiri_4State)
								{
									okAtiliyorMu = true;
								}
							}
						}
					}
				}
			}
			else 
			{
				if (suAnkiDusman != null)
                {
					// This turns the whole transform toward the target without flattening pitch
					// and roll, unlike the melee and spell facing.
					transform.LookAt(suAnkiDusman.transform);
				}
				if (okAtildiMi == false)
				{
					sayacOkOlusma += Time.deltaTime;
					// One arrow per shot. okAtildiMi stays true until the shot's animation time
					// ends, so the spawn timer does not run again.
					if (sayacOkOlusma > okOlusmaSuresi)				
					{
						GameObject yeniOk = Instantiate(OkPrefab) as GameObject;
						yeniOk.transform.position = OkOlusmaNoktasi.transform.position;
						yeniOk.transform.forward = transform.forward;
						// The arrow first takes the player's forward direction, is then pitched 85
						// degrees about its x axis, and is launched along its own up axis.
						yeniOk.transform.eulerAngles += new Vector3(85, 0, 0);
						BoxCollider okCollideri = yeniOk.transform.GetComponent<BoxCollider>();
						// Collisions between the arrow and the player's own colliders are ignored,
						// so they cannot stop it at launch. The prefab needs a BoxCollider, an Ok
						// component and a Rigidbody.
						Physics.IgnoreCollision(okCollideri, GetComponent<Collider>());
						Physics.IgnoreCollision(okCollideri, OyuncuYardimciCollider);
						yeniOk.GetComponent<Ok>().OkHasari = okHasari;
						yeniOk.GetComponent<Rigidbody>().AddForce(yeniOk.transform.up * okHizi);
						// Every arrow is destroyed 5 seconds after spawning, whether or not it hit
						// anything.
						Destroy(yeniOk, 5.0f);
						okAtildiMi = true;
						sayacOkOlusma = 0f;
					}
				}
				// The shot's timer runs from the press, so with the defaults the arrow appears at
				// 1 second and the shot ends at 1.5 seconds.
				sayacOkAnimasyonu += Time.deltaTime;
				if (sayacOkAnimasyonu > okAnimasyonSuresi)
				{
					okAtiliyorMu = false;
					okAtildiMi = false;
					sayacOkAnimasyonu = 0f;
				}
			}
		}

		// While dead, DEATH is played at normal speed for 4.6 seconds. The animator is then frozen
		// at speed 0, and yereYigildiMi keeps it there.
		if (oyuncuUI.olduMu == true)
		{
			if (yereYigildiMi == false)
			{
				animatorOyuncu.Play("DEATH");
				animatorOyuncu.speed = 1f;
				olmeSayaci += Time.deltaTime;
			}
			if (olmeSayaci > 4.6f)
			{
				animatorOyuncu.speed = 0f;
				yereYigildiMi = true;
				olmeSayaci = 0f;
			}
		}
	}

	/// <summary>
	/// Returns the equipped weapon's hasar value. A weapon with an EquipmentBilgileri component
	/// must be equipped, because the reference is dereferenced directly.
	/// </summary>
	public float GetirSilahHasari()
	{
		return this.EquipmentKontrol.kusanilmisWeapon.GetComponent<EquipmentBilgileri>().hasar;
	}

	/// <summary>
	/// Adds the hasar values of the seven armour slots, skipping empty ones. For example, chest 5
	/// plus boots 3 with nothing else equipped gives 8, and no armour at all gives 0.
	/// </summary>
	public float GetirToplamEquipmentZirhi()
	{
		float toplamEquipmentZirhi = 0;

		if (EquipmentKontrol.kusanilmisChest != null)
			toplamEquipmentZirhi += EquipmentKontrol.kusanilmisChest.GetComponent<EquipmentBilgileri>().hasar;

		if (EquipmentKontrol.kusanilmisPant != null)
			toplamEquipmentZirhi += EquipmentKontrol.kusanilmisPant.GetComponent<EquipmentBilgileri>().hasar;
			
		if (EquipmentKontrol.kusanilmisBoot != null)
			toplamEquipmentZirhi += EquipmentKontrol.kusanilmisBoot.GetComponent<EquipmentBilgileri>().hasar;

		if (EquipmentKontrol.kusanilmisBelt != null)
			toplamEquipmentZirhi += EquipmentKontrol.kusanilmisBelt.GetComponent<EquipmentBilgileri>().hasar;

		if (EquipmentKontrol.kusanilmisShoulder != null)
			toplamEquipmentZirhi += EquipmentKontrol.kusanilmisShoulder.GetComponent<EquipmentBilgileri>().hasar;

		if (EquipmentKontrol.kusanilmisHead != null)
			toplamEquipmentZirhi += EquipmentKontrol.kusanilmisHead.GetComponent<EquipmentBilgileri>().hasar;

		if (EquipmentKontrol.kusanilmisGlove != null)
			toplamEquipmentZirhi += EquipmentKontrol.kusanilmisGlove.GetComponent<EquipmentBilgileri>().hasar;

		return toplamEquipmentZirhi;
	}

	/// <summary>
	/// Plays footsteps only while alive, grounded, off cooldown and touching an object tagged
	/// "Zemin". The speed choice uses speed, which is 0 during attacks, so no steps sound then.
	/// </summary>
	void OnControllerColliderHit(ControllerColliderHit hit) //Zemin paremetrelerini belirlediğimiz metot
	{
		if (oyuncuUI.olduMu == false && character.isGrounded && step == true) 
		{
			switch(hit.gameObject.tag)
			{
			case "Zemin":
				
				// A speed between 0 and 5 plays walk steps. Above 5, the step interval is run or
				// sprint length depending on yetenekHizliKossunMu. A speed of exactly 5 plays
				// nothing.
				if (speed > 0 && speed < 5f) {
					YuruZeminde ();
				} else if (speed > 5f && !yetenekHizliKossunMu) {
					KosZeminde (adimUzunluguKosma);
				} 
				else if (speed > 5f && yetenekHizliKossunMu)
				{
					KosZeminde(adimUzunluguHizliKosma);
				}
				break;
			default:
				break;
			}
		}
	}

	/// <summary>
	/// Closes the footstep gate for stepsLength seconds. When the player is already dead, the gate
	/// is left as it is.
	/// </summary>
	IEnumerator WaitForFootSteps(float stepsLength)
	{
		if (oyuncuUI.olduMu == false)
		{
			step = false;
			yield return new WaitForSeconds(stepsLength);
			step = true;
		}
	}

	/// <summary>
	/// Marks itself running for Zaman seconds and then raises the heal effect flag; the running
	/// flag stops Update from starting another delay meanwhile.
	/// </summary>
	IEnumerator OzelSaldiri_1_EfektBaslasin(float Zaman)
	{
		ozelSaldiri_1_CoroutineCalisiyorMu = true;
		yield return new WaitForSeconds(Zaman);
		ozelSaldiri_1_CoroutineCalisiyorMu = false;
		ozelSaldiri_1_EfektBaslasinMi = true;
	}

	/// <summary>
	/// Ends the heal request after Zaman seconds, which stops CAST triggers.
	/// ozelSaldiri_1_YapiliyorMu is not touched here.
	/// </summary>
	IEnumerator OzelSaldiri_1_TekrarEtmesiniEngelle(float Zaman)
	{
		ozelSaldiri_1_CoroutineCalisiyorMu_2 = true;
		yield return new WaitForSeconds(Zaman);
		ozelSaldiri_1_CoroutineCalisiyorMu_2 = false;
		ozelSaldiri_1_YapilsinMi = false;
	}

	/// <summary>
	/// Fire fissure version of the delayed effect start.
	/// </summary>
	IEnumerator OzelSaldiri_3_EfektBaslasin(float Zaman)
	{
		ozelSaldiri_3_CoroutineCalisiyorMu = true;
		yield return new WaitForSeconds(Zaman);
		ozelSaldiri_3_CoroutineCalisiyorMu = false;
		ozelSaldiri_3_EfektBaslasinMi = true;
	}

	/// <summary>
	/// Fire fissure version of the delayed request end.
	/// </summary>
	IEnumerator OzelSaldiri_3_TekrarEtmesiniEngelle(float Zaman)
	{
		ozelSaldiri_3_CoroutineCalisiyorMu_2 = true;
		yield return new WaitForSeconds(Zaman);
		ozelSaldiri_3_CoroutineCalisiyorMu_2 = false;
		ozelSaldiri_3_YapilsinMi = false;
	}

	/// <summary>
	/// Ice arrow version of the delayed effect start.
	/// </summary>
	IEnumerator OzelSaldiri_4_EfektBaslasin(float Zaman)
	{
		ozelSaldiri_4_CoroutineCalisiyorMu = true;
		yield return new WaitForSeconds(Zaman);
		ozelSaldiri_4_CoroutineCalisiyorMu = false;
		ozelSaldiri_4_EfektBaslasinMi = true;
	}

	/// <summary>
	/// Ice arrow version of the delayed request end.
	/// </summary>
	IEnumerator OzelSaldiri_4_TekrarEtmesiniEngelle(float Zaman)
	{
		ozelSaldiri_4_CoroutineCalisiyorMu_2 = true;
		yield return new WaitForSeconds(Zaman);
		ozelSaldiri_4_CoroutineCalisiyorMu_2 = false;
		ozelSaldiri_4_YapilsinMi = false;
	}

	/// <summary>
	/// Meteor version of the delayed effect start.
	/// </summary>
	IEnumerator OzelSaldiri_5_EfektBaslasin(float Zaman)
	{
		ozelSaldiri_5_CoroutineCalisiyorMu = true;
		yield return new WaitForSeconds(Zaman);
		ozelSaldiri_5_CoroutineCalisiyorMu = false;
		ozelSaldiri_5_EfektBaslasinMi = true;
	}

	/// <summary>
	/// Meteor version of the delayed request end.
	/// </summary>
	IEnumerator OzelSaldiri_5_TekrarEtmesiniEngelle(float Zaman)
	{
		ozelSaldiri_5_CoroutineCalisiyorMu_2 = true;
		yield return new WaitForSeconds(Zaman);
		ozelSaldiri_5_CoroutineCalisiyorMu_2 = false;
		ozelSaldiri_5_YapilsinMi = false;
	}

	/// <summary>
	/// Fire phoenix version of the delayed request end.
	/// </summary>
	IEnumerator OzelSaldiri_6_TekrarEtmesiniEngelle(float Zaman)
	{
		ozelSaldiri_6_CoroutineCalisiyorMu_2 = true;
		yield return new WaitForSeconds(Zaman);
		ozelSaldiri_6_CoroutineCalisiyorMu_2 = false;
		ozelSaldiri_6_YapilsinMi = false;
	}

	/// <summary>
	/// Fire phoenix version of the delayed effect start.
	/// </summary>
	IEnumerator OzelSaldiri_6_EfektBaslasin(float Zaman)
	{
		ozelSaldiri_6_CoroutineCalisiyorMu = true;
		yield return new WaitForSeconds(Zaman);
		ozelSaldiri_6_CoroutineCalisiyorMu = false;
		ozelSaldiri_6_EfektBaslasinMi = true;
	}

	/// <summary>
	/// Plays the first clip of audioClipAdimSesi, so the array must not be empty, and then closes
	/// the gate for one walking step.
	/// </summary>
	void YuruZeminde ()
	{
		if (oyuncuUI.olduMu == false)
		{
			audio.clip = audioClipAdimSesi [0];
			audio.Play ();
			StartCoroutine(WaitForFootSteps(adimUzunluguYurume));
		}
	}

	/// <summary>
	/// Same as walking, but the gate closes for the interval passed in, either the run or the
	/// sprint step length.
	/// </summary>
	void KosZeminde (float audioStepLength)
	{
		if (oyuncuUI.olduMu == false)
		{
			audio.clip = audioClipAdimSesi [0];
			audio.Play ();
			StartCoroutine(WaitForFootSteps(audioStepLength));
		}
	}

	/// <summary>
	/// Shows the low-mana warning for 2 seconds. Callers start it only while the text is hidden.
	/// </summary>
	IEnumerator YetersizMana()
    {
        YetersizManaText.enabled = true;
        yield return new WaitForSeconds(2f);
        YetersizManaText.enabled = false;
	}

	IEnumerator SkillHazirDegil()
	{
		SkillHazirDegilText.enabled = true;
		yield return new WaitForSeconds(2f);
		SkillHazirDegilText.enabled = false;
	}

	IEnumerator SkillZatenAktif()
    {
		SkillZatenAktifText.enabled = true;
		yield return new WaitForSeconds(2f);
		SkillZatenAktifText.enabled = false;
	}
	
	/// <summary>
	/// Shows the low-stamina warning for 1 second, shorter than the other warnings.
	/// </summary>
	IEnumerator YetersizStamina()
    {
		yetersizStaminaText.enabled = true;
		yield return new WaitForSeconds(1f);
		yetersizStaminaText.enabled = false;
	}

	/// <summary>
	/// Clears the meteor pulse flag after 0.2 seconds while holding the guard, so Update starts
	/// only one of these at a time.
	/// </summary>
	IEnumerator MeteorPatladiMiFalseYap()
    {
		meteorCoroutiniCalisiyorMu = true;
        yield return new WaitForSeconds(0.2f);
		meteorPatladiMi = false;
		meteorCoroutiniCalisiyorMu = false;
	}

	/// <summary>
	/// Keeps zirhKuresiTiklandiMi set for 0.5 seconds after a press and then clears it along with
	/// the guard. FireSword and BuyuluKanat do the same for their own flags.
	/// </summary>
	IEnumerator ZirhKuresi()
    {
		zirhKuresiTiklandiMiCrCalisiyorMu = true;
		yield return new WaitForSeconds(0.5f);
		zirhKuresiTiklandiMiCrCalisiyorMu = false;
		zirhKuresiTiklandiMi = false;
	}

	IEnumerator FireSword()
    {
		fireSwordTiklandiMiCrCalisiyorMu = true;
		yield return new WaitForSeconds(0.5f);
		fireSwordTiklandiMiCrCalisiyorMu = false;
		fireSwordTiklandiMi = false;
	}

	IEnumerator BuyuluKanat()
    {
		buyuluKanatTiklandiMiCrCalisiyorMu = true;
		yield return new WaitForSeconds(0.5f);
		buyuluKanatTiklandiMiCrCalisiyorMu = false;
		buyuluKanatTiklandiMi = false;
	}

	/// <summary>
	/// Withdraws a trigger 0.2 seconds after it was set. If the trigger was already consumed, the
	/// reset has no effect; otherwise it stops a stale trigger from firing a transition later.
	/// </summary>
	IEnumerator resetleTrigger(string resetlenecekTrigger)
    {
		yield return new WaitForSeconds(0.2f);
		animatorOyuncu.ResetTrigger(resetlenecekTrigger);
    }
}
