/*
 * Drives an enemy in real time, each frame. It picks a target among the player and the player's
 * companions, chases it on the NavMesh, and in range alternates a randomly chosen attack animation
 * with a fight-idle pause. Attacker counts are kept on OyuncuMekanikleriUI for the player and on
 * each Yoldas, and enemies use them to spread themselves over targets. These counts are raised
 * when a target is taken and lowered when the player leaves chase range. A separate return mode
 * sends the enemy back to its spawn slot once it strays too far, and the attack phase waits until
 * it gets there.
 */
using UnityEngine;

public class Saldir : MonoBehaviour {
	public GameObject Player;
	public GameObject saldirilanKisi;

	public Animation anim;

	public bool saldiriAnimasyonuOynasinMi = true;
	public string saldiriAnimasyonuIsmi_1;
	public string saldiriAnimasyonuIsmi_2;
	public string kosmaAnimasyonu;
	public string sakinIdleAnimasyonuIsmi;
	public string dovusIdleAnimasyonuIsmi;
	public string hitAnimasyonu;
	public bool saldirsinMi;
	public bool saldirdiMi;

	private Vector3 velocity;
	private CharacterController controller;
	public float inAirMultiplier = 0.25f; 

	public float oyuncuyuKovalamaUzakligi = 25f;
	public float saldirmaUzakligi = 4f;
	public float speed = 6f;
	public float kosmaAnimasyonuHizi = 1f;
	public float idleSuresi = 3f;
	public float sayac;
	public float animasyonSayaci;
	public float saldiriSayaci;
	public float slottanAzamiUzaklik = 100f;
	public float geriDonusHizi = 0.5f;
	public bool geriDonsunMu;
	public bool dolansinMi = true;
	public bool yardimciIntegerSecildiMi;

	private Quaternion yatayRotasyon;
	private Vector3 hedefeYatayFark;

	public Vector3[] geriDonuseYardimciNoktalar;
	public float geriDonuseYardimciSayac;

	OyuncuMekanikleriUI oyuncuMekanikleriUI;
	HasarVer hasarVer;
	NavMeshAgent navMeshAgent;
	Spawner spawner;
	BuyuluKuleSpawner buyuluKuleSpawner;
	public bool vuruyorMu = false;
	Yoldas yoldas;
	Yoldas yeniAdayYoldas;
	Yoldas adayYoldas;
	public bool saldiriYapiliyorMu = false;
	public int yardimciInteger = 0;

	// Use this for initialization
	void Start () {
		// Every reference is cached once. The player is found by its "Player" tag, so such an
		// object must exist when this starts.
		controller = GetComponent <CharacterController>();
		Player = GameObject.FindWithTag ("Player");
		anim = GetComponent<Animation> ();
		oyuncuMekanikleriUI = Player.GetComponent<OyuncuMekanikleriUI> ();
		hasarVer = GetComponent <HasarVer> ();
		navMeshAgent = GetComponent<NavMeshAgent> ();

		// In the level at build index 4 the parent holds a BuyuluKuleSpawner. In every other level
		// it holds a Spawner.
		if (Application.loadedLevel != 4) {
			spawner = transform.parent.GetComponent<Spawner> ();
		} else {
			buyuluKuleSpawner = transform.parent.GetComponent<BuyuluKuleSpawner> ();
		}

	}
	
	// Update is called once per frame
	void Update () {
		// While a Spawner is cached it is re-read from the parent each frame; otherwise the
		// BuyuluKuleSpawner is re-read.
		if (spawner != null) {
			spawner = transform.parent.GetComponent<Spawner> ();
		} else {
			buyuluKuleSpawner = transform.parent.GetComponent<BuyuluKuleSpawner> ();
		}

		// yoldas keeps the Yoldas of the latest companion target. When the target is the player or
		// null, the previous value stays.
		if (saldirilanKisi != null && saldirilanKisi.GetComponent<Yoldas> () != null) {
			yoldas = saldirilanKisi.GetComponent<Yoldas> ();
		}

		if (saldirsinMi) {
			//Sadece oyuncu kavgada ise değeri ata
			if (oyuncuMekanikleriUI.oyuncuKavgadaMi == false) {
				oyuncuMekanikleriUI.oyuncuKavgadaMi = true;
			}
			// When this enemy attacks a companion whose focus is the same as the player's current
			// enemy, the companion's focus moves to this enemy.
			if (saldirilanKisi != null && yoldas != null && yoldas.suAnkiDusman != gameObject) {
				if (yoldas.suAnkiDusman == oyuncuMekanikleriUI.suAnkiDusman) {
					yoldas.suAnkiDusman = gameObject;
				}
			}
		}

		// Chase range is the 3D distance to the player (default 25). Everything that selects or
		// drops targets depends on this test.
		if (Vector3.Distance (Player.transform.position, transform.position) < oyuncuyuKovalamaUzakligi) {
			// A dead companion target is replaced here. The scan starts from null, so it can only
			// pick companions that are alive and with the player.
			if (saldirilanKisi != null && saldirilanKisi.GetComponent<OyuncuMekanikleriUI> () == null && yoldas.oldumu == true) {
				saldirilanKisi = null;

				// Later slots overwrite earlier picks. For example, with A holding 2 attackers and
				// B holding 1, A is taken at i=0 and B at i=1, because 1 < 2. If no companion
				// qualifies, the target stays null.
				for (int i = 0; i < oyuncuMekanikleriUI.yoldaslar.Length; i++) {
					yeniAdayYoldas = oyuncuMekanikleriUI.yoldaslar[i] != null ? oyuncuMekanikleriUI.yoldaslar[i].GetComponent<Yoldas> () : null;
					//saldirilanKisiyi belirle
					if (saldirilanKisi == Player.gameObject) {
						//oyuncuya hedef saldırı ata
						if (oyuncuMekanikleriUI.yoldaslar [i] != null && yeniAdayYoldas.saldiranDusmanlar < oyuncuMekanikleriUI.saldiranDusmanlar && yeniAdayYoldas.oldumu == false && yeniAdayYoldas.oyuncuylaBirlikteMi == true) {
							saldirilanKisi = oyuncuMekanikleriUI.yoldaslar [i].gameObject;
						}
					} else {
						//Yoldaşlara hedef saldırı ata
						if (oyuncuMekanikleriUI.yoldaslar [i] != null) {
							//Eğer ilkten bir önceki yoldaş boş ise
							if (i == 0 || oyuncuMekanikleriUI.yoldaslar [i - 1] == null) {
								//Eğer ilk yoldaş ile olan saldırılan sayısından farklı bir yoldaş ise
								if (yeniAdayYoldas.oldumu == false && yeniAdayYoldas.oyuncuylaBirlikteMi == true) {
									saldirilanKisi = oyuncuMekanikleriUI.yoldaslar [i].gameObject;
								}
							} else {
								if (yeniAdayYoldas.saldiranDusmanlar < oyuncuMekanikleriUI.yoldaslar [i-1].GetComponent<Yoldas>().saldiranDusmanlar && yeniAdayYoldas.oldumu == false && yeniAdayYoldas.oyuncuylaBirlikteMi == true) {
									saldirilanKisi = oyuncuMekanikleriUI.yoldaslar [i].gameObject;
								}
							}
						}
					}
				}
				// The new target's attacker count is raised, to be lowered when the player leaves
				// the chase range; the dead companion's count was cleared at its death.
				if (saldirilanKisi != null) {
					saldirilanKisi.GetComponent<Yoldas> ().saldiranDusmanlar += 1;
				}
			}
			
			// A live enemy that is not yet attacking fills the player's empty current-enemy slot
			// and starts a new engagement.
			if (hasarVer.olduMu == false && saldirsinMi == false) {
				if (oyuncuMekanikleriUI.suAnkiDusman == null) {
					oyuncuMekanikleriUI.suAnkiDusman = gameObject;
				}
				
				if (!saldirsinMi) {
					saldirsinMi = true;
					// The player is the default target. A companion replaces it only with fewer
					// attackers: player 3, companion 0 with 1 gives companion 0; then companion 1
					// with 0 (<1) gives companion 1.
					saldirilanKisi = Player.gameObject;
					
					for (int i = 0; i < oyuncuMekanikleriUI.yoldaslar.Length; i++) {
						//saldirilanKisiyi belirle
						if (saldirilanKisi == Player.gameObject) {
							//oyuncuya hedef saldırı ata
							if (oyuncuMekanikleriUI.yoldaslar [i] != null) {
								adayYoldas = oyuncuMekanikleriUI.yoldaslar[i].GetComponent<Yoldas> ();
								if (adayYoldas.saldiranDusmanlar < oyuncuMekanikleriUI.saldiranDusmanlar && adayYoldas.oldumu == false && adayYoldas.oyuncuylaBirlikteMi == true) {
									saldirilanKisi = oyuncuMekanikleriUI.yoldaslar [i].gameObject;
								}
							}
						} else {
							//Yoldaşlara hedef saldırı ata
							if (oyuncuMekanikleriUI.yoldaslar [i] != null) {
								adayYoldas = oyuncuMekanikleriUI.yoldaslar[i].GetComponent<Yoldas> ();
								//Eğer ilkten bir önceki yoldaş boş ise
								if (oyuncuMekanikleriUI.yoldaslar [i - 1] == null) {
									//Eğer ilk yoldaş ile olan saldırılan sayısından farklı bir yoldaş ise
									if (adayYoldas.oldumu == false && adayYoldas.oyuncuylaBirlikteMi == true) {
										saldirilanKisi = oyuncuMekanikleriUI.yoldaslar [i].gameObject;
									}
								} else {
									if (adayYoldas.saldiranDusmanlar < oyuncuMekanikleriUI.yoldaslar [i-1].GetComponent<Yoldas>().saldiranDusmanlar && adayYoldas.oldumu == false && adayYoldas.oyuncuylaBirlikteMi == true) {
										saldirilanKisi = oyuncuMekanikleriUI.yoldaslar [i].gameObject;
									}
								}
							}
						}
					}
					// The counter matching the final target is raised: the player's on
					// OyuncuMekanikleriUI, a companion's on its Yoldas.
					if (saldirilanKisi.GetComponent<OyuncuMekanikleriUI> () != null) {
						oyuncuMekanikleriUI.saldiranDusmanlar += 1;
					} else {
						saldirilanKisi.GetComponent<Yoldas> ().saldiranDusmanlar += 1;
					}
				}

				//Dolan burada false oluyor
				dolansinMi = false;
			}
		} else if (hasarVer.olduMu == false && saldirsinMi) {
			// A target lost with no replacement has no count to lower.
			if (saldirilanKisi != null && saldirilanKisi.GetComponent<OyuncuMekanikleriUI> () != null) {
				// Leaving chase range lowers the counter that was raised when the target was
				// taken. A companion's counter goes through the cached yoldas.
				oyuncuMekanikleriUI.saldiranDusmanlar -= 1;
				saldirilanKisi = null;
			} else if (saldirilanKisi != null) {
				yoldas.saldiranDusmanlar -= 1;
				saldirilanKisi = null;
			}
			saldirilanKisi = null;
			oyuncuMekanikleriUI.oyuncuKavgadaMi = false;
			saldirsinMi = false;
			// Wandering is turned back on, since the engagement above set dolansinMi to false.
			dolansinMi = true;
		}
	
		// No attacking happens while returning to the slot.
		if (saldirsinMi && !geriDonsunMu){
			// If the player is dead or no target is left, the engagement flag is dropped.
			if (Player.GetComponent<OyuncuUI> ().olduMu == false && saldirilanKisi != null) {
				if (oyuncuMekanikleriUI.suAnkiDusman == null) {
					oyuncuMekanikleriUI.suAnkiDusman = gameObject;
				}
				
				if (saldiriYapiliyorMu) {
					saldiriYapiliyorMu = false;
				}
				
				// Distance is horizontal only. A target 3 units away and 3 units higher is at 3,
				// which is under the default range of 4, so the enemy attacks.
				hedefeYatayFark = saldirilanKisi.transform.position - transform.position;
				hedefeYatayFark.y = 0;
				if (hedefeYatayFark.magnitude > saldirmaUzakligi) {
					// Chasing waits until neither attack clip is playing and the enemy is not
					// frozen, so a swing that has started finishes first.
					if (anim.IsPlaying (saldiriAnimasyonuIsmi_1) == false && anim.IsPlaying (saldiriAnimasyonuIsmi_2) == false && GetComponent<SkillHasarVer> ().buzIcindeHapsolduMu == false) {
						
						navMeshAgent.destination = saldirilanKisi.transform.position;
						navMeshAgent.speed = speed;
						//Her kosma animasyonu oynadığında oynasın
						anim [kosmaAnimasyonu].speed = kosmaAnimasyonuHizi;
						
						anim.CrossFade (kosmaAnimasyonu);
						
						if (animation.IsPlaying (saldiriAnimasyonuIsmi_1) == true) {
							animation.Stop (saldiriAnimasyonuIsmi_1);
						} else if (animation.IsPlaying (saldiriAnimasyonuIsmi_2) == true) {
							animation.Stop (saldiriAnimasyonuIsmi_2);
						}
					}
					
					// Leaving attack range re-arms the attack, so the next approach begins with a
					// swing instead of an idle pause.
					if(saldiriAnimasyonuOynasinMi == false)
						saldiriAnimasyonuOynasinMi = true;
				} else {
					if (GetComponent<SkillHasarVer> ().buzIcindeHapsolduMu == false) {
						if (saldiriYapiliyorMu == false) {
							saldiriYapiliyorMu = true;
						}
						// Setting the agent's destination to its own position halts it in place
						// while it swings.
						navMeshAgent.destination = transform.position;
						animation.Stop (kosmaAnimasyonu);
						transform.LookAt (saldirilanKisi.transform);
						
						
						if(saldiriAnimasyonuOynasinMi){
							animation.Stop (kosmaAnimasyonu);
							// Random.Range with int bounds excludes the upper bound, so the result
							// is 1 or 2. It is chosen once per swing and cleared in the idle
							// branch.
							if(!yardimciIntegerSecildiMi){
							//A - D saldırısı rastgele gelsin, 
							yardimciInteger = Random.Range (1, 3);
							yardimciIntegerSecildiMi = true;
							}

							if (yardimciInteger == 1&& !anim.IsPlaying (saldiriAnimasyonuIsmi_2)) {
								if(!hasarVer.hitAnimasyonuOynasinMi)
								anim.CrossFade (saldiriAnimasyonuIsmi_1);
							} else if (yardimciInteger == 2 && !anim.IsPlaying (saldiriAnimasyonuIsmi_1) && !hasarVer.hitAnimasyonuOynasinMi) {
								anim.CrossFade (saldiriAnimasyonuIsmi_2);
							}

							// saldiriSayaci measures the swing. Once it passes the playing clip's
							// length, the swing counts as landed (saldirdiMi) and the idle phase
							// begins.
							saldiriSayaci += Time.deltaTime;

							if (anim.IsPlaying (saldiriAnimasyonuIsmi_1)) {
								if (saldiriSayaci > anim [saldiriAnimasyonuIsmi_1].length) {
									saldiriAnimasyonuOynasinMi = false;
									saldirdiMi = true;
									saldiriSayaci = 0;
								}
							} else if (anim.IsPlaying (saldiriAnimasyonuIsmi_2)) {
								if (saldiriSayaci > anim [saldiriAnimasyonuIsmi_2].length) {
									saldiriAnimasyonuOynasinMi = false;
									saldirdiMi = true;
									saldiriSayaci = 0;
								}
							}

						} else {
							yardimciIntegerSecildiMi=false;
							// Fight idle starts only when no attack or hit animation is playing.
							// StopAll cuts off any other clip.
							if (!animation.IsPlaying (saldiriAnimasyonuIsmi_1) && !animation.IsPlaying (saldiriAnimasyonuIsmi_2) && !hasarVer.hitAnimasyonuOynasinMi) {
									animation.Play (dovusIdleAnimasyonuIsmi,PlayMode.StopAll);
							}
							animasyonSayaci += Time.deltaTime;
						}

						// animasyonSayaci only grows while idle. With a 1.2 s swing and idleSuresi
						// 3, there is about one swing every 4.2 s.
						if (animasyonSayaci > idleSuresi) {
							saldiriAnimasyonuOynasinMi = true;
							saldirdiMi = false;
							animasyonSayaci = 0;
						}
					}
				}
			} else {
				saldirsinMi = false;
			}
		}
	
		if (!saldirsinMi && saldiriYapiliyorMu) {
			saldiriYapiliyorMu = false;
		}

		// In skirmish mode the slot is a child of the parent picked by (bolum-1)*5+mobIndexi, five
		// per bolum. For example, bolum 2 and mobIndexi 3 give child 8.
		if(GetComponent<HasarVer>().skirmishModdaMi==false){

			// Outside skirmish the slot is the Spawner's SpawnerKonumu entry at this enemy's
			// index. Straying beyond slottanAzamiUzaklik (default 100) starts the return.
			if (Vector3.Distance (transform.position, spawner.SpawnerKonumu [hasarVer.dizidekiSirasi].transform.position) > slottanAzamiUzaklik) {
			geriDonsunMu = true;
			}
		}else {
			if (Vector3.Distance(transform.position,transform.parent.GetChild((buyuluKuleSpawner.bolum-1)*5+this.GetComponent<dolan>().mobIndexi).transform.position) > slottanAzamiUzaklik) {
				geriDonsunMu = true;
			}
		}
	
		if (geriDonsunMu) {
			//İlk belirlenmiş dizilim konumuna geri dönsün
			if (hasarVer.olduMu == false) {
				if(buyuluKuleSpawner==null){
					navMeshAgent.destination = spawner.SpawnerKonumu [hasarVer.dizidekiSirasi].transform.position;
				}else {
					navMeshAgent.destination = buyuluKuleSpawner.transform.GetChild((buyuluKuleSpawner.bolum-1)*5+this.GetComponent<dolan>().mobIndexi).transform.position;
				}
				// The return runs at a fixed speed of 20 instead of speed, using the run clip.
				navMeshAgent.speed = 20;
				//Her kosma animasyonu oynadığında oynasın
				
				anim [kosmaAnimasyonu].speed = kosmaAnimasyonuHizi;
				
				anim.CrossFade (kosmaAnimasyonu);
			}
			if(buyuluKuleSpawner==null){
				// The return ends within 10 units of the slot. Only then can the attack phase run
				// again.
				if (Vector3.Distance (transform.position, spawner.SpawnerKonumu [hasarVer.dizidekiSirasi].transform.position) < 10f) {
					geriDonsunMu = false;
				}
			} else if (Vector3.Distance (transform.position, buyuluKuleSpawner.transform.GetChild((buyuluKuleSpawner.bolum-1)*5+this.GetComponent<dolan>().mobIndexi).transform.position) < 10f) {
				geriDonsunMu = false;
			}

			// A disabled CharacterController is switched back on during the return.
			if (controller != null && !controller.enabled) {
				controller.enabled = true;
			}	
		}

		//X ve Z rotasyonunu otomatik null yap
		yatayRotasyon = transform.rotation;
		// Zeroing the x and z quaternion components leaves only the y and w parts, which keeps the
		// enemy upright after LookAt.
		yatayRotasyon.x = 0;
		yatayRotasyon.z = 0;
		transform.rotation = yatayRotasyon;
	}

	void OnControllerColliderHit(ControllerColliderHit hit) {

	}
}
