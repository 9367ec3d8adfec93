/*
 * Drives a roaming NPC that walks between waypoints taken from its spawner slot, and greets the
 * player when they come near. Each frame it either walks or idles. When the player comes within 7
 * units, it stops, faces the player, shows a localized line and plays a matching greeting sound
 * and salute. Then it waits 30 seconds before it can greet again. The greeting flags form a chain:
 * selamVersinMi starts it, selamVerdiMi marks the salute done, and selamVerdiVeKonustuMu holds the
 * cooldown.
 */
using UnityEngine;

public class NpcDolan : MonoBehaviour {

	public GameObject Oyuncu;
	public AudioClip[] selamSesleri;

	public float dolanmaNoktasinaMinimumUzaklik = 3.0f;
	public float idleSuresi = 5.0f;
	public float yurumeHizi = 2.0f;
	public float yurumeAnimasyonuHizi = 1.0f;
	public string idleAnimasyonuIsmi = string.Empty;
	public string yurumeAnimasyonuIsmi = string.Empty;
	public int npcIndexi; // NpcSpawnerdaki arraydaki hangi npc oldugunu belirler.

	public float x; //NPC ile ilgi noktasi arasindaki mesafe.
	public float idleSayaci = 0.0f; //idle oynarken sayacin artip artmadigini gosteren sayac.
	public int dolanmaNoktasiSirasi = 0;

	private Vector3 dolanmaNoktasi = Vector3.zero;
	public int rastgeleSayi = -1; // selam sesi icin rastgele atayacagimiz sayi.

	public bool selamVersinMi = false; // npc ile oyuncunun mesafesine gore acilir.
	public bool selamVerdiMi = false;
	public bool selamVerdiVeKonustuMu = false; 
	public bool oyuncuYakinindaMi = false; // oyuncu NPC'ye belli bir yakinlikta mi kontrolu.
	public bool textCiksinMi = false; // text gosterme kontrolu icin.
	private bool konustuMu = false; //Konustu mu?
	public bool idleOynasinMi = false; //Idle oynayabilme icin.

	public float sayacSelamVer; //selam verilip verilmedigini kontrol eden sayac.
	public float sayacSelamVerVeKonus; //birden fazla selam verme kontrolu icin.
	public string[] NPCKonusmaTextleri;


	private Animation NPCAnimation;
	private NavMeshAgent NPCNavMeshAgent;
	/// <summary>
	/// Helper agent owned by the player, refreshed every FixedUpdate and toggled on and off by this
	/// NPC's distance check.
	/// </summary>
	private NavMeshAgent OyuncuNavMeshAgentYardimci;

	private GameObject MainKamera;
	private GameObject NPCCanvas;
	// Use this for initialization
	private void Start () {
		Oyuncu = GameObject.FindGameObjectWithTag ("Player");
		NPCAnimation = GetComponent<Animation> ();
		NPCNavMeshAgent = GetComponent<NavMeshAgent>();
		MainKamera = GameObject.FindGameObjectWithTag ("MainCamera");
		// The first child is taken as the speech canvas, and its own first child must carry the UI
		// Text.
		NPCCanvas = transform.GetChild (0).gameObject;


	}


	private void FixedUpdate(){
		OyuncuNavMeshAgentYardimci = Oyuncu.GetComponent<OyuncuMekanikleriUI> ().OyuncuNavMeshAgentYardimci;
	}

	private void Update () {

		// The waypoint is reread each frame through the parent spawner, using the slot index set
		// at spawn, so the NPC must stay parented to its spawner.
		dolanmaNoktasi = transform.parent.GetComponent<NpcSpawner>().NpcSlotlari[npcIndexi].GetComponent<DolanmaBilgileri>().dolanmaNoktalari[dolanmaNoktasiSirasi];
		if (selamVersinMi == false) {

			if (idleOynasinMi == true) {
				
				idleSayaci += Time.deltaTime;
				NPCAnimation.CrossFade (idleAnimasyonuIsmi);

				// Pointing the agent at its own position holds the NPC in place while idle.
				if (NPCNavMeshAgent.destination != transform.position) {
					NPCNavMeshAgent.destination  = transform.position;
				}

				if (idleSayaci > idleSuresi) {
					idleOynasinMi = false;
					idleSayaci = 0.0f;
				}
			
			} else {

				if (GetComponent<NavMeshAgent> ().speed != yurumeHizi) {
					GetComponent<NavMeshAgent> ().speed = yurumeHizi;
				}

				if (NPCAnimation [yurumeAnimasyonuIsmi].speed != yurumeAnimasyonuHizi) {
					NPCAnimation [yurumeAnimasyonuIsmi].speed = yurumeAnimasyonuHizi;
				}

				NPCAnimation.CrossFade (yurumeAnimasyonuIsmi);
				// The waypoint's height is replaced with the NPC's own y, so only horizontal
				// position matters for the target and the arrival distance.
				if (NPCNavMeshAgent.destination != new Vector3 (dolanmaNoktasi.x, transform.position.y, dolanmaNoktasi.z)) {
					NPCNavMeshAgent.destination = new Vector3 (dolanmaNoktasi.x, transform.position.y, dolanmaNoktasi.z);
				}
			
			}


			x = Vector3.Distance (transform.position, new Vector3 (dolanmaNoktasi.x, transform.position.y, dolanmaNoktasi.z));
			// Within the minimum distance the NPC moves to the next waypoint; with the default
			// 3.0, a waypoint 2.5 units away counts as reached.
			if (x < dolanmaNoktasinaMinimumUzaklik) {
			
				dolanmaNoktasiSirasi++;

				// The index wraps to 0 after the last waypoint, so the route loops.
				if (dolanmaNoktasiSirasi == transform.parent.GetComponent<NpcSpawner> ().NpcSlotlari [npcIndexi].GetComponent<DolanmaBilgileri> ().dolanmaNoktalari.Length) {
					dolanmaNoktasiSirasi = 0;
				}

				// The integer Range excludes 4 and returns 0 to 3, so three arrivals in four start
				// an idle pause of idleSuresi seconds.
				if (Random.Range (0, 4) != 0) {
					idleOynasinMi = true;
				}

			}
		}else{

			// While greeting, the NPC stands still and blends to idle, whatever the walk state
			// was.
			NPCNavMeshAgent.destination = transform.position;
			NPCAnimation.CrossFade (idleAnimasyonuIsmi, 0.3f);

		}

		float NPCOyuncuMesafesi = Vector3.Distance (transform.position, Oyuncu.transform.position);
		// The player's helper agent is enabled near the NPC unless the first jump is still
		// pending, and is disabled once when the player leaves.
		if (NPCOyuncuMesafesi < 7) {
			if (Oyuncu.GetComponent<OyuncuMekanikleriUI> ().ilkZiplamaYapilsinMi == false) {
				OyuncuNavMeshAgentYardimci.gameObject.SetActive (true);
				OyuncuNavMeshAgentYardimci.enabled = true;
			}
			if (oyuncuYakinindaMi == false) {
				oyuncuYakinindaMi = true;
			}
		} else if (oyuncuYakinindaMi == true) {
			OyuncuNavMeshAgentYardimci.enabled = false;
			OyuncuNavMeshAgentYardimci.gameObject.SetActive (false);
			oyuncuYakinindaMi = false;
		}


		if (selamVerdiVeKonustuMu == false) {
			if (NPCOyuncuMesafesi < 7) {
			
				if (selamVersinMi == false) {
				
					selamVersinMi = true;
                    textCiksinMi = true;

					// One random index chooses both the text and, later, the greeting clip, so
					// selamSesleri needs at least as many entries as NPCKonusmaTextleri.
					rastgeleSayi = Random.Range (0, NPCKonusmaTextleri.Length);
					string kullanilacakText = NPCKonusmaTextleri [rastgeleSayi];

					NPCCanvas.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = KALocalization.Get(kullanilacakText);
					NPCCanvas.SetActive (true);
				}

			} else {
				// Once the player is out of range, the canvas is hidden, but only after the salute
				// animation has finished.
				if (selamVersinMi == true && NPCAnimation.IsPlaying ("salute") == false) {
					NPCCanvas.SetActive (false);
				}

			}

			if (selamVersinMi == true) {
				transform.LookAt (Oyuncu.transform);
				// Only the yaw from LookAt is kept, so the NPC turns toward the player without
				// tilting.
				transform.eulerAngles = new Vector3 (0, transform.eulerAngles.y, 0);

				if (selamVerdiMi == false) {
					// konustuMu makes the clip play once per greeting cycle, and only if no other
					// sound is playing.
					if(konustuMu == false && !audio.isPlaying)
					{
						audio.clip = selamSesleri[rastgeleSayi];
						audio.Play();
						konustuMu = true;
					}
					NPCAnimation.CrossFade ("salute", 0.3f);
					sayacSelamVer += Time.deltaTime;
					// The salute phase lasts one salute clip length, then the timer resets for the
					// 2.5 second hold that follows.
					if (sayacSelamVer > NPCAnimation["salute"].length) {
						selamVerdiMi = true;
						sayacSelamVer = 0.0f;
					}
				} else {
					sayacSelamVer += Time.deltaTime;
					// After 2.5 more seconds the text hides and the flags reset, entering the
					// cooldown branch below.
					if (sayacSelamVer > 2.5f) {
						audio.clip = null;
                        textCiksinMi = false;
						NPCCanvas.SetActive (false);
						selamVerdiVeKonustuMu = true;
						selamVersinMi = false;
						selamVerdiMi = false;
						sayacSelamVer = 0.0f;
					}

				}
			
			}

		} else {
			sayacSelamVerVeKonus += Time.deltaTime;
			// Greeting becomes possible again 30 seconds after the last one ended.
			if (sayacSelamVerVeKonus > 30.0f) {
				konustuMu = false;
				selamVerdiVeKonustuMu = false;
				sayacSelamVerVeKonus = 0.0f;
			}
		}
		

		if (textCiksinMi) {

			// The canvas forward is eased toward the camera-to-NPC direction, then flattened to
			// yaw only, so the text stays upright and faces the camera.
			NPCCanvas.transform.forward = Vector3.Lerp (NPCCanvas.transform.forward, transform.position - MainKamera.transform.position, Time.deltaTime * 50.0f);
			NPCCanvas.transform.eulerAngles = new Vector3 (0, NPCCanvas.transform.eulerAngles.y, 0);

		}


	}


}
