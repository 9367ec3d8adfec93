/*
 * Moves a player character each frame from touch-joystick input and, in the physics step, swings a
 * camera pivot back behind it on request. Update reads both axes and passes them to
 * PlayerMovement. It then faces the character along the input direction in the
 * OyuncuHareketYardimci helper's frame, keeping only yaw. PlayerMovement turns input, jump lift,
 * built-up fall speed and gravity into one CharacterController move, and adds the distance covered
 * toward travel achievements. Both methods stop once OyuncuUI.olduMu is set.
 */
using UnityEngine;
using TouchControlsKit;

public class OyuncuHareket : MonoBehaviour
{
	public Animation animationTarget;
	public float hizliKosmaHizi = 400.0f;
	public float ziplamaHizi = 50.0f;
	public float ziplamaHizi2 = 75.0f;
	public float ziplamaHiziKosarken = 50.0f;
	public float ziplamaHiziKosarken2 = 60.0f;
	public float kosarkenZiplamaKatsayisi = 1.0f;
	public float yercekimi = 9.81f;
	public float kameraOtomatikDonmeHizi = 10.0f;
	public RectTransform LootEkrani;
	private Vector3 kameraYonuYatay = Vector3.zero;
	public float ziplamaBaslangicHizi_1 = 1.0f;
	public float dusmeHiziKatsayisi = 1.0f;
	public float dusmeHiziAzami = 1.0f;
	public AchievementsManager achievementsManager;
	public float seyahatEdilenMesafe;
	public Vector3 birFrameOncekiKonum;
	private Transform myTransform;
	private CharacterController controller;
	public float ekHiz = 0;
	public float ekHiz2 = 0;
	public Transform KameraCark;
	public Transform OyuncuHareketYardimci;
	public Quaternion YardimciRotasyon;
	public Vector3 YardimciVektor;
	public Vector3 YardimciVektor2;
	public Vector3 YardimciVektor3;
	public Vector3 YardimciVektor4;
	public Vector3 YardimciVektor5;
	public bool kameraOyuncununArkasinaGecsinMi;
	private OyuncuMekanikleriUI oyuncuMekanikleriUI;
	private float hedefKameraAcisi = 0;
	/// <summary>
	/// Downward speed built up while airborne; cleared on landing and when a jump's rise ends.
	/// </summary>
	public float dusmeHiziSuanki;
	private float sayacYukselme_1 = 0;
	private float sayacYukselme_2 = 0;
	private Vector3 movement;
	private Animator animatorOyuncu;

	void Start ()
	{

	}

	void Awake ()
	{
		oyuncuMekanikleriUI = GetComponent<OyuncuMekanikleriUI>();
		myTransform = transform;
		controller = GetComponent<CharacterController> ();
        animatorOyuncu = GetComponent<Animator>();
	}

	/// <summary>
	/// Pressing JoystickYardimci without btnTouchpadYardimci latches
	/// kameraOyuncununArkasinaGecsinMi. While it is latched, each step sets a target yaw a little
	/// from the camera's own toward the character's and Slerps to it. This continues until the yaw
	/// difference drops under 5 degrees or the touchpad button is held.
	/// </summary>
	void FixedUpdate ()
	{
		myTransform = transform;

		if (!GetComponent<OyuncuUI>().olduMu)
		{
		if (!kameraOyuncununArkasinaGecsinMi)
		{
		if (InputManager.GetButton("JoystickYardimci") && !InputManager.GetButton("btnTouchpadYardimci"))
		{
		kameraOyuncununArkasinaGecsinMi = true;
		}
		}
		else
		{
		float dereceFarki = 0;
		dereceFarki = Mathf.Abs(KameraCark.transform.eulerAngles.y - myTransform.eulerAngles.y);
		hedefKameraAcisi = KameraCark.transform.eulerAngles.y;

		// ilk once karakterin onune ve kamera yonunun onune gore olan acisini alsin
		kameraYonuYatay = new Vector3(KameraCark.transform.forward.x, 0, KameraCark.transform.forward.z);
		float karakterOnuKameraYonu = Vector3.Angle(kameraYonuYatay, myTransform.forward);

		// kameranin acisini degistirirken Slerp ile en kisa mesafeden azalt veya arttir

		if (karakterOnuKameraYonu > 60)
		{
		// Reached only when the camera faces more than 60 degrees away from the character. Under
		// 180 degrees of raw yaw difference the target moves straight toward the character;
		// otherwise it goes the other way across 0/360. Example: camera 10 and character 300 give
		// 290 with the camera smaller, so the target falls, 10 → 0 → 300, a 70-degree turn.
		if (dereceFarki < 180)
		{
		if (KameraCark.transform.eulerAngles.y < myTransform.eulerAngles.y)
		{
		if (karakterOnuKameraYonu < 180)
		{
		// The camera only turns toward the character while it is moving. While standing still,
		// hedefKameraAcisi stays at the camera's current yaw and the Slerp below changes nothing.
		if (oyuncuMekanikleriUI.speed != 0)
		{
		// The target is reset to the camera's yaw every step, so the offset never adds up. At a
		// 0.02 s step and the default speed of 10 it is 0.2 degrees, or 0.3 in the 1.5 branches.
		hedefKameraAcisi += Time.fixedDeltaTime * kameraOtomatikDonmeHizi;
		}
		}
		else
		{
		if (oyuncuMekanikleriUI.speed != 0)
		{
		hedefKameraAcisi += Time.fixedDeltaTime * kameraOtomatikDonmeHizi * 1.5f;
		}
		}
		}
		else
		{
		if (karakterOnuKameraYonu < 180)
		{
		if (oyuncuMekanikleriUI.speed != 0)
		{
		hedefKameraAcisi -= Time.fixedDeltaTime * kameraOtomatikDonmeHizi;
		}
		}
		else
		{
		if (oyuncuMekanikleriUI.speed != 0)
		{
		hedefKameraAcisi -= Time.fixedDeltaTime * kameraOtomatikDonmeHizi * 1.5f;
		}
		}
		}
		}
		else
		{
		if (KameraCark.transform.eulerAngles.y < myTransform.eulerAngles.y)
		{
		if (karakterOnuKameraYonu < 180)
		{
		if (oyuncuMekanikleriUI.speed != 0)
		{
		hedefKameraAcisi -= Time.fixedDeltaTime * kameraOtomatikDonmeHizi;
		}
		}
		else
		{
		if (oyuncuMekanikleriUI.speed != 0)
		{
		hedefKameraAcisi -= Time.fixedDeltaTime * kameraOtomatikDonmeHizi * 1.5f;
		}
		}
		}
		else
		{
		if (karakterOnuKameraYonu < 180)
		{
		if (oyuncuMekanikleriUI.speed != 0)
		{
		hedefKameraAcisi += Time.fixedDeltaTime * kameraOtomatikDonmeHizi;
		}
		}
		else
		{
		if (oyuncuMekanikleriUI.speed != 0)
		{
		hedefKameraAcisi += Time.fixedDeltaTime * kameraOtomatikDonmeHizi * 1.5f;
		}
		}
		}
		}
		}
		// Time.deltaTime read inside FixedUpdate returns the fixed step, so the blend fraction is
		// 0.2 at those same values.
		KameraCark.transform.eulerAngles = Vector3.Slerp(KameraCark.transform.eulerAngles, new Vector3(KameraCark.transform.eulerAngles.x, hedefKameraAcisi, KameraCark.transform.eulerAngles.z), Time.deltaTime * kameraOtomatikDonmeHizi);
		if (dereceFarki < 5 || InputManager.GetButton("btnTouchpadYardimci"))
		{
		kameraOyuncununArkasinaGecsinMi = false;
		}
		}
		}
	}

	/// <summary>
	/// A zero input vector is skipped, so the character keeps its last facing when the stick is
	/// centred. Pitch and roll are then stripped so it stays upright.
	/// </summary>
	void Update()
	{
		if (!GetComponent<OyuncuUI>().olduMu)
		{
		YardimciVektor4 = new Vector3(0, 0, 0);
		YardimciVektor5 = new Vector3(0, 0, 0);

		float h = InputManager.GetAxis("Joystick", "Horizontal");
		float v = InputManager.GetAxis("Joystick", "Vertical");

		Vector3 relative = OyuncuHareketYardimci.right * h  + OyuncuHareketYardimci.forward * v;

		PlayerMovement(h, v);

		if (relative != Vector3.zero)
		{
		myTransform.rotation = Quaternion.LookRotation(relative, Vector3.up);
		}

		YardimciVektor = myTransform.rotation.eulerAngles;
		YardimciVektor.x = 0;
		YardimciVektor.z = 0;
		myTransform.rotation = Quaternion.Euler(YardimciVektor);
		}
	}

	void PlayerMovement(float horizontal, float vertical)
	{
		if (oyuncuMekanikleriUI.ilkZiplamaYukseliyorMu)
		{
			if (sayacYukselme_1 == 0)
			{
				movement.y = ziplamaBaslangicHizi_1;
			}
			sayacYukselme_2 = 0;
			sayacYukselme_1 += Time.deltaTime;
			// The first rise ends after 0.35 s and the second after 0.375 s; zeroing fall speed
			// makes the descent start from rest.
			if (sayacYukselme_1 > 0.35f)
			{
				dusmeHiziSuanki = 0;
				movement.y = 0;
				sayacYukselme_1 = 0;
			}
		}
		if (oyuncuMekanikleriUI.ikinciZiplamaYukseliyorMu)
		{
			if (sayacYukselme_2 == 0)
			{
				movement.y = ziplamaBaslangicHizi_1;
			}
			sayacYukselme_1 = 0;
			sayacYukselme_2 += Time.deltaTime;
			if (sayacYukselme_2 > 0.375f)
			{
				dusmeHiziSuanki = 0;
				movement.y = 0;
				sayacYukselme_2 = 0;
			}
		}

		// Flattening the helper keeps its forward and right horizontal, so full stick gives 10
		// units per second: v = 1 at 0.016 s is 0.16 units.
		YardimciVektor = OyuncuHareketYardimci.transform.rotation.eulerAngles;
		YardimciVektor.x = 0;
		YardimciVektor.z = 0;
		OyuncuHareketYardimci.transform.rotation = Quaternion.Euler(YardimciVektor);

		movement = OyuncuHareketYardimci.forward * vertical * 10;
		movement += OyuncuHareketYardimci.right * horizontal * 10;
		movement *= Time.deltaTime;

		// Outside a rise, fall speed grows by dusmeHiziKatsayisi per second until it reaches
		// dusmeHiziAzami, and it is subtracted whole each frame.
		if (!oyuncuMekanikleriUI.ilkZiplamaYukseliyorMu && !oyuncuMekanikleriUI.ikinciZiplamaYukseliyorMu && movement.y > -1f)
		{
		if (dusmeHiziSuanki < dusmeHiziAzami)
		{
		dusmeHiziSuanki += dusmeHiziKatsayisi * Time.deltaTime;
		}
		movement.y -= dusmeHiziSuanki;
		}

		// isGrounded reflects the previous Move call.
		if (controller.isGrounded)
		{
		dusmeHiziSuanki = 0;
		}

		if (GetComponent<OyuncuMekanikleriUI>().yetenekHizliKossunMu)
		{
		movement.x *= 1.75f;
		movement.z *= 1.75f;
		}

		// Lift per frame is a Lerp from the start lift toward 0 by ziplamaHizi × deltaTime, with
		// the fraction clamped at 1. Start 1, ziplamaHizi 50 and 0.01 s give 0.5; 0.02 s or longer
		// gives 0. Fast running scales the start by 1.25, and the second jump scales it by 1.625.
		if (GetComponent<OyuncuMekanikleriUI>().ilkZiplamaYukseliyorMu && !GetComponent<OyuncuMekanikleriUI>().ikinciZiplamaYapilsinMi)
		{
		if (!GetComponent<OyuncuMekanikleriUI>().yetenekHizliKossunMu)
		{
		movement.y = Mathf.Lerp(ziplamaBaslangicHizi_1, 0, ziplamaHizi * Time.deltaTime);
		}
		else
		{
		movement.y = Mathf.Lerp(ziplamaBaslangicHizi_1 * 1.25f, 0, ziplamaHizi * Time.deltaTime);
		}
		}

		if (GetComponent<OyuncuMekanikleriUI>().ikinciZiplamaYukseliyorMu && !controller.isGrounded)
		{
		if (GetComponent<OyuncuMekanikleriUI>().yetenekHizliKossunMu)
		{
		movement.y = Mathf.Lerp(ziplamaBaslangicHizi_1 * 1.625f * 1.25f, 0, ziplamaHizi * Time.deltaTime);
		}
		else
		{
		movement.y = Mathf.Lerp(ziplamaBaslangicHizi_1 * 1.625f, 0, ziplamaHizi * Time.deltaTime);
		}
		}

		// There is no move at all while attacking, shooting, special-attacking, blocking or in
		// CAST. Gravity is subtracted and y is then doubled; e.g. 9.81 at 0.02 s takes 0.196 off
		// first.
		if (!oyuncuMekanikleriUI.saldiriYapiliyorMu && !oyuncuMekanikleriUI.okAtiliyorMu && !oyuncuMekanikleriUI.ozelSaldiri_1_YapilsinMi && !oyuncuMekanikleriUI.bloklasinMi)
		{
			if (!animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName ("CAST"))
			{
				movement.y -= yercekimi * Time.deltaTime;
				movement.Set (movement.x, movement.y * 2, movement.z);

				controller.Move(movement);

				// Distance is tracked only below level 5, which keeps the index into
				// travelAchiGerekliMiktarlar under 5. Frames with horizontal input add a tenth of
				// the position change, and a change of 10 units or more in one frame is discarded.
				if (achievementsManager.travelAchiSeviyesi < 5)
				{
				if (movement.x != 0 || movement.z != 0)
				{
				float birFrameIcinGidilenMesafe = Vector3.Magnitude(transform.position - birFrameOncekiKonum)/10;
				if (birFrameIcinGidilenMesafe < 1)
				{
				seyahatEdilenMesafe += birFrameIcinGidilenMesafe;

				// This code never resets the running total, so thresholds are cumulative. Crossing
				// one raises the level and saves it with the distance, then shows the localized
				// travel notice on achievement page 4.
				if (seyahatEdilenMesafe > achievementsManager.travelAchiGerekliMiktarlar[achievementsManager.travelAchiSeviyesi])
				{
				OyuncuUI oyuncuUI = GetComponent<OyuncuUI>();

				achievementsManager.travelAchiSeviyesi++;

				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TravelAchiSeviyesi",achievementsManager.travelAchiSeviyesi);

				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("SeyahatEdilenMesafe",seyahatEdilenMesafe);

				oyuncuUI.AchievementsManager.GosterUyariAchiKazanildi();
				oyuncuUI.AchievementsManager.suAndaGosterilenAchiSayfaIndexi = 4;

				oyuncuUI.AchievementsManager.AchiKazanildiUyari.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = KALocalization.Get("DefeatAchiIsimTravel");
				}
				}
				}

				birFrameOncekiKonum = transform.position;
				}
			}
		}
	}
}
