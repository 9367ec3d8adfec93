/*
 * Applies an enemy's melee hits to whoever its Saldir component targets, either the tagged Player
 * or a Yoldas companion, and drives that target's hit reaction. Start sets the damage once from
 * difficulty and player level. Each Update opens a damage window when either attack clip passes
 * hasarGecikmeSuresi. In that window it applies one reduced hit to the player or a full hit to a
 * companion, then latches until the clip length has elapsed. After a further delay it plays the
 * hit reaction: Animator triggers for the player, an Animation crossfade for a companion.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class OyuncuHasarAl : MonoBehaviour
{
	public float hasarGecikmeSuresi = 0.2f;
	public float dusmanHasari = 20f;
	public GameObject Oyuncu;
	public GameObject saldirilanKisi;
	public bool saldirilanKisiHasarAldiMi;
	public GameObject SkillSecmeButonu;
	public string saldiriAnimasyonuIsmi_1;
	public string saldiriAnimasyonuIsmi_2;
	public bool hitAnimasyonuOynadiMi;
	public bool saldirilanKisiHitAnimasyonuOynasinMi;
	public Animation anim;
	public bool hitAnimasyonuGeciktiMi;
	public float animasyonSayaci_1;
	public float animasyonSayaci_2;
	public float hitAnimasyonuSayaci;
	public float hitAnimasyonuGecikme_1;
	public float hitAnimasyonuGecikme_2;
	public float hitAnimasyonuGecikmeSayaci;
	private SkillSecmeEkraniKontrol skillSecmeEkraniKontrol;
	private Saldir saldir;
	private OyuncuMekanikleriUI oyuncuMekanikleriUI;
	private OyuncuUI oyuncuUI;
	private Animation animationSaldirilanKisi;
	public Animator animatorOyuncu;

	void Start ()
	{
		anim = GetComponent<Animation>();
		Oyuncu = GameObject.FindWithTag("Player");
		saldir = GetComponent<Saldir>();
		oyuncuMekanikleriUI = Oyuncu.GetComponent<OyuncuMekanikleriUI>();
		oyuncuUI = Oyuncu.GetComponent<OyuncuUI>();

		// OyunZorlugu 0, 1 and 2 scale damage by 1, 1.5 and 2; any other value leaves it
		// unchanged.
		if (PlayerPrefs.GetInt("OyunZorlugu",0) == 0)
		{
			dusmanHasari*= 1f;
		}
		else if (PlayerPrefs.GetInt("OyunZorlugu",0) == 1)
		{
			dusmanHasari*= 1.5f;
		}
		else if (PlayerPrefs.GetInt("OyunZorlugu",0) == 2)
		{
			dusmanHasari*= 2;
		}

		// Adds 1.25 percent per player level above 1, capped at 80 percent, which is reached at
		// level 65. Example: base 20 on difficulty 1 is 30, and level 9 adds 10 percent for 33.
		// This runs only once, so later level-ups don't change it.
		float carpani = ((oyuncuUI.OyuncuLeveli - 1) * 1.25f);

		if (carpani >= 80)
		{
			carpani = 80;
		}

		dusmanHasari+= dusmanHasari * (carpani/100);

		animatorOyuncu = Oyuncu.GetComponent<Animator>();
	}

	void Update ()
	{
		if (saldirilanKisi == null || saldirilanKisi != saldir.saldirilanKisi)
		{
			saldirilanKisi = saldir.saldirilanKisi;
		}

		// Searched by tag every frame until found; the component lookup below is then cached.
		if (SkillSecmeButonu == null)
		{
			SkillSecmeButonu = GameObject.FindGameObjectWithTag("SkillSecmeButonu");
		}

		if (skillSecmeEkraniKontrol == null)
		{
			skillSecmeEkraniKontrol = SkillSecmeButonu.GetComponent<SkillSecmeEkraniKontrol>();
		}

		// Every frame inside the window passes this test, so saldirilanKisiHasarAldiMi is what
		// limits each swing to one hit. A target with OyuncuMekanikleriUI is the player; any other
		// is read as a Yoldas.
		if (anim[saldiriAnimasyonuIsmi_1].time > hasarGecikmeSuresi || anim[saldiriAnimasyonuIsmi_2].time > hasarGecikmeSuresi)
		{
			if (saldir.saldiriYapiliyorMu && saldir.saldirilanKisi != null)
			{
				if (saldir.saldirilanKisi.GetComponent<OyuncuMekanikleriUI>() != null)
				{
					if (!saldirilanKisiHasarAldiMi)
					{
						// Blocking idle or the special attack skips damage in both branches, but
						// the latch below is still set, so that swing is spent.
						if (oyuncuMekanikleriUI.zirhKuresiAktifMi)
						{
							if (!oyuncuMekanikleriUI.ozelSaldiri_1_YapilsinMi && !oyuncuMekanikleriUI.blokIdleDami)
							{
								// Defense, equipment armor and the magic shield power for the
								// current level (level 1 reads index 0) are subtracted as
								// percentages. Example: 33 damage with 30 + 20 + 10 points leaves
								// 40 percent, or 13.2. The floor is 20 percent of base, so 90
								// points still costs 6.6.
								float guncelHasar = dusmanHasari * ((100 - oyuncuMekanikleriUI.savunmaPuani - oyuncuMekanikleriUI.GetirToplamEquipmentZirhi() - skillSecmeEkraniKontrol.magicShieldSkillPowerlari[skillSecmeEkraniKontrol.MagicShieldLeveli - 1])/100);

								if (guncelHasar <= dusmanHasari * 0.2f)
								{
									guncelHasar = dusmanHasari * 0.2f;
								}

								if (guncelHasar > 0)
								{
									oyuncuUI.OyuncuCani-= guncelHasar;
									// Under 25 health this raises canAzaldiHatirlatilsinMi and
									// stores 0. The reminder then stays off, in later sessions
									// too, until HatirlatmaCanAzaldi is 1 again.
									if (PlayerPrefs.GetInt("HatirlatmaCanAzaldi",1) == 1)
									{
										if (oyuncuUI.OyuncuCani < 25)
										{
											oyuncuUI.canAzaldiHatirlatilsinMi = true;
											PlayerPrefs.SetInt("HatirlatmaCanAzaldi",0);
										}
									}
								}
							}
						}
						else
						{
							if (!oyuncuMekanikleriUI.ozelSaldiri_1_YapilsinMi && !oyuncuMekanikleriUI.blokIdleDami)
							{
								float guncelHasar = dusmanHasari * ((100 - oyuncuMekanikleriUI.savunmaPuani - oyuncuMekanikleriUI.GetirToplamEquipmentZirhi())/100);

								if (guncelHasar <= dusmanHasari * 0.2f)
								{
									guncelHasar = dusmanHasari * 0.2f;
								}

								if (guncelHasar > 0)
								{
									oyuncuUI.OyuncuCani-= guncelHasar;
									if (PlayerPrefs.GetInt("HatirlatmaCanAzaldi",1) == 1)
									{
										if (oyuncuUI.OyuncuCani < 25)
										{
											oyuncuUI.canAzaldiHatirlatilsinMi = true;
											PlayerPrefs.SetInt("HatirlatmaCanAzaldi",0);
										}
									}
								}
							}
						}
						saldirilanKisiHasarAldiMi = true;
						saldirilanKisiHitAnimasyonuOynasinMi = true;

					}
				}
				else
				{
					if (!saldirilanKisiHasarAldiMi)
					{
						// Companions take the full damage with no reductions.
						saldir.saldirilanKisi.GetComponent<Yoldas>().yoldasCani-= dusmanHasari;
						saldirilanKisiHasarAldiMi = true;
						saldirilanKisiHitAnimasyonuOynasinMi = true;
					}
				}
			}
		}

		// The latch is released according to Saldir.yardimciInteger. With 1 it waits the first
		// clip's length, and with 2 the second's. Any other value counts only while the second
		// clip plays and releases 0.1 s before its end.
		if (saldirilanKisiHasarAldiMi)
		{
			if (saldir.yardimciInteger == 1)
			{
				animasyonSayaci_1+= Time.deltaTime;
				if (animasyonSayaci_1 > anim[saldiriAnimasyonuIsmi_1].length )
				{
					saldirilanKisiHasarAldiMi = false;
					animasyonSayaci_1 = 0;
				}

			}
			else if (saldir.yardimciInteger == 2)
			{
				animasyonSayaci_2+= Time.deltaTime;
				if (animasyonSayaci_2 > anim[saldiriAnimasyonuIsmi_2].length)
				{
					saldirilanKisiHasarAldiMi = false;
					animasyonSayaci_2 = 0;
				}
			}
			else
			{
				if(anim.IsPlaying(saldiriAnimasyonuIsmi_2))
				{
					animasyonSayaci_2+= Time.deltaTime;
					if (animasyonSayaci_2 > anim[saldiriAnimasyonuIsmi_2].length - 0.1)
					{
						saldirilanKisiHasarAldiMi = false;
						animasyonSayaci_2 = 0;
					}
				}
			}
		}
		else
		{
			animasyonSayaci_1 = 0;
			animasyonSayaci_2 = 0;
		}

		// The reaction waits hitAnimasyonuGecikme_1 or _2 according to yardimciInteger; only the
		// values 1 and 2 can end this wait.
		if (saldirilanKisiHitAnimasyonuOynasinMi)
		{
			if (!hitAnimasyonuGeciktiMi)
			{
				hitAnimasyonuGecikmeSayaci+= Time.deltaTime;

				if (saldir.yardimciInteger == 1)
				{
					if (hitAnimasyonuGecikmeSayaci > hitAnimasyonuGecikme_1)
					{
						hitAnimasyonuGeciktiMi = true;
					}
				}
				else if (saldir.yardimciInteger == 2)
				{
					if (hitAnimasyonuGecikmeSayaci > hitAnimasyonuGecikme_2)
					{
						hitAnimasyonuGeciktiMi = true;
					}
				}
			}
		}

		if (!oyuncuUI.olduMu)
		{
			if (hitAnimasyonuGeciktiMi)
			{
				if (saldir.saldirilanKisi != null)
				{
					if (saldirilanKisi.GetComponent<OyuncuMekanikleriUI>() != null)
					{
						if (Oyuncu.GetComponent<CharacterController>().isGrounded && oyuncuMekanikleriUI.oyuncuKavgadaMi)
						{
							// Attack, cast and skill states are never interrupted. WALK and RUN
							// trigger at once, but COMBAT_IDLE also needs hitAnimasyonuOynuyorMu,
							// which is set just below, so from combat idle the trigger comes one
							// frame later.
							if (!animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("SALDIRI_1"))
							{
								if (!animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("SALDIRI_2"))
								{
									if (!animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("SALDIRI_3"))
									{
										if (!animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("SALDIRI_4"))
										{
											if (!animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("attack 6"))
											{
												if (!animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("CAST"))
												{
													if (!animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("Skill2"))
													{
														if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("WALK"))
														{
															animatorOyuncu.speed = 1;

															// Each trigger is set with its opposite reset so
															// both transitions can't be pending. The coroutine
															// clears it after 0.2 s if the Animator hasn't used
															// it.
															StartCoroutine(resetleTrigger("triggerWalkToHit"));

															animatorOyuncu.SetTrigger("triggerWalkToHit");
															animatorOyuncu.ResetTrigger("triggerHitToWalk");
														}
														else if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("RUN"))
														{
															animatorOyuncu.speed = 1;
															StartCoroutine(resetleTrigger("triggerRunToHit"));
															animatorOyuncu.SetTrigger("triggerRunToHit");
															animatorOyuncu.ResetTrigger("triggerHitToRun");
														}
														else if (animatorOyuncu.GetCurrentAnimatorStateInfo(0).IsName("COMBAT_IDLE") && oyuncuMekanikleriUI.hitAnimasyonuOynuyorMu)
														{
															animatorOyuncu.speed = 1;
															StartCoroutine(resetleTrigger("triggerCombatidleToHit"));
															animatorOyuncu.SetTrigger("triggerCombatidleToHit");
															animatorOyuncu.ResetTrigger("triggerHitToCombatidle");
														}
													}
												}
											}
										}
									}
								}
							}
							oyuncuMekanikleriUI.hitAnimasyonuOynuyorMu = true;
						}

						hitAnimasyonuSayaci+= Time.deltaTime;

						// The exit is timed by the counter kept in OyuncuMekanikleriUI passing 1.
						// Speed above 5 returns to RUN, above 0 to WALK, and otherwise to
						// COMBAT_IDLE, then all hit state on both components is cleared.
						if (oyuncuMekanikleriUI.hitAnimasyonuSayaci > 1)
						{
							if (oyuncuMekanikleriUI.speed > 0)
							{
								if (oyuncuMekanikleriUI.speed > 5)
								{
									animatorOyuncu.speed = 1;
									StartCoroutine(resetleTrigger("triggerHitToRun"));
									animatorOyuncu.SetTrigger("triggerHitToRun");
									animatorOyuncu.ResetTrigger("triggerRunToHit");
								}
								else
								{
									animatorOyuncu.speed = 1;
									StartCoroutine(resetleTrigger("triggerHitToWalk"));
									animatorOyuncu.SetTrigger("triggerHitToWalk");
									animatorOyuncu.ResetTrigger("triggerWalkToHit");
								}
							}
							else
							{
								animatorOyuncu.speed = 1;
								StartCoroutine(resetleTrigger("triggerHitToCombatidle"));
								animatorOyuncu.SetTrigger("triggerHitToCombatidle");
								animatorOyuncu.ResetTrigger("triggerCombatidleToHit");
							}
							saldirilanKisiHitAnimasyonuOynasinMi = false;
							hitAnimasyonuSayaci = 0;
							hitAnimasyonuGecikmeSayaci = 0;
							hitAnimasyonuGeciktiMi = false;
							oyuncuMekanikleriUI.hitAnimasyonuSayaci = 0;
							oyuncuMekanikleriUI.hitAnimasyonuOynuyorMu = false;
						}
					}
					else
					{
						animationSaldirilanKisi = saldirilanKisi.GetComponent<Animation>();
						// A companion already playing its attack or idle clip keeps it; otherwise
						// the hit clip crossfades in. The hit clip is stopped once this
						// component's counter exceeds its length.
						if (!animationSaldirilanKisi.IsPlaying(saldirilanKisi.GetComponent<Yoldas>().yoldasSaldiriAnimasyonuIsmi_1) && !animationSaldirilanKisi.IsPlaying(saldirilanKisi.GetComponent<Yoldas>().yoldasSaldiriAnimasyonuIsmi_2) && !animationSaldirilanKisi.IsPlaying(saldirilanKisi.GetComponent<Yoldas>().idleAnimasyonuIsmi))
						{
							animationSaldirilanKisi.CrossFade (saldirilanKisi.GetComponent<Yoldas>().hitAnimasyonuIsmi);
						}

						hitAnimasyonuSayaci+= Time.deltaTime;

						if (hitAnimasyonuSayaci > animationSaldirilanKisi[saldirilanKisi.GetComponent<Yoldas>().hitAnimasyonuIsmi].length)
						{
							animationSaldirilanKisi.Stop (saldirilanKisi.GetComponent<Yoldas>().hitAnimasyonuIsmi);
							saldirilanKisiHitAnimasyonuOynasinMi = false;

							hitAnimasyonuSayaci = 0;
							hitAnimasyonuGecikmeSayaci = 0;
							hitAnimasyonuGeciktiMi = false;
						}
					}
				}
				else
				{
					hitAnimasyonuSayaci = 0;
					hitAnimasyonuGecikmeSayaci = 0;
					hitAnimasyonuGeciktiMi = false;
				}
			}
		}
		else
		{
			// The player is dead, so the target is cleared here and in Saldir, and every hit flag
			// and counter on both components is reset.
			saldirilanKisi = null;
			saldir.saldirilanKisi = null;
			hitAnimasyonuSayaci = 0;
			hitAnimasyonuGecikmeSayaci = 0;
			hitAnimasyonuGeciktiMi = false;
			saldirilanKisiHitAnimasyonuOynasinMi = false;
			oyuncuMekanikleriUI.hitAnimasyonuSayaci = 0;
			oyuncuMekanikleriUI.hitAnimasyonuOynuyorMu = false;
		}
	}

	/// <summary>
	/// Clears the trigger 0.2 s later so one that was never used can't fire a transition
	/// afterwards.
	/// </summary>
	private IEnumerator resetleTrigger(string resetlenecekTrigger)
	{
		yield return new WaitForSeconds(0.2f);
		animatorOyuncu.ResetTrigger(resetlenecekTrigger);
	}
}
