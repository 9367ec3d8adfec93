/*
 * Plays the player's voice and effort sounds on this object's AudioSource, choosing them each
 * frame from the player's layer-0 Animator state and transition hashes and from request flags and
 * timers on OyuncuMekanikleriUI. Start must run first, because Update reads the components it
 * caches from Player. Every line shares the one source, so starting any clip replaces whatever was
 * loaded. Per-ability konusabilir flags, held false by the Bekle coroutines for a clip's length,
 * keep an ability line from restarting. While alive the player gets hurt, jump, enchant, attack
 * and ability lines; once olduMu is set only the death clip plays.
 */
using UnityEngine;
using System.Collections;

public class Konusma : MonoBehaviour {

	public GameObject Player;

	/// <summary>
	/// Read at fixed indexes 0 and 2 through 9 by the ability methods, so it needs at least ten
	/// entries.
	/// </summary>
	public AudioClip[] OzelYetenekSesleri;		//ozel yetenek sesleri
	public AudioClip[] TemelSaldiriSesleri;		//temel saldiri sesleri
	public AudioClip[] DayakYemeSesleri;		//hasar aldigindaki sesleri
	public AudioClip OlmeSesi;
	public AudioClip ziplamaSesi;
	public AudioClip ziplamaSesi2;
	public AudioClip yereDusmeSesi;

	/// <summary>
	/// Set for the 0.5 s that KonusTemelSaldiri runs, so one attack swing starts that coroutine
	/// only once.
	/// </summary>
	private bool temelSaldiriSesiCikiyorMu;
	/// <summary>
	/// Set when a hurt clip is picked and cleared by Update after 0.6 s, so repeated calls during
	/// one hit reuse that pick instead of rolling a new one.
	/// </summary>
	private bool dayakYemeKlibiSecildiMi;
	private bool olmeKlibiSecildiMi;

	/// <summary>
	/// Timer shared by the hurt and death pick flags; it counts up only while one of them is set
	/// and resets to 0 once past 0.6 s.
	/// </summary>
	public float sayacDayakYeme; 
	private OyuncuMekanikleriUI oyuncuMekanikleriUI;
	private OyuncuUI oyuncuUI;
	/// <summary>
	/// True during the 0.5 s wait in GeciktirSilahKonusma, so the weapon enchant line is queued
	/// once rather than once per frame.
	/// </summary>
	private bool silahKonusmaGeciktiriliyorMu;

	private Animator animatorOyuncu;			
	public AnimatorStateInfo currentBaseState;	
	public AnimatorTransitionInfo currentBaseTransition;	
	/// <summary>
	/// Each of these is false while its Bekle coroutine waits out the clip length, which blocks the
	/// matching line from starting again.
	/// </summary>
	private bool konusabilirSilahEnchant = true;
	private bool konusabilirZirhKuresi = true;
	private bool konusabilirBuyuluKanat = true;
	private bool konusabilir3luYildirim = true;
	private bool konusabilirBuzOku = true;
	private bool konusabilirFireSpikesFissure = true;
	private bool konusabilirDayakYeme = true;
	private bool konusabilirHeal = true;
	private bool konusabilirMeteor = true;
	private bool konusabilirFirePhoenix = true;

	/// <summary>
	/// Full-path hashes, compared against AnimatorStateInfo.nameHash on layer 0.
	/// </summary>
	static int saldiri_1State = Animator.StringToHash("Base Layer.SALDIRI_1");	
	static int saldiri_2State = Animator.StringToHash("Base Layer.SALDIRI_2");
	static int saldiri_3State = Animator.StringToHash("Base Layer.SALDIRI_3");
	static int saldiri_4State = Animator.StringToHash("Base Layer.SALDIRI_4");
	static int deathState = Animator.StringToHash("Base Layer.DEATH");

	/// <summary>
	/// Transition hashes use the "From -&gt; To" form that AnimatorTransitionInfo.nameHash reports;
	/// they match only while the blend runs, which can span several frames.
	/// </summary>
	static int combatidleToHit = Animator.StringToHash("Base Layer.COMBAT_IDLE -> Base Layer.HIT");
	static int walkToHit = Animator.StringToHash("Base Layer.WALK -> Base Layer.HIT");
	static int runToHit = Animator.StringToHash("Base Layer.RUN -> Base Layer.HIT");

	static int idleToCast = Animator.StringToHash("Base Layer.IDLE -> Base Layer.CAST");
	static int combatidleToCast = Animator.StringToHash("Base Layer.COMBAT_IDLE -> Base Layer.CAST");
	static int hitToCast = Animator.StringToHash("Base Layer.HIT -> Base Layer.CAST");
	static int runToCast = Animator.StringToHash("Base Layer.RUN -> Base Layer.CAST");
	static int walkToCast = Animator.StringToHash("Base Layer.WALK -> Base Layer.CAST");


	// Use this for initialization
	void Start () {

		oyuncuMekanikleriUI = Player.GetComponent<OyuncuMekanikleriUI>();
		oyuncuUI = Player.GetComponent<OyuncuUI>();		
		animatorOyuncu = Player.GetComponent<Animator>();

	}
	
	void FixedUpdate () {

		
	}

	void Update() {

		// Read once per frame; every check below uses these snapshots.
		currentBaseState = animatorOyuncu.GetCurrentAnimatorStateInfo(0);
		currentBaseTransition = animatorOyuncu.GetAnimatorTransitionInfo(0);

		if (!oyuncuUI.olduMu) {

			//OYUNCU DAYAK YEDİĞİ ZAMAN SES ÇALSIN
			if(currentBaseTransition.nameHash == combatidleToHit || 
			   currentBaseTransition.nameHash == walkToHit ||
			   currentBaseTransition.nameHash == runToHit) {
				// A Time.timeScale of 0 means paused, and no new line starts then.
				if(Time.timeScale != 0) {
					KonusDayakYeme();
				}
			}


			//ZIPLAMA SESLERİ ÇIKARMA
			if(oyuncuMekanikleriUI.ziplamaSesiCiksinMi) {
				if(Time.timeScale != 0) {
					KonusZiplama();
				}
				// Cleared even when paused, so a jump request made while paused is dropped rather
				// than played later.
				oyuncuMekanikleriUI.ziplamaSesiCiksinMi = false;
			}
			if(oyuncuMekanikleriUI.ikinciZiplamaSesiCiksinMi) {
				if(Time.timeScale != 0) {
					KonusIkinciZiplama();
				}
				oyuncuMekanikleriUI.ikinciZiplamaSesiCiksinMi = false;
			}

	
			//ITEM ENCHANTLARADA KONUSMA
			if (oyuncuMekanikleriUI.silahEnchantiAktifMi && oyuncuMekanikleriUI.sayacSilahEnchantSuresi < 0.2f) {
				if(Time.timeScale != 0) {
					KonusSilahEnchant();
				}
			}	
			if (oyuncuMekanikleriUI.zirhKuresiAktifMi && oyuncuMekanikleriUI.sayacZirhKuresiSuresi < 0.2f) {
				if(Time.timeScale != 0) {
					KonusZirhKuresi();
				}
			}
			if (oyuncuMekanikleriUI.buyuluKanatAktifMi  && oyuncuMekanikleriUI.sayacBuyuluKanatSuresi < 0.2f) {
				if(Time.timeScale != 0) {
					KonusBuyuluKanat();
				}
			}

					
			//OYUNCU TEMEL SALDIRI SESİ
			if (currentBaseState.nameHash == saldiri_1State && currentBaseState.normalizedTime < 0.5f ||
			    currentBaseState.nameHash == saldiri_2State && currentBaseState.normalizedTime < 0.5f ||
			    currentBaseState.nameHash == saldiri_3State && currentBaseState.normalizedTime < 0.5f ||
			    currentBaseState.nameHash == saldiri_4State && currentBaseState.normalizedTime < 0.5f) {
				if(!temelSaldiriSesiCikiyorMu) {
					if(Time.timeScale != 0) {
						StartCoroutine(KonusTemelSaldiri());
					}
				}
			}





			//DAYAK YEME GECIKTIRME
			if(dayakYemeKlibiSecildiMi) {
				sayacDayakYeme += Time.deltaTime;
				if(sayacDayakYeme > 0.6f) {
					dayakYemeKlibiSecildiMi = false;
					sayacDayakYeme = 0;
				}
			}

			if(olmeKlibiSecildiMi) {
				sayacDayakYeme += Time.deltaTime;
				if(sayacDayakYeme > 0.6f) {
					olmeKlibiSecildiMi = false;
					sayacDayakYeme = 0;
				}
			}



			//OZEL SALDIRI KONUSMA
			if (currentBaseTransition.nameHash == idleToCast ||
			    currentBaseTransition.nameHash == combatidleToCast || 
			    currentBaseTransition.nameHash == hitToCast ||
			    currentBaseTransition.nameHash == runToCast ||
			    currentBaseTransition.nameHash == walkToCast) {
				// Ability 2 sits on its own if, outside the else-if chain, so if it is set along
				// with another flag both methods run and the later one replaces its clip. The
				// chain itself plays only the first set flag, in the order 3, 4, 1, 5, 6.
				if (oyuncuMekanikleriUI.ozelSaldiri_2_YapilsinMi) {
					if(Time.timeScale != 0) {
						Konus3luYildirim();
					}
				}
				if (oyuncuMekanikleriUI.ozelSaldiri_3_YapilsinMi) {
					if(Time.timeScale != 0) {
						KonusFireSpikesFissure();
					}
				}
				else if (oyuncuMekanikleriUI.ozelSaldiri_4_YapilsinMi) {
					if(Time.timeScale != 0) {
						KonusBuzOku();
					}
				}
				else if (oyuncuMekanikleriUI.ozelSaldiri_1_YapilsinMi) {
					if(Time.timeScale != 0) {
						KonusHeal();
					}
				}
				else if (oyuncuMekanikleriUI.ozelSaldiri_5_YapilsinMi) {
					if(Time.timeScale != 0) {
						KonusMeteor();
					}
				}
				else if (oyuncuMekanikleriUI.ozelSaldiri_6_YapilsinMi) {
					if(Time.timeScale != 0) {
						KonusFirePhoenix();
					}
				}
			}
		}
		else {
			//OLME SESI
			if (currentBaseState.nameHash == deathState) {
				// Skipped while the death clip is already loaded, so later frames in the death
				// state do not restart it.
				if(Time.timeScale != 0 && audio.clip != OlmeSesi) {
					KonusOlme();
				}
			}

			// Runs every frame after death: any other clip is unloaded at once, and the death clip
			// is unloaded once it finishes.
			if(audio.clip != null) {
				if(audio.clip != OlmeSesi) {
					audio.clip = null;
				}			
				else if(!audio.isPlaying) {
					audio.clip = null;
				}
			}
		}


	}


	/// <summary>
	/// Starts a 0.5 s delayed play of slot 0. The lock is taken only when the clip starts, so until
	/// then the delay flag alone stops repeat calls.
	/// </summary>
	void KonusSilahEnchant() {
		if(konusabilirSilahEnchant) {
			if(!silahKonusmaGeciktiriliyorMu) {
				StartCoroutine(GeciktirSilahKonusma());
			}
		}
	}

	/// <summary>
	/// Holds the weapon enchant lock for the given seconds; the other Bekle coroutines do the same
	/// for their own flags.
	/// </summary>
	IEnumerator BekleSilahEnchantIcin(float konusmaSuresi) {
		konusabilirSilahEnchant = false;
		yield return new WaitForSeconds(konusmaSuresi);
		konusabilirSilahEnchant = true;
	}

	IEnumerator GeciktirSilahKonusma() {
		silahKonusmaGeciktiriliyorMu = true;
		yield return new WaitForSeconds(0.5f);
		silahKonusmaGeciktiriliyorMu = false;
		audio.clip = null;
		audio.clip = OzelYetenekSesleri[0];
		audio.Play();
		// The wait equals the clip's length; for example, a 1.5 s clip keeps the line locked for
		// 1.5 s from the moment it starts.
		StartCoroutine(BekleSilahEnchantIcin(audio.clip.length));
	}


	/// <summary>
	/// Plays slot 2 unless that same clip is already playing or its lock is held; any other playing
	/// line is cut off.
	/// </summary>
	void KonusZirhKuresi() {
		if(!audio.isPlaying || audio.clip != OzelYetenekSesleri[2]) {
			if(konusabilirZirhKuresi) {
				audio.clip = null;
				audio.clip = OzelYetenekSesleri[2];
				audio.Play();
				StartCoroutine(BekleZirhKuresiIcin(audio.clip.length));
			}
		}
	}
	
	IEnumerator BekleZirhKuresiIcin(float konusmaSuresi) {
		konusabilirZirhKuresi = false;
		yield return new WaitForSeconds(konusmaSuresi);
		konusabilirZirhKuresi = true;
	}


	/// <summary>
	/// Same rule as KonusZirhKuresi, for slot 9.
	/// </summary>
	void KonusBuyuluKanat() {
		if(!audio.isPlaying || audio.clip != OzelYetenekSesleri[9]) {
			if(konusabilirBuyuluKanat) {
				audio.clip = null;
				audio.clip = OzelYetenekSesleri[9];
				audio.Play();
				StartCoroutine(BekleBuyuluKanatIcin(audio.clip.length));
			}
		}
	}
	
	IEnumerator BekleBuyuluKanatIcin(float konusmaSuresi) {
		konusabilirBuyuluKanat = false;
		yield return new WaitForSeconds(konusmaSuresi);
		konusabilirBuyuluKanat = true;
	}


	/// <summary>
	/// Same rule, for slot 6.
	/// </summary>
	void KonusHeal() {
		if(!audio.isPlaying || audio.clip != OzelYetenekSesleri[6]) {
			if(konusabilirHeal) {
				audio.clip = null;
				audio.clip = OzelYetenekSesleri[6];
				audio.Play();
				StartCoroutine(BekleHealIcin(audio.clip.length));
			}
		}
	}
	
	IEnumerator BekleHealIcin(float konusmaSuresi) {
		konusabilirHeal = false;
		yield return new WaitForSeconds(konusmaSuresi);
		konusabilirHeal = true;
	}

	/// <summary>
	/// Same rule, for slot 3.
	/// </summary>
	void Konus3luYildirim() {
		if(!audio.isPlaying || audio.clip != OzelYetenekSesleri[3]) {
			if(konusabilir3luYildirim) {
				audio.clip = null;
				audio.clip = OzelYetenekSesleri[3];
				audio.Play();
				StartCoroutine(Bekle3luYildirimIcin(audio.clip.length));
			}
		}
	}
	
	IEnumerator Bekle3luYildirimIcin(float konusmaSuresi) {
		konusabilir3luYildirim = false;
		yield return new WaitForSeconds(konusmaSuresi);
		konusabilir3luYildirim = true;
	}


	/// <summary>
	/// Same rule, for slot 4.
	/// </summary>
	void KonusFireSpikesFissure() {
		if(!audio.isPlaying || audio.clip != OzelYetenekSesleri[4]) {
			if(konusabilirFireSpikesFissure) {
				audio.clip = null;
				audio.clip = OzelYetenekSesleri[4];
				audio.Play();
				StartCoroutine(BekleFireSpikesFissureIcin(audio.clip.length));
			}
		}
	}
	
	IEnumerator BekleFireSpikesFissureIcin(float konusmaSuresi) {
		konusabilirFireSpikesFissure = false;
		yield return new WaitForSeconds(konusmaSuresi);
		konusabilirFireSpikesFissure = true;
	}


	/// <summary>
	/// Same rule, for slot 7.
	/// </summary>
	void KonusBuzOku() {
		if(!audio.isPlaying || audio.clip != OzelYetenekSesleri[7]) {
			if(konusabilirBuzOku) {
				audio.clip = null;
				audio.clip = OzelYetenekSesleri[7];
				audio.Play();
				StartCoroutine(BekleBuzOkuIcin(audio.clip.length));
			}
		}
	}
	
	IEnumerator BekleBuzOkuIcin(float konusmaSuresi) {
		konusabilirBuzOku = false;
		yield return new WaitForSeconds(konusmaSuresi);
		konusabilirBuzOku =  true;
	}

	/// <summary>
	/// Same rule, for slot 5.
	/// </summary>
	void KonusMeteor() {
		if(!audio.isPlaying || audio.clip != OzelYetenekSesleri[5]) {
			if(konusabilirMeteor) {
				audio.clip = null;
				audio.clip = OzelYetenekSesleri[5];
				audio.Play();
				StartCoroutine(BekleMeteorIcin(audio.clip.length));
			}
		}
	}
	
	IEnumerator BekleMeteorIcin(float konusmaSuresi) {
		konusabilirMeteor = false;
		yield return new WaitForSeconds(konusmaSuresi);
		konusabilirMeteor =  true;
	}

	/// <summary>
	/// Same rule, for slot 8.
	/// </summary>
	void KonusFirePhoenix() {
		if(!audio.isPlaying || audio.clip != OzelYetenekSesleri[8]) {
			if(konusabilirFirePhoenix) {
				audio.clip = null;
				audio.clip = OzelYetenekSesleri[8];
				audio.Play();
				StartCoroutine(BekleFirePhoenixIcin(audio.clip.length));
			}
		}
	}
	
	IEnumerator BekleFirePhoenixIcin(float konusmaSuresi) {
		konusabilirFirePhoenix = false;
		yield return new WaitForSeconds(konusmaSuresi);
		konusabilirFirePhoenix =  true;
	}




	/// <summary>
	/// Waits 0.1 s, loads a random attack clip and plays it only if the source is idle, then waits
	/// 0.4 s more before clearing the flag. Random.Range with ints excludes the upper bound, so any
	/// index from 0 to Length - 1 can be picked; an empty array makes the lookup throw.
	/// </summary>
	IEnumerator KonusTemelSaldiri() {
		temelSaldiriSesiCikiyorMu = true;
		yield return new WaitForSeconds(0.1f);

		audio.clip = null;
		audio.clip = TemelSaldiriSesleri[Random.Range(0, TemelSaldiriSesleri.Length)];

		if (!audio.isPlaying) {
			audio.Play();
		}

		yield return new WaitForSeconds(0.4f);
		temelSaldiriSesiCikiyorMu = false;
	}

	/// <summary>
	/// Called on every frame of a hit transition. The first call in a 0.6 s window picks a random
	/// hurt clip, and later calls check whether the source still holds one of the hurt clips.
	/// </summary>
	void KonusDayakYeme() {

		if(!dayakYemeKlibiSecildiMi) {
			audio.clip = null;
			audio.clip = DayakYemeSesleri[Random.Range(0, DayakYemeSesleri.Length)];
			dayakYemeKlibiSecildiMi = true;
		}

		bool oyuncuSesiCikiyorMu = false;

		for(int i = 0; i < DayakYemeSesleri.Length; i++) {
			if(audio.clip == DayakYemeSesleri[i]) {
				oyuncuSesiCikiyorMu = true;
			}
		}

		// Plays if the source is idle or has been taken over by some other line, which gives the
		// source back to a hurt clip.
		if(!audio.isPlaying || !oyuncuSesiCikiyorMu) {
			if(konusabilirDayakYeme) {
				if(!oyuncuSesiCikiyorMu) {
					// Another line took the source after the pick, so a fresh random hurt clip is
					// loaded before playing.
					audio.clip = DayakYemeSesleri[Random.Range(0, DayakYemeSesleri.Length)];
				}
				audio.Play();
			}
		}
	}


	/// <summary>
	/// Loads the death clip once per window and starts it only if the source is idle.
	/// </summary>
	void KonusOlme() {
		if(!olmeKlibiSecildiMi) {
			audio.clip = null;
			audio.clip = OlmeSesi;
			olmeKlibiSecildiMi = true;
		}
		
		if(!audio.isPlaying) {
				audio.Play();
		}
	}


	/// <summary>
	/// The jump sound is skipped, not queued, while any other line plays.
	/// </summary>
	void KonusZiplama() {
		if(!audio.isPlaying) {
			audio.clip = null;
			audio.clip = ziplamaSesi;
			audio.Play();
		}
	}

	/// <summary>
	/// Plays when the source is idle or playing the first jump sound, so a double jump cuts the
	/// first jump's clip short.
	/// </summary>
	void KonusIkinciZiplama() {
		if(!audio.isPlaying || audio.clip == ziplamaSesi) {
			audio.clip = null;
			audio.clip = ziplamaSesi2;
			audio.Play();
		}
	}


}
