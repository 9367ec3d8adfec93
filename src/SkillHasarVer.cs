/*
 * Applies skill damage to the object this component is attached to. It reads skill levels and
 * damage tables from the skill-selection component, and skill-effect state from the player. Area
 * skills are checked each frame in Update, by distance to the player or to the meteor blast point.
 * The fire-spike, ice-arrow and phoenix skills land through trigger callbacks instead. Each hit
 * subtracts from HasarVer.Can, shows a damage number and sets a per-skill flag that a coroutine
 * clears after a cooldown, so one skill hits at most once per window. An ice-arrow hit also
 * freezes the object for 2.75 s inside a growing and then shrinking ice block.
 */
using UnityEngine;
using System.Collections;

public class SkillHasarVer : MonoBehaviour 
{
	public GameObject Oyuncu;
	public GameObject SkillSecmeButonu;
	public Animation anim;

	//2.Power
	public float ozelSaldiri_2_1_HasarMenzili = 10.0f;
	public float ozelSaldiri_2_1_Hasari = 25.0f;
	public float ozelSaldiri_2_2_HasarMenzili = 10.0f;
	public float ozelSaldiri_2_2_Hasari = 12.5f;

	//3.Power
	public float ozelSaldiri_3_Hasari   = 40.0f;

	//4.Power
	public float ozelSaldiri_4_Hasari   = 25.0f;
	public GameObject buzKutlesi;
	private GameObject BuzKutlesi;
	/// <summary>
	/// Cooldown flags: each is set when its skill lands and cleared by the matching
	/// BekleVeHasarAlabilirYap coroutine, which blocks repeat hits in between.
	/// </summary>
	public bool ozelSaldiri_2_1_HasarAldiMi;
	public bool ozelSaldiri_2_2_HasarAldiMi;
	public bool ozelSaldiri_3_HasarAldiMi;
	public bool ozelSaldiri_4_HasarAldiMi;

	//5.Power
	public float ozelSaldiri_5_HasarMenzili = 20.0f;
	public float ozelSaldiri_5_Hasari   = 40.0f;
	public bool ozelSaldiri_5_HasarAldiMi;

	//6.Power
	public float ozelSaldiri_6_Hasari   = 30.0f;
	public bool ozelSaldiri_6_HasarAldiMi;

	//Burning/Fire
	public float yerdekiAlevHasari      = 12.5f;
	public bool yerdekiAlevlerdenHasarAldiMi;

	public bool buzIcindeHapsolduMu;
	/// <summary>
	/// This stays set through the 2_1 coroutine's 0.3 s delay plus its cooldown, so Update, which
	/// sees the active effect every frame, starts only one such coroutine at a time.
	/// </summary>
	public bool coroutineCalisiyorMuBekleVeHasarAlabilirYapOzelSaldiri_2_1;
	/// <summary>
	/// True while the ice block shrinks after a freeze; Update clears it once the scale reaches
	/// zero.
	/// </summary>
	private bool buzKutlesiErisinMi;
	private float sayacBuzKutlesi;
	/// <summary>
	/// Target size of the ice block: growing from zero at 10 units per second per axis, it gets
	/// there in about 0.54 s.
	/// </summary>
	private Vector3 buzTamBoyu = new Vector3(5.4f, 5.4f, 5.4f);

	private SkillSecmeEkraniKontrol skillSecmeEkraniKontrol;
	private HasarVer hasarVer;
	private Animation dusmanAnimation;
	private SkillBuyuEfektiKontrol skillBuyuEfektiKontrol;
	private OyuncuUI oyuncuUI;
	private OyuncuMekanikleriUI oyuncuMekanikleriUI;

	void Start ()
	{	
		// Both lookups need a tagged object in the scene; if either returns null, the GetComponent
		// calls below throw a NullReferenceException.
		Oyuncu = GameObject.FindGameObjectWithTag("Player");
		anim   = GetComponent<Animation>();
		SkillSecmeButonu = GameObject.FindGameObjectWithTag("SkillSecmeButonu");
		
		hasarVer     = GetComponent<HasarVer>();
		// This is the same Animation component as anim; Update stops it every frame while the
		// object is frozen.
		dusmanAnimation = GetComponent<Animation>();
		
		skillBuyuEfektiKontrol = Oyuncu.GetComponent<SkillBuyuEfektiKontrol>();
		
		oyuncuUI     = Oyuncu.GetComponent<OyuncuUI>();
		oyuncuMekanikleriUI = Oyuncu.GetComponent<OyuncuMekanikleriUI>();
		skillSecmeEkraniKontrol = SkillSecmeButonu.GetComponent<SkillSecmeEkraniKontrol>();
	}



	void Update()
	{		
		if(!hasarVer.olduMu)
		{
			if(buzIcindeHapsolduMu)
			{
				// Pinning the agent's destination to its own position every frame holds it in
				// place while frozen.
				GetComponent<NavMeshAgent>().destination = transform.position;
				dusmanAnimation.Stop();
				sayacBuzKutlesi += Time.deltaTime;
			}
		}
		
		if(skillBuyuEfektiKontrol.efektOzelSaldiri_2_1_OlustuMu)
		{
			// Range is measured from the player, not from the effect, so the storm reaches
			// anything within ozelSaldiri_2_1_HasarMenzili (10 by default) of the player while the
			// effect is active.
			if(Vector3.Distance(transform.position,Oyuncu.transform.position) < ozelSaldiri_2_1_HasarMenzili && !ozelSaldiri_2_1_HasarAldiMi)
			{
				if(!coroutineCalisiyorMuBekleVeHasarAlabilirYapOzelSaldiri_2_1)
				{
					StartCoroutine(BekleVeHasarAlabilirYapOzelSaldiri_2_1(1.6f));
				}
			}
		}

		if(skillBuyuEfektiKontrol.efektOzelSaldiri_2_2_OlustuMu)
		{
			if(Vector3.Distance(transform.position,Oyuncu.transform.position) < ozelSaldiri_2_2_HasarMenzili && !ozelSaldiri_2_2_HasarAldiMi)
			{
				if(!oyuncuUI.olduMu)
				{
					// Damage tables are indexed by level minus one, so level 1 reads element 0; a
					// level of 0 would index -1 and throw.
					hasarVer.Can -= skillSecmeEkraniKontrol.thunderStormSkillPowerlari_2[skillSecmeEkraniKontrol.ThunderStormLeveli-1];
					hasarVer.OlusturAlinanHasarText(skillSecmeEkraniKontrol.thunderStormSkillPowerlari_2[skillSecmeEkraniKontrol.ThunderStormLeveli-1]);
					hasarVer.hitAnimasyonuOynasinMi = true;
					ozelSaldiri_2_2_HasarAldiMi = true;
					// Unlike 2_1, this hit lands at once, and only the 2 s cooldown spaces out
					// repeats.
					StartCoroutine(BekleVeHasarAlabilirYapOzelSaldiri_2_2(2.0f));
				}
			}
		}

		if(oyuncuMekanikleriUI.meteorPatladiMi)
		{
			// Meteor range is measured from the stored blast point, 20 units by default.
			if(Vector3.Distance(transform.position,oyuncuMekanikleriUI.meteorPatlamaKonumu) < ozelSaldiri_5_HasarMenzili && !ozelSaldiri_5_HasarAldiMi)
			{
				if(!oyuncuUI.olduMu)
				{
					hasarVer.Can -= skillSecmeEkraniKontrol.meteorSkillPowerlari[skillSecmeEkraniKontrol.MeteorLeveli-1];
					hasarVer.OlusturAlinanHasarText(skillSecmeEkraniKontrol.meteorSkillPowerlari[skillSecmeEkraniKontrol.MeteorLeveli-1]);
					hasarVer.hitAnimasyonuOynasinMi = true;
					ozelSaldiri_5_HasarAldiMi = true;
					StartCoroutine(BekleVeHasarAlabilirYapOzelSaldiri_5(2.0f));
				}
			}
		}

		// The block grows until it matches full size. The magnitude check clamps overshoot,
		// because a frame's step rarely lands exactly on 5.4; at 60 fps each step adds about 0.167
		// per axis.
		if(buzIcindeHapsolduMu && BuzKutlesi.transform.localScale != buzTamBoyu)
		{
			BuzKutlesi.transform.localScale += Vector3.one * 10.0f * Time.deltaTime;
			if(BuzKutlesi.transform.localScale.magnitude > buzTamBoyu.magnitude)
			{
				BuzKutlesi.transform.localScale = buzTamBoyu;
			}
		}

		else if(buzKutlesiErisinMi)
		{
			BuzKutlesi.transform.localScale -= Vector3.one * 10.0f * Time.deltaTime;
			// Checking x alone is enough, because all three axes shrink equally from a uniform
			// size.
			if(BuzKutlesi.transform.localScale.x < 0.0f)
			{
				BuzKutlesi.transform.localScale = Vector3.zero;
				buzKutlesiErisinMi = false;
			}
		}
	}

	/// <summary>
	/// Waits, then applies the first thunder-storm damage and sets the 2_1 flag without ever
	/// clearing it.
	/// </summary>
	IEnumerator BekletVeHasarVerOzelSaldiri_2_1(float Zaman)
	{
		yield return new WaitForSeconds(Zaman);
		if(!oyuncuUI.olduMu)
		{
			hasarVer.Can -= skillSecmeEkraniKontrol.thunderStormSkillPowerlari_1[skillSecmeEkraniKontrol.ThunderStormLeveli-1];
			hasarVer.OlusturAlinanHasarText(skillSecmeEkraniKontrol.thunderStormSkillPowerlari_1[skillSecmeEkraniKontrol.ThunderStormLeveli-1]);
			hasarVer.hitAnimasyonuOynasinMi = true;
			ozelSaldiri_2_1_HasarAldiMi = true;
		}
	}
	
	/// <summary>
	/// Clears the burning-ground flag after the given delay.
	/// </summary>
	IEnumerator BekleVeHasarAlabilirYapYerdekiAlevler(float hasarAlabilmeSikligi)
	{
		yield return new WaitForSeconds(hasarAlabilmeSikligi);
		yerdekiAlevlerdenHasarAldiMi = false;
	}

	/// <summary>
	/// The hit lands 0.3 s after the object enters range, then the flag stays set for
	/// hasarAlabilmeSikligi more seconds; with the 1.6 s passed from Update, the storm hits at most
	/// once every 1.9 s.
	/// </summary>
	IEnumerator BekleVeHasarAlabilirYapOzelSaldiri_2_1(float hasarAlabilmeSikligi)
	{
		coroutineCalisiyorMuBekleVeHasarAlabilirYapOzelSaldiri_2_1 = true;

		yield return new WaitForSeconds(0.3f);
		
		if(!oyuncuUI.olduMu)
		{
			hasarVer.Can -= skillSecmeEkraniKontrol.thunderStormSkillPowerlari_1[skillSecmeEkraniKontrol.ThunderStormLeveli-1];
			hasarVer.OlusturAlinanHasarText(skillSecmeEkraniKontrol.thunderStormSkillPowerlari_1[skillSecmeEkraniKontrol.ThunderStormLeveli-1]);
			hasarVer.hitAnimasyonuOynasinMi = true;
			ozelSaldiri_2_1_HasarAldiMi = true;
		}

		yield return new WaitForSeconds(hasarAlabilmeSikligi);
		ozelSaldiri_2_1_HasarAldiMi = false;

		coroutineCalisiyorMuBekleVeHasarAlabilirYapOzelSaldiri_2_1 = false;
	}

	IEnumerator BekleVeHasarAlabilirYapOzelSaldiri_2_2(float hasarAlabilmeSikligi)
	{
		yield return new WaitForSeconds(hasarAlabilmeSikligi);
		ozelSaldiri_2_2_HasarAldiMi = false;
	}

	IEnumerator BekleVeHasarAlabilirYapOzelSaldiri_3(float hasarAlabilmeSikligi)
	{
		yield return new WaitForSeconds(hasarAlabilmeSikligi);
		ozelSaldiri_3_HasarAldiMi = false;
	}

	IEnumerator BekleVeHasarAlabilirYapOzelSaldiri_4(float hasarAlabilmeSikligi)
	{
		yield return new WaitForSeconds(hasarAlabilmeSikligi);
		ozelSaldiri_4_HasarAldiMi = false;
	}

	IEnumerator BekleVeHasarAlabilirYapOzelSaldiri_5(float hasarAlabilmeSikligi)
	{
		yield return new WaitForSeconds(hasarAlabilmeSikligi);
		ozelSaldiri_5_HasarAldiMi = false;
	}

	IEnumerator BekleVeHasarAlabilirYapOzelSaldiri_6(float hasarAlabilmeSikligi)
	{
		yield return new WaitForSeconds(hasarAlabilmeSikligi);
		ozelSaldiri_6_HasarAldiMi = false;
	}

	/// <summary>
	/// Runs every physics step while the colliders overlap; the 1.6 s cooldown in
	/// OzelSaldiri_3_HasarVer keeps a fire spike from hitting on every step.
	/// </summary>
	void OnTriggerStay(Collider temas)
	{
		//Inferno/FireFissure
		if(temas.gameObject.tag == "FireSpike" && skillBuyuEfektiKontrol.efektOzelSaldiri_3_OlustuMu)
		{
			OzelSaldiri_3_HasarVer();
		}
	}
	
	void OnTriggerEnter(Collider temas)
	{
		//Ice Arrow
		if(temas.gameObject.tag == "Ice_Arrow")
		{
			OzelSaldiri_4_HasarVer();
			// The freeze starts even when the damage cooldown blocks the hit. Each arrow spawns a
			// new block scaled from zero, and the reference moves to it, while any older block
			// keeps its own destroy timer.
			BuzKutlesi = Instantiate(buzKutlesi,transform.position,Quaternion.identity) as GameObject;
			BuzKutlesi.transform.localScale = Vector3.zero;
			// 4 s covers the 2.75 s freeze plus about 0.54 s of shrinking, so the block normally
			// reaches zero size before it is destroyed.
			Destroy(BuzKutlesi,4.0f);
			// A new hit restarts the freeze timer and stops a shrink still running.
			StopCoroutine("BuzKutlesiErisin");
			StartCoroutine("BuzKutlesiErisin");
			buzIcindeHapsolduMu = true;
			buzKutlesiErisinMi = false;
		}
		
		//FirePhoenix		
		else if(temas.gameObject.tag == "Fire_Phoenix")
		{
			OzelSaldiri_6_HasarVer();
		}
	}
	
	/// <summary>
	/// The three skill handlers share one pattern: skip during cooldown or while oyuncuUI.olduMu is
	/// set, subtract the level's table value, show it, flag a hit on HasarVer, then start a 1.6 s
	/// cooldown.
	/// </summary>
	void OzelSaldiri_3_HasarVer()
	{
		if(!ozelSaldiri_3_HasarAldiMi)
		{
			if(!oyuncuUI.olduMu)
			{
				hasarVer.Can -= skillSecmeEkraniKontrol.fireFissureSkillPowerlari[skillSecmeEkraniKontrol.FireFissureLeveli-1];
				hasarVer.OlusturAlinanHasarText(skillSecmeEkraniKontrol.fireFissureSkillPowerlari[skillSecmeEkraniKontrol.FireFissureLeveli-1]);
				hasarVer.hitAnimasyonuOynasinMi = true;
				ozelSaldiri_3_HasarAldiMi = true;
				StartCoroutine(BekleVeHasarAlabilirYapOzelSaldiri_3(1.6f));
			}
		}
	}
	
	void OzelSaldiri_4_HasarVer()
	{
		if(!ozelSaldiri_4_HasarAldiMi)
		{
			if(!oyuncuUI.olduMu)
			{
				hasarVer.Can -= skillSecmeEkraniKontrol.iceArrowSkillPowerlari[skillSecmeEkraniKontrol.IceArrowLeveli-1];
				hasarVer.OlusturAlinanHasarText(skillSecmeEkraniKontrol.iceArrowSkillPowerlari[skillSecmeEkraniKontrol.IceArrowLeveli-1]);
				hasarVer.hitAnimasyonuOynasinMi = true;
				ozelSaldiri_4_HasarAldiMi = true;
				StartCoroutine(BekleVeHasarAlabilirYapOzelSaldiri_4(1.6f));
			}
		}
	}
	
	void OzelSaldiri_6_HasarVer()
	{
		if(!ozelSaldiri_6_HasarAldiMi)
		{
			if(!oyuncuUI.olduMu)
			{
				hasarVer.Can -= skillSecmeEkraniKontrol.firePhoenixSkillPowerlari[skillSecmeEkraniKontrol.FirePhoenixLeveli-1];
				hasarVer.OlusturAlinanHasarText(skillSecmeEkraniKontrol.firePhoenixSkillPowerlari[skillSecmeEkraniKontrol.FirePhoenixLeveli-1]);
				hasarVer.hitAnimasyonuOynasinMi = true;
				ozelSaldiri_6_HasarAldiMi = true;
				StartCoroutine(BekleVeHasarAlabilirYapOzelSaldiri_6(1.6f));
			}
		}
	}
	
	/// <summary>
	/// Ends the freeze after 2.75 s and hands the block to the shrink branch in Update; the closing
	/// 0.4 s wait changes no state.
	/// </summary>
	IEnumerator BuzKutlesiErisin()
	{
		yield return new WaitForSeconds(2.75f);
		buzKutlesiErisinMi = true;
		buzIcindeHapsolduMu = false;
		yield return new WaitForSeconds(0.4f);
	}
}
