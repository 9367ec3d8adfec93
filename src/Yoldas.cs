/*
 * Drives a hireable companion. While it stands apart from the player, it turns to face them, shows
 * an interaction button and runs a dialogue in which gold is paid; once paid and dismissed, it
 * joins the player's companion list, follows, fights the player's current target and regenerates
 * health. Update branches every frame on oyuncuylaBirlikteMi: one branch handles dialogue,
 * returning to the start point and timed respawn, the other handles following, combat, the health
 * bar and sounds. Purchase and rehire flags persist in ObscuredPrefs keys chosen by yoldasID,
 * which Yukle reads at Start. Dying while following switches to the rehire state, where rejoining
 * needs the second, smaller fee.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using TouchControlsKit;

public class Yoldas : MonoBehaviour
{
	/// <summary>
	/// Oyuncu must carry OyuncuMekanikleriUI, OyuncuGorevKontrol and OyuncuUI, since Update reads
	/// all three from it; Kamera only orients the health bar.
	/// </summary>
	public GameObject Oyuncu, Kamera;

	/// <summary>
	/// Panels are switched both by SetActive and by moving localPosition between zero and 4000 on
	/// y, and the dialogue-open check reads those positions.
	/// </summary>
	public GameObject YoldasPanel, GamePanel;

	public Slider YoldasCanBari;

	public Text YoldasAciklamaText, OyuncudanYoldasaText_1, OyuncudanYoldasaText_2;

	public GameObject suAnkiDusman, yoldasaSaldiranDusman;

	/// <summary>
	/// yoldasID is expected in 1 to 5: it selects the prefs keys, the spawn offset and the slot
	/// yoldaslar[yoldasID - 1]; other values save and load nothing. yoldasRespawnUcreti is charged
	/// instead of yoldasUcreti once tekrarKiralanabilirMi is set.
	/// </summary>
	public int yoldasID, yoldasUcreti = 2500, yoldasRespawnUcreti = 500;
	
	/// <summary>
	/// yoldasCani is overwritten in Start to one below yoldasAzamiCani, which keeps the payment
	/// check (health not equal to max) passable before the first payment.
	/// </summary>
	public float yoldasHasari = 10f, yoldasCani = 99f, yoldasAzamiCani = 100f,
	etkilesimMesafesi = 7.5f, yoldasTakipMesafesi = 5f, yoldasSaldirmaMesafesi = 5f;

	/// <summary>
	/// Seconds: how long the death clip runs before being frozen, and how long the body stays down
	/// before respawning at baslangicPozisyonu.
	/// </summary>
	public float yereYigilmaSuresi = 1f, yoldasTekrarCikmaSuresi = 10f;

	public Animation yoldasAnimation;

	public NavMeshAgent YoldasNavMeshAgent;

	/// <summary>
	/// oyuncuylaBirlikteMi selects the Update branch; the other three flags are set by payment or
	/// loaded from prefs and decide whether dismissing the dialogue makes the companion join.
	/// </summary>
	public bool oyuncuylaBirlikteMi, hicOdemeYapildiMi, tekrarKiralanabilirMi, odemeYapildiMiRespawn;

	/// <summary>
	/// Overwritten in Start with the scene position; the companion walks back here while alone and
	/// is teleported here on respawn.
	/// </summary>
	public Vector3 baslangicPozisyonu = Vector3.zero;

	public float saldiriIdleSuresi = 1f;

	/// <summary>
	/// Only reset to zero on death in this class.
	/// </summary>
	public int saldiranDusmanlar;

	/// <summary>
	/// Health regained per second while following and alive; at 0.5, recovering from 50 to 100
	/// takes 100 seconds.
	/// </summary>
	public float canYenilenmeKatsayisi = 0.5f;

	public AudioClip[] SavasNarasiSesleri, OlmeSesleri, DayakYemeSesleri;

	public string kosmaAnimasyonuIsmi, idleAnimasyonuIsmi, olmeAnimasyonuIsmi, hitAnimasyonuIsmi;

	public string yoldasSaldiriAnimasyonuIsmi_1, yoldasSaldiriAnimasyonuIsmi_2, kavgaIdleAnimasyonuIsmi;

	/// <summary>
	/// Seconds into an attack clip, measured by sayacSaldiri, after which that swing's single hit
	/// is applied.
	/// </summary>
	public float saldiriAnimasyonuHasarVermeAni_1 = 0f, saldiriAnimasyonuHasarVermeAni_2 = 0f;

	public bool yoldasDiyalogAktifMi, oldumu, savasNarasiAtabilirMi, saldiriAnimasyonuOynasinMi;

	public bool saldiriIdledaMi;

	/// <summary>
	/// Frame-accumulated timers in seconds, each reset to zero when its threshold is passed.
	/// </summary>
	public float sayacSaldiriIdle, sayacSaldiri, olmeSayaci, sayacTekrarCikma;

	/// <summary>
	/// 1 or 2, choosing which attack clip the current swing uses; held until saldiriSecildiMi is
	/// cleared after the post-attack idle.
	/// </summary>
	private int saldiriSecimi;

	/// <summary>
	/// yoldasHasarVerdiMi limits each swing to one hit; it is cleared when the clip ends.
	/// </summary>
	private bool saldiriSecildiMi, yoldasHasarVerdiMi;

	/// <summary>
	/// Cooldown flags for the war cry and hurt sounds, each cleared 1.5 seconds after being set.
	/// </summary>
	private bool savasNarasiCdDeMi, dayakYemeSesiCdDeMi;

	private float sayacSavasNarasi, sayacDayakYemeSesi;

	private Quaternion hedefRotasyon;

	/// <summary>
	/// Cached in Start because Yukle needs its yoldaslar array; Update fetches it again each frame.
	/// </summary>
	private OyuncuMekanikleriUI oyuncuMekanikleriUI;

	void  Start ()
	{
		// Starting one below the maximum keeps yoldasCani != yoldasAzamiCani true, so the first
		// payment branch can succeed.
		yoldasCani = yoldasAzamiCani - 1f;

		baslangicPozisyonu = transform.position;

		// Must come before Yukle, which writes into oyuncuMekanikleriUI.yoldaslar.
		oyuncuMekanikleriUI = Oyuncu.GetComponent<OyuncuMekanikleriUI>();

		Yukle();
	}

	void  Update ()
	{
		oyuncuMekanikleriUI = Oyuncu.GetComponent<OyuncuMekanikleriUI>();

		if (oldumu)
		{
			// Play with StopAll is repeated every frame while dead; the freeze below works by
			// setting speed, so repeating it does not restart motion.
			yoldasAnimation.Play(olmeAnimasyonuIsmi, PlayMode.StopAll);

			// Once speed is zero the counter stops advancing, so the pose stays frozen until
			// respawn; with yereYigilmaSuresi 1, about one second of the clip plays.
			if (yoldasAnimation[olmeAnimasyonuIsmi].speed != 0f)
			{
				olmeSayaci += Time.deltaTime;

				yoldasAnimation[olmeAnimasyonuIsmi].speed = 1f;
				
				if (olmeSayaci > yereYigilmaSuresi)
				{
					yoldasAnimation[olmeAnimasyonuIsmi].speed = 0f;

					olmeSayaci = 0f;
				}
			}

			// Clearing the cooldowns on death means sounds are ready immediately after the
			// companion rejoins.
			savasNarasiCdDeMi = false;
			dayakYemeSesiCdDeMi = false;

			sayacSavasNarasi = 0f;
			sayacDayakYemeSesi = 0f;
		}

		// The death sound plays only on the first frame of the death clip (time 0, right after the
		// Play above), so it starts once rather than every frame the pose is held.
		if (oyuncuMekanikleriUI.oyuncuKavgadaMi && yoldasAnimation.IsPlaying(olmeAnimasyonuIsmi) && yoldasAnimation[olmeAnimasyonuIsmi].time == 0 && OlmeSesleri.Length > 0 && Time.timeScale != 0f)
		{
			KonusOlme();
		}

		// Standalone state: not hired yet, dead, or waiting to be rehired.
		if (!oyuncuylaBirlikteMi)
		{
			if (!oldumu)
			{
				if (Vector3.Distance(transform.position, Oyuncu.transform.position) < etkilesimMesafesi)
				{
					// Only rotates when more than 5 degrees off, turning at a rate of 5 times
					// deltaTime per frame toward the player.
					if (Vector3.Angle(transform.forward, Oyuncu.transform.position - transform.position) > 5f)
					{
						hedefRotasyon = Quaternion.LookRotation(Oyuncu.transform.position - transform.position);
						transform.rotation = Quaternion.Slerp(transform.rotation, hedefRotasyon, Time.deltaTime * 5f);
					}

					// The first companion in range claims the shared EtkilesimdekiYoldas slot;
					// others leave it as is.
					if (Oyuncu.GetComponent<OyuncuGorevKontrol>().EtkilesimdekiYoldas == null)
					{
						Oyuncu.GetComponent<OyuncuGorevKontrol>().EtkilesimdekiYoldas = gameObject;
					}

					// A zero sizeDelta is used as the hidden state of the interaction button, so
					// this enlarges it to 70 by 50 and shows its label once.
					if (Oyuncu.GetComponent<OyuncuGorevKontrol>().YoldasEtkilesimButonu.GetComponent<RectTransform>().sizeDelta == Vector2.zero)
					{
						Oyuncu.GetComponent<OyuncuGorevKontrol>().YoldasEtkilesimButonu.GetComponent<RectTransform>().sizeDelta = new Vector2(70f, 50f);

						Oyuncu.GetComponent<OyuncuGorevKontrol>().YoldasEtkilesimButonu.transform.GetChild(0).GetComponent<Text>().enabled = true;
					}

					if (InputManager.GetButtonDown("btnYoldasEtkilesim"))
					{
						if (!tekrarKiralanabilirMi)
						{
							// Opens only if the companion panel is off-screen and the game panel
							// is on-screen, so the dialogue does not reopen while already shown.
							if (YoldasPanel.transform.localPosition != Vector3.zero && GamePanel.transform.localPosition == Vector3.zero)
							{
								YoldasAciklamaText.text = KALocalization.Get("YoldasIlkAciklama");
								OyuncudanYoldasaText_1.text = KALocalization.Get("OyuncudanYoldasa_1");

								OyuncudanYoldasaText_1.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(380f, 80f);
								OyuncudanYoldasaText_1.enabled = true;

								OyuncudanYoldasaText_2.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(0f, 0f);
								OyuncudanYoldasaText_2.enabled = false;

								// Game panel is moved off-screen and deactivated while the
								// dialogue is up; Goodbye restores it.
								GamePanel.transform.localPosition = new Vector3(0f, 4000f, 0f);
								GamePanel.SetActive(false);

								YoldasPanel.transform.localPosition = Vector3.zero;
								YoldasPanel.SetActive(true);

								yoldasDiyalogAktifMi = true;
							}
						}
						else
						{
							// Rehire dialogue opens without the panel-position check used for the
							// first hire.
							YoldasAciklamaText.text = KALocalization.Get("YoldasIlkAciklamaRespawn");
							OyuncudanYoldasaText_1.text = KALocalization.Get("OyuncudanYoldasaRespawn_1");

							OyuncudanYoldasaText_1.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(380f, 80f);
							OyuncudanYoldasaText_1.enabled = true;

							OyuncudanYoldasaText_2.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(0f, 0f);
							OyuncudanYoldasaText_2.enabled = false;
							
							GamePanel.transform.localPosition = new Vector3(0f, 4000f, 0f);
							GamePanel.SetActive(false);

							YoldasPanel.transform.localPosition = Vector3.zero;
							YoldasPanel.SetActive(true);

							yoldasDiyalogAktifMi = true;
						}
					}
				}

				if (yoldasDiyalogAktifMi)
				{
					if (!tekrarKiralanabilirMi)
					{
						// Goodbye closes the dialogue; the companion joins only if a payment was
						// recorded earlier, so the order is price, pay, then Goodbye.
						if (InputManager.GetButtonDown("YoldasGoodbye"))
						{
							GamePanel.transform.localPosition = Vector3.zero;
							GamePanel.SetActive(true);

							YoldasPanel.transform.localPosition = new Vector3(0f, 4000f, 0f);
							YoldasPanel.SetActive(false);

							yoldasDiyalogAktifMi = false;
						
							if (hicOdemeYapildiMi)
							{
								oyuncuylaBirlikteMi = true; 

								// Slot index is yoldasID minus one and is filled only if empty;
								// yoldasID 3 goes to yoldaslar[2], and an ID beyond the array
								// length fills nothing.
								for (int i = 0; i < oyuncuMekanikleriUI.yoldaslar.Length; i++)
								{
									if (oyuncuMekanikleriUI.yoldaslar[i] == null && yoldasID == i + 1)
									{
										oyuncuMekanikleriUI.yoldaslar[i] = gameObject;
										break;
									}
								}

								PlayerprefeKaydetYoldasIDyeGore();

								// Hiding the interaction button by zeroing its size lets the next
								// companion in range show it again through the size check above.
								Oyuncu.GetComponent<OyuncuGorevKontrol>().YoldasEtkilesimButonu.GetComponent<RectTransform>().sizeDelta = new Vector2(0f, 0f);

								Oyuncu.GetComponent<OyuncuGorevKontrol>().YoldasEtkilesimButonu.transform.GetChild(0).GetComponent<Text>().enabled = false;
							}
						}
						else if (InputManager.GetButtonDown("OyuncudanYoldasa_1"))
						{
							// First option shows the price and swaps the visible reply to the
							// second option, whose text depends on whether SkorInt covers
							// yoldasUcreti.
							YoldasAciklamaText.text = KALocalization.Get("YoldasIkinciAciklama");
							OyuncudanYoldasaText_1.text = KALocalization.Get("OyuncudanYoldasaRespawn_1");

							OyuncudanYoldasaText_1.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(0f, 0f);
							OyuncudanYoldasaText_1.enabled = false;

							OyuncudanYoldasaText_2.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(380f, 80f);
							OyuncudanYoldasaText_2.enabled = true;

							// With the default 2500, the description gains " ( 2500 " followed by
							// the localized gold word and " )".
							YoldasAciklamaText.text += " ( " + yoldasUcreti.ToString() + " " + KALocalization.Get("Altin") + " )";

							if (Oyuncu.GetComponent<OyuncuUI>().SkorInt >= yoldasUcreti)
							{
								OyuncudanYoldasaText_2.text = KALocalization.Get("OyuncudanYoldasa_2") + "\n ( " + yoldasUcreti.ToString() + " " + KALocalization.Get("Altin") + " " + KALocalization.Get("Odenecek") + " )";
							}
							else
							{
								OyuncudanYoldasaText_2.text = KALocalization.Get("YoldasIcinYetersizAltin");
							}
						}
						else if (InputManager.GetButtonDown("OyuncudanYoldasa_2"))
						{
							// Setting health to max on payment makes this check fail afterwards,
							// blocking a second charge while health stays full.
							if (yoldasCani != yoldasAzamiCani)
							{
							    if (Oyuncu.GetComponent<OyuncuUI>().SkorInt >= yoldasUcreti)
							    {
								    // Gold is deducted and the new total is written to the
								    // "SkorInt" pref at once.
								    Oyuncu.GetComponent<OyuncuUI>().SkorInt -= yoldasUcreti;
								
								    ObscuredPrefs.SetInt("SkorInt", Oyuncu.GetComponent<OyuncuUI>().SkorInt);
							       
						            yoldasCani = yoldasAzamiCani;

									hicOdemeYapildiMi = true;
								
							        YoldasAciklamaText.text = KALocalization.Get("YoldasUcuncuAciklama");
							    }
							    else
							    {
							        YoldasAciklamaText.text = KALocalization.Get("YoldasYetersizAltin");
							    }
							}
						}
					}
					else
					{
						// Rehire flow mirrors the first-hire flow but checks odemeYapildiMiRespawn
						// and charges yoldasRespawnUcreti.
						if (InputManager.GetButtonDown("YoldasGoodbye"))
						{
							GamePanel.transform.localPosition = Vector3.zero;
							GamePanel.SetActive(true);

							YoldasPanel.transform.localPosition = new Vector3(0f, 4000f, 0f);
							YoldasPanel.SetActive(false);

							yoldasDiyalogAktifMi = false;
						
							if (odemeYapildiMiRespawn)
							{
								oyuncuylaBirlikteMi = true; 

								for (int i = 0; i < oyuncuMekanikleriUI.yoldaslar.Length; i++)
								{
									if (oyuncuMekanikleriUI.yoldaslar[i] == null && yoldasID == i + 1)
									{
										oyuncuMekanikleriUI.yoldaslar[i] = gameObject;
										break;
									}
								}

								PlayerprefeKaydetYoldasIDyeGore();

								Oyuncu.GetComponent<OyuncuGorevKontrol>().YoldasEtkilesimButonu.GetComponent<RectTransform>().sizeDelta = new Vector2(0f, 0f);

								Oyuncu.GetComponent<OyuncuGorevKontrol>().YoldasEtkilesimButonu.transform.GetChild(0).GetComponent<Text>().enabled = false;
							}
						}
						else if (InputManager.GetButtonDown("OyuncudanYoldasa_1"))
						{
							// Only the description text is replaced here; the second reply's text
							// is set below from the rehire fee.
							YoldasAciklamaText.text = KALocalization.Get("YoldasIkinciAciklamaRespawn");

							OyuncudanYoldasaText_1.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(0f, 0f);
							OyuncudanYoldasaText_1.enabled = false;

							OyuncudanYoldasaText_2.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(380f, 80f);
							OyuncudanYoldasaText_2.enabled = true;

							YoldasAciklamaText.text += " ( " + yoldasRespawnUcreti.ToString() + " " + KALocalization.Get("Altin") + " )";

							if (Oyuncu.GetComponent<OyuncuUI>().SkorInt >= yoldasRespawnUcreti)
							{
								OyuncudanYoldasaText_2.text = KALocalization.Get("OyuncudanYoldasa_2") + "\n ( " + yoldasRespawnUcreti.ToString() + " " + KALocalization.Get("Altin") + " " + KALocalization.Get("Odenecek") + " )";
							}
							else
							{
								OyuncudanYoldasaText_2.text = KALocalization.Get("YoldasIcinYetersizAltin");
							}
						}
						else if (InputManager.GetButtonDown("OyuncudanYoldasa_2"))
						{
							if (yoldasCani != yoldasAzamiCani)
							{
							    if (Oyuncu.GetComponent<OyuncuUI>().SkorInt >= yoldasRespawnUcreti)
							    {
								    Oyuncu.GetComponent<OyuncuUI>().SkorInt -= yoldasRespawnUcreti;
								
								    ObscuredPrefs.SetInt("SkorInt", Oyuncu.GetComponent<OyuncuUI>().SkorInt);

						            yoldasCani = yoldasAzamiCani;

									odemeYapildiMiRespawn = true;

							        YoldasAciklamaText.text = KALocalization.Get("YoldasUcuncuAciklama");
							    }
							    else
							    {
								    YoldasAciklamaText.text = KALocalization.Get("YoldasYetersizAltin");
							    }
							}
						}
					}
				}

				// Walks home only when more than 2 units away, so small drift around the start
				// point is ignored.
				if (transform.position != baslangicPozisyonu)
				{
					if ((transform.position - baslangicPozisyonu).magnitude > 2f)
					{
						YoldasNavMeshAgent.destination = baslangicPozisyonu;
					}
				}

				// Idle is played every frame here, including while the agent walks back to the
				// start point.
				yoldasAnimation.Play(idleAnimasyonuIsmi, PlayMode.StopAll);
			}
			else
			{
				// Setting the destination to its own position keeps the dead body from moving.
				YoldasNavMeshAgent.destination = transform.position;

				sayacTekrarCikma += Time.deltaTime;
				if (sayacTekrarCikma > yoldasTekrarCikmaSuresi)
				{
					// The agent is disabled while the transform is set directly so the teleport to
					// the start point is not overridden by the agent, then re-enabled.
					YoldasNavMeshAgent.enabled = false;

					transform.position = baslangicPozisyonu;

					YoldasNavMeshAgent.enabled = true;

					// Clearing oldumu and re-enabling the collider return it to the standalone
					// branch; tekrarKiralanabilirMi stays set, so the rehire dialogue is what
					// appears.
					oldumu = false;

					GetComponent<CapsuleCollider>().enabled = true;
					
					sayacTekrarCikma = 0f;
				}
			}

			// In the rehire state the floating health bar's canvas is hidden; the following branch
			// re-enables it.
			if (tekrarKiralanabilirMi)
			{
				if (YoldasCanBari.transform.parent.GetComponent<Canvas>().enabled)
				{
					YoldasCanBari.transform.parent.GetComponent<Canvas>().enabled = false;
				}
			}
		}
		else
		{
			// War cry and hurt sound cooldowns each last 1.5 seconds from when the sound was
			// triggered.
			if (savasNarasiCdDeMi)
			{
				sayacSavasNarasi += Time.deltaTime;
				if (sayacSavasNarasi > 1.5f)
				{
					sayacSavasNarasi = 0f;
					savasNarasiCdDeMi = false;
				}
			}
			if (dayakYemeSesiCdDeMi)
			{
				sayacDayakYemeSesi += Time.deltaTime;
				if (sayacDayakYemeSesi > 1.5f)
				{
					sayacDayakYemeSesi = 0f;
					dayakYemeSesiCdDeMi = false;
				}
			}
		
			if (suAnkiDusman != null)
			{
				// Drops the target once its Saldir component no longer has saldirsinMi set.
				if (!suAnkiDusman.GetComponent<Saldir>().saldirsinMi)
				{
					suAnkiDusman = null;
				}
			}

			// When the player is dead the companion drops its target, stops and idles; the follow
			// and attack paths below also check this.
			if (Oyuncu.GetComponent<OyuncuUI>().olduMu)
			{
				if (suAnkiDusman != null)
				{
					suAnkiDusman = null;
				}

				YoldasNavMeshAgent.destination = transform.position;

				yoldasAnimation.CrossFade(idleAnimasyonuIsmi);
			}

			// Agent speed is 10 normally and 17.5 while the player's fast-run skill flag is on,
			// matching the player's pace.
			if (!oyuncuMekanikleriUI.yetenekHizliKossunMu)
			{
				if (YoldasNavMeshAgent.speed != 10f)
				{
					YoldasNavMeshAgent.speed = 10f;
				}
			}
			else
			{
				if (YoldasNavMeshAgent.speed != 17.5f)
				{
					YoldasNavMeshAgent.speed = 17.5f;
				}
			}

			if (yoldasCani > yoldasAzamiCani)
			{
				yoldasCani = yoldasAzamiCani;
			}

			// Death is handled once: oldumu guards it, and clearing oyuncuylaBirlikteMi sends the
			// next frames into the standalone branch, where the death pose and respawn timer run.
			if (yoldasCani <= 0f && !oldumu)
			{
				oldumu = true;

				savasNarasiAtabilirMi = false; 

				GetComponent<CapsuleCollider>().enabled = false;

				yoldasAnimation.Stop();
				
				yoldasAnimation[olmeAnimasyonuIsmi].speed = 1f;

				saldiriIdledaMi = false;
				
				// Marks the rehire state both in memory and in prefs, so a reload also starts it
				// alone and asks for the rehire fee.
				tekrarKiralanabilirMi = true;

				PlayerprefeKaydetTekrarKiralanabilirYoldasIDyeGore();
				oyuncuylaBirlikteMi = false;
				odemeYapildiMiRespawn = false;

				saldiranDusmanlar = 0;
			}

			// Points the bar's forward axis from the camera through the bar, keeping the
			// world-space slider turned toward the camera.
			YoldasCanBari.transform.forward = YoldasCanBari.transform.position - Kamera.transform.position;

			YoldasCanBari.maxValue = yoldasAzamiCani;
			YoldasCanBari.value = yoldasCani;

			if (!YoldasCanBari.transform.parent.GetComponent<Canvas>().enabled)
			{
				YoldasCanBari.transform.parent.GetComponent<Canvas>().enabled = true;
			}
			
			if (!oldumu)
			{
				if (yoldasCani < yoldasAzamiCani)
				{
					// Regenerates only below the maximum; the clamp above and the else branch keep
					// it from passing yoldasAzamiCani.
					yoldasCani += Time.deltaTime * canYenilenmeKatsayisi;
				}
				else
				{
					yoldasCani = yoldasAzamiCani;	
				}
				
				// With no target for the player, the companion follows: it runs to the player when
				// farther than yoldasTakipMesafesi, otherwise stops and turns toward the player's
				// facing at 2.5 times deltaTime.
				if (oyuncuMekanikleriUI.suAnkiDusman == null)
				{
					if (suAnkiDusman != null)
					{
						suAnkiDusman = null;
					}

					if (Vector3.Distance(transform.position, Oyuncu.transform.position) > yoldasTakipMesafesi && !Oyuncu.GetComponent<OyuncuUI>().olduMu)
					{
						YoldasNavMeshAgent.destination = Oyuncu.transform.position;

						yoldasAnimation.CrossFade(kosmaAnimasyonuIsmi);
					}
					else
					{
						YoldasNavMeshAgent.destination = transform.position;

						yoldasAnimation.CrossFade(idleAnimasyonuIsmi);

						transform.forward = Vector3.Slerp(transform.forward, Oyuncu.transform.forward, Time.deltaTime * 2.5f);
					}
				}
				else
				{
					if (suAnkiDusman == null && !Oyuncu.GetComponent<OyuncuUI>().olduMu)
					{
						// Adopts the player's current target only when it has none, so it stays on
						// one enemy until that enemy is cleared.
						suAnkiDusman = oyuncuMekanikleriUI.suAnkiDusman;
					}
				
					if (!Oyuncu.GetComponent<OyuncuUI>().olduMu)
					{
						// Outside yoldasSaldirmaMesafesi it chases the target; inside it stops,
						// faces the target and runs the attack cycle. War cries are allowed only
						// inside.
						if (Vector3.Distance(transform.position, suAnkiDusman.transform.position) > yoldasSaldirmaMesafesi)
						{
							YoldasNavMeshAgent.destination = suAnkiDusman.transform.position;

							yoldasAnimation.CrossFade(kosmaAnimasyonuIsmi);

							savasNarasiAtabilirMi = false;
						}
						else
						{
							YoldasNavMeshAgent.destination = transform.position;

							savasNarasiAtabilirMi = true; 
							

							transform.LookAt(suAnkiDusman.transform.position);
							// Keeps only the yaw from LookAt so the body stays upright when the
							// target is higher or lower.
							transform.eulerAngles = new Vector3(0f, transform.eulerAngles.y, 0f);

							if (!saldiriIdledaMi)
							{
								if (!saldiriSecildiMi)
								{
									// Integer Random.Range excludes the upper bound, so this
									// yields 1 or 2.
									saldiriSecimi = Random.Range(1, 3);
									saldiriSecildiMi = true; 
								}

								if (saldiriSecimi == 1)
								{
									yoldasAnimation.CrossFade(yoldasSaldiriAnimasyonuIsmi_1);

									sayacSaldiri += Time.deltaTime;

									// Swing timing example: with a clip length of 1.2 and a damage
									// moment of 0.4, the hit lands on the first frame past 0.4
									// seconds, and at 1.2 the cycle moves to the post-attack idle.
									if (sayacSaldiri > yoldasAnimation[yoldasSaldiriAnimasyonuIsmi_1].length)
									{
										yoldasHasarVerdiMi = false;
										saldiriIdledaMi = true;
										sayacSaldiri = 0f;
									}
									else if (sayacSaldiri > saldiriAnimasyonuHasarVermeAni_1)
									{
										if (!yoldasHasarVerdiMi)
										{
											// Damage is subtracted directly from the target's
											// HasarVer.Can, and its hit animation flag is raised.
											suAnkiDusman.GetComponent<HasarVer>().Can -= yoldasHasari;
											suAnkiDusman.GetComponent<HasarVer>().hitAnimasyonuOynasinMi = true;

											yoldasHasarVerdiMi = true; 
										}
									}
								}
								else
								{
									yoldasAnimation.CrossFade(yoldasSaldiriAnimasyonuIsmi_2);

									sayacSaldiri += Time.deltaTime;

									if (sayacSaldiri > yoldasAnimation[yoldasSaldiriAnimasyonuIsmi_2].length)
									{
										yoldasHasarVerdiMi = false;
										saldiriIdledaMi = true;
										sayacSaldiri = 0f;
									}
									else if (sayacSaldiri > saldiriAnimasyonuHasarVermeAni_2)
									{
										if (!yoldasHasarVerdiMi)
										{
											suAnkiDusman.GetComponent<HasarVer>().Can -= yoldasHasari;
											suAnkiDusman.GetComponent<HasarVer>().hitAnimasyonuOynasinMi = true;

											yoldasHasarVerdiMi = true; 
										}
									}
								}
							}
							else
							{
								// After each swing the combat idle plays for saldiriIdleSuresi
								// seconds, after which a new attack clip is picked.
								yoldasAnimation.CrossFade(kavgaIdleAnimasyonuIsmi);

								sayacSaldiriIdle += Time.deltaTime;
								if (sayacSaldiriIdle > saldiriIdleSuresi)
								{
									saldiriSecildiMi = false;
									saldiriIdledaMi = false;
									sayacSaldiriIdle = 0f;
								}
							}
						}
					}
				}

				if (suAnkiDusman != null)
				{
					// A target whose HasarVer reports death is dropped, so the next frame adopts
					// the player's new target or returns to following.
					if (suAnkiDusman.GetComponent<HasarVer>().olduMu)
					{
						suAnkiDusman = null;
					}
				}
				
				if (oyuncuMekanikleriUI.oyuncuKavgadaMi)
				{
					if (!savasNarasiCdDeMi)
					{
						if (savasNarasiAtabilirMi)
						{
							// War cry is tied to the first 0.2 seconds of either attack clip, so
							// it sounds at the start of a swing, not mid-swing.
							if ((yoldasAnimation[yoldasSaldiriAnimasyonuIsmi_1].time > 0 && yoldasAnimation[yoldasSaldiriAnimasyonuIsmi_1].time < 0.2f) || (yoldasAnimation[yoldasSaldiriAnimasyonuIsmi_2].time > 0 && yoldasAnimation[yoldasSaldiriAnimasyonuIsmi_2].time < 0.2f))
							{				
								if (SavasNarasiSesleri.Length > 0 && Time.timeScale != 0f && !GetComponent<AudioSource>().isPlaying)
								{
									// The 0.04 distance to its own destination means the agent has
									// been told to stand still, true only in the attack-range
									// branch.
									if (Vector3.Distance(transform.position, YoldasNavMeshAgent.destination) < 0.04f)
									{
										savasNarasiCdDeMi = true;

										KonusSavasNarasi();
									}
								}
							}
						}
					}
				}
				
				if (oyuncuMekanikleriUI.oyuncuKavgadaMi)
				{
					if (!dayakYemeSesiCdDeMi)
					{
						// Hurt sound fires only on the hit clip's first frame, when its time is
						// exactly zero, with the same standing-still and silent-source conditions.
						if (yoldasAnimation.IsPlaying(hitAnimasyonuIsmi) && yoldasAnimation[hitAnimasyonuIsmi].time == 0 && DayakYemeSesleri.Length > 0 && Time.timeScale != 0f && !GetComponent<AudioSource>().isPlaying)
						{
							if (Vector3.Distance(transform.position, YoldasNavMeshAgent.destination) < 0.04f)
							{
								dayakYemeSesiCdDeMi = true;

								KonusDayakYeme();
							}
						}
					}
				}
			}
		}
	}
	
	void  KonusSavasNarasi ()
	{
		// Integer Random.Range gives an index from 0 to Length - 1; callers check Length > 0
		// first, since an empty array would make the index invalid.
		GetComponent<AudioSource>().clip = SavasNarasiSesleri[Random.Range(0, SavasNarasiSesleri.Length)];
		if (!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Play();
		}
	}
	
	void  KonusOlme ()
	{
		GetComponent<AudioSource>().clip = OlmeSesleri[Random.Range(0, OlmeSesleri.Length)];
		if (!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Play();
		}
	}
	
	void  KonusDayakYeme ()
	{
		GetComponent<AudioSource>().clip = DayakYemeSesleri[Random.Range(0, DayakYemeSesleri.Length)];
		if (!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// Records a completed hire for IDs 1 to 5 and clears the rehire flag, so Yukle starts the
	/// companion beside the player next time.
	/// </summary>
	void  PlayerprefeKaydetYoldasIDyeGore ()
	{
		if (yoldasID == 1)
		{
			ObscuredPrefs.SetInt("IlkYoldasAlindiMi", 1);
			ObscuredPrefs.SetInt("IlkYoldasTekrarKiralanabilirMi", 0);
		}
		else if (yoldasID == 2)
		{
			ObscuredPrefs.SetInt("IkinciYoldasAlindiMi", 1);
			ObscuredPrefs.SetInt("IkinciYoldasTekrarKiralanabilirMi", 0);
		}
		else if (yoldasID == 3)
		{
			ObscuredPrefs.SetInt("UcuncuYoldasAlindiMi", 1);
			ObscuredPrefs.SetInt("UcuncuYoldasTekrarKiralanabilirMi", 0);
		}
		else if (yoldasID == 4)
		{
			ObscuredPrefs.SetInt("DorduncuYoldasAlindiMi", 1);
			ObscuredPrefs.SetInt("DorduncuYoldasTekrarKiralanabilirMi", 0);
		}
		else if (yoldasID == 5)
		{
			ObscuredPrefs.SetInt("BesinciYoldasAlindiMi", 1);
			ObscuredPrefs.SetInt("BesinciYoldasTekrarKiralanabilirMi", 0);
		}
	}
	/// <summary>
	/// Sets only the rehire flag; the hire flag stays 1, which Yukle reads as hired but needing the
	/// rehire fee.
	/// </summary>
	void  PlayerprefeKaydetTekrarKiralanabilirYoldasIDyeGore ()
	{
		if (yoldasID == 1)
		{
			ObscuredPrefs.SetInt("IlkYoldasTekrarKiralanabilirMi", 1);
		}
		else if (yoldasID == 2)
		{
			ObscuredPrefs.SetInt("IkinciYoldasTekrarKiralanabilirMi", 1);
		}
		else if (yoldasID == 3)
		{
			ObscuredPrefs.SetInt("UcuncuYoldasTekrarKiralanabilirMi", 1);
		}
		else if (yoldasID == 4)
		{
			ObscuredPrefs.SetInt("DorduncuYoldasTekrarKiralanabilirMi", 1);
		}
		else if (yoldasID == 5)
		{
			ObscuredPrefs.SetInt("BesinciYoldasTekrarKiralanabilirMi", 1);
		}
	}

	/// <summary>
	/// Reads the two flags for this yoldasID; a missing key defaults to 0, so a new save starts not
	/// hired and not in the rehire state.
	/// </summary>
	void  Yukle ()
	{
		if (yoldasID == 1)
		{
			if (ObscuredPrefs.GetInt("IlkYoldasAlindiMi", 0) == 1)
			{
				hicOdemeYapildiMi = true;
			}
		    if (ObscuredPrefs.GetInt("IlkYoldasTekrarKiralanabilirMi", 0) == 1)
			{
				tekrarKiralanabilirMi = true;
			}
		}
		else if (yoldasID == 2)
		{
			if (ObscuredPrefs.GetInt("IkinciYoldasAlindiMi", 0) == 1)
			{
				hicOdemeYapildiMi = true;
			}
		    if (ObscuredPrefs.GetInt("IkinciYoldasTekrarKiralanabilirMi", 0) == 1)
			{
				tekrarKiralanabilirMi = true;
			}
		}
		else if (yoldasID == 3)
		{
			if (ObscuredPrefs.GetInt("UcuncuYoldasAlindiMi", 0) == 1)
			{
				hicOdemeYapildiMi = true;
			}
		    if (ObscuredPrefs.GetInt("UcuncuYoldasTekrarKiralanabilirMi", 0) == 1)
			{
				tekrarKiralanabilirMi = true;
			}
		}
		else if (yoldasID == 4)
		{
			if (ObscuredPrefs.GetInt("DorduncuYoldasAlindiMi", 0) == 1)
			{
				hicOdemeYapildiMi = true;
			}
		    if (ObscuredPrefs.GetInt("DorduncuYoldasTekrarKiralanabilirMi", 0) == 1)
			{
				tekrarKiralanabilirMi = true;
			}
		}
		else if (yoldasID == 5)
		{
			if (ObscuredPrefs.GetInt("BesinciYoldasAlindiMi", 0) == 1)
			{
				hicOdemeYapildiMi = true;
			}
		    if (ObscuredPrefs.GetInt("BesinciYoldasTekrarKiralanabilirMi", 0) == 1)
			{
				tekrarKiralanabilirMi = true;
			}
		}

		// Starts with the player only when hired and not awaiting rehire.
		if (hicOdemeYapildiMi && !tekrarKiralanabilirMi)
		{
			oyuncuylaBirlikteMi = true;
		}

		if (oyuncuylaBirlikteMi)
		{
			for (int i = 0; i < oyuncuMekanikleriUI.yoldaslar.Length; i++)
			{
				if (oyuncuMekanikleriUI.yoldaslar[i] == null && yoldasID == i + 1)
				{
					oyuncuMekanikleriUI.yoldaslar[i] = gameObject;
					break;
				}
			}

			// Agent is disabled while the companion is teleported next to the player, then
			// re-enabled.
			GetComponent<NavMeshAgent>().enabled = false;
			
			Vector3 oyuncuPozisyonu = Oyuncu.transform.position;
			// Each ID gets its own offset around the player; yoldasID 5 with the player at (10, 0,
			// 10) is placed at (12.5, 0, 11.5).
			if (yoldasID == 5)
			{
				transform.position = new Vector3(oyuncuPozisyonu.x + 2.5f, oyuncuPozisyonu.y, oyuncuPozisyonu.z + 1.5f);
			}
			else if (yoldasID == 4)
			{
				transform.position = new Vector3(oyuncuPozisyonu.x - 2.5f, oyuncuPozisyonu.y, oyuncuPozisyonu.z);
			}
			else if (yoldasID == 3)
			{
				transform.position = new Vector3(oyuncuPozisyonu.x, oyuncuPozisyonu.y, oyuncuPozisyonu.z + 2.5f);
			}
			else if (yoldasID == 2)
			{
				transform.position = new Vector3(oyuncuPozisyonu.x - 1.5f, oyuncuPozisyonu.y, oyuncuPozisyonu.z + 3f);
			}
			else if (yoldasID == 1)
			{
				transform.position = new Vector3(oyuncuPozisyonu.x + 2.5f, oyuncuPozisyonu.y, oyuncuPozisyonu.z);
			}
			
			GetComponent<NavMeshAgent>().enabled = true;
		}
	}
}
