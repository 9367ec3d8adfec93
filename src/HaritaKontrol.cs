/*
 * Runs a pausable map screen. A button press swaps the game panel for the map panel and stops game
 * time. While the map is open, each frame mirrors the player's and the HolyShine object's world
 * positions onto map markers. In the scenes named Realm1 and Realm2, teleport buttons move the
 * player to a stored spot, regroup the following companions around it with fixed offsets, start a
 * screen fade and close the map. Everything runs in Update, which shares state through the
 * map-open flag and the fade timer. The fade timer uses unscaled time, so it keeps counting while
 * time is stopped.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs an AudioSource on the same GameObject, because every button sound is played through the
/// audio property.
/// </summary>
public class HaritaKontrol : MonoBehaviour {

	/// <summary>
	/// Player object. Its OyuncuMekanikleriUI component and its transform are read again at the
	/// start of each Update.
	/// </summary>
	public GameObject Oyuncu;
	/// <summary>
	/// HaritaPanel is the map panel and GamePanel the in-game panel. Every open or close path below
	/// activates one of them and deactivates the other.
	/// </summary>
	public GameObject HaritaPanel, GamePanel;
	/// <summary>
	/// Map marker whose local position and rotation follow the player while the map is open.
	/// </summary>
	public GameObject haritaOyuncuIsareti;
	/// <summary>
	/// HolyShine may be null, and then its map marker is left as it is. HaritaHolyShineIsareti must
	/// carry an Image component, which is toggled to show or hide it.
	/// </summary>
	public GameObject HolyShine, HaritaHolyShineIsareti;
	/// <summary>
	/// Fade image. Its fade timer runs only while it is enabled, and it must carry an XTweenAlpha
	/// component that is switched on and off with it.
	/// </summary>
	public Image EkranKararmasi;
	/// <summary>
	/// World-space teleport targets. Button btnKoyN reads index N-1, so Realm1 needs at least five
	/// entries and Realm2 at least three.
	/// </summary>
	public Vector3[] koyIsinlanmaKonumlari;

	/// <summary>
	/// True from the frame the map opens until a teleport or the close button shuts it. It gates
	/// every map-time step in Update.
	/// </summary>
	private bool haritaEkraniAcikMi = false;
	/// <summary>
	/// Seconds, in unscaled time, since the fade image was last switched on.
	/// </summary>
	private float sayacEkranKararmasi = 0f;

	/// <summary>
	/// Scene name captured in Start. It is compared with Realm1 and Realm2 to choose which teleport
	/// buttons are polled.
	/// </summary>
	string sahneAdi = string.Empty;

	private OyuncuMekanikleriUI oyuncuMekanikleriUI;
	private Transform oyuncuTransform;

	/// <summary>
	/// Index 0 plays when the map opens or closes and index 1 on a teleport, so at least two clips
	/// are needed.
	/// </summary>
	public AudioClip[] sfxButonlar;
	
	void Start() {
		// Read once, so the set of teleport buttons stays fixed for the life of this component.
		sahneAdi = Application.loadedLevelName;
	}

	void Update() {
		
		// Both references are refreshed every frame from Oyuncu rather than kept from Start. The
		// teleport and marker code below therefore always acts on whatever Oyuncu currently holds.
		oyuncuMekanikleriUI = Oyuncu.GetComponent<OyuncuMekanikleriUI>();
		oyuncuTransform = Oyuncu.transform;
		
		if (EkranKararmasi.enabled) {
			
			// Unscaled time keeps this counting while Time.timeScale is 0. At 60 frames per
			// second, roughly 180 frames pass before the sum exceeds 3.
			sayacEkranKararmasi += Time.unscaledDeltaTime;
			
			// The test is strictly greater than 3 seconds. Image and tween are switched off in the
			// same frame, and the count goes back to 0 so the next fade starts fresh.
			if (sayacEkranKararmasi > 3f) {
				
				EkranKararmasi.enabled = false;
				
				EkranKararmasi.GetComponent<XTweenAlpha>().enabled = false;
				
				sayacEkranKararmasi = 0f;
				
			}
		}
		
		// The map opens only when the game panel sits at its local origin and time is running.
		// Opening sets timeScale to 0, so this cannot fire again while the map is open, nor while
		// anything else holds time at 0.
		if (GamePanel.transform.localPosition == Vector3.zero &&
		    Time.timeScale != 0f && TouchControlsKit.InputManager.GetButtonDown("HaritaButonu") ) {
			
			audio.clip = null;
			
			// Clip 0 is the open and close sound.
			audio.clip = sfxButonlar[0];
			audio.Play();
			
			// Called with the map panel first; every closing path passes the two panels in the
			// reverse order. It runs before the SetActive calls, so it sees the panels in their
			// pre-swap state.
			YardimciOperasyonlar.GetirGoturUI(HaritaPanel, GamePanel);
			HaritaPanel.SetActive(true);
			GamePanel.SetActive(false);
			haritaEkraniAcikMi = true;
			// Every close path sets timeScale back to 1, undoing this stop.
			Time.timeScale = 0f;
			
		}
		
		// This block also runs in the frame the map was opened, so the markers are placed at once.
		// The flag is not rechecked inside, so after a teleport in this frame the marker updates
		// and the close-button check below still run once.
		if (haritaEkraniAcikMi) {
			
			// Realm1 polls five teleport buttons and Realm2 three. Any other scene gets only the
			// markers and the close button. Because the buttons form an else-if chain, at most one
			// teleport is handled per frame: the first pressed button in the chain.
			if (sahneAdi == "Realm1") {

				// Teleport to spot 0. Each teleport branch repeats the same steps in order: clear
				// the fight flag, move the player, regroup companions, play clip 1, start the
				// fade, close the map.
				if (TouchControlsKit.InputManager.GetButtonDown("btnKoy1Teleport") ) {
					
					oyuncuMekanikleriUI.oyuncuKavgadaMi = false;
					
					// The player is moved before the companions because each companion offset
					// below is added to the player's new position.
					oyuncuTransform.position = new Vector3(koyIsinlanmaKonumlari[0].x, koyIsinlanmaKonumlari[0].y, koyIsinlanmaKonumlari[0].z);
					
					// Null slots are skipped. Only companions whose oyuncuylaBirlikteMi is true
					// are moved; the others stay where they were.
					for (int i = 0; i < (oyuncuMekanikleriUI.yoldaslar.Length); i++) {
						
						if (oyuncuMekanikleriUI.yoldaslar[i] != null) {
							// Each non-null slot must carry a Yoldas component, since its fields
							// are read without a check.
							Yoldas yoldasSc = oyuncuMekanikleriUI.yoldaslar[i].GetComponent<Yoldas>();
							if (yoldasSc.oyuncuylaBirlikteMi) {
								
								// IDs 1 to 5 get fixed offsets from the player, and any other ID
								// is not moved. Height is always the player's. For a target of
								// (100, 0, 50): ID 5 lands at (102.5, 0, 51.5), ID 4 at (97.5, 0,
								// 50), ID 3 at (100, 0, 52.5), ID 2 at (98.5, 0, 53) and ID 1 at
								// (102.5, 0, 50).
								if (yoldasSc.yoldasID == 5) {
									
									// The NavMeshAgent is switched off while the transform is set
									// and back on afterwards. The agent then starts from the new
									// spot instead of holding or steering from its old one.
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									// ID 5 shares the +2.5 x offset with ID 1 but is also pushed
									// 1.5 along z, so the two do not end up on the same point.
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 1.5f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;

								} else if (yoldasSc.yoldasID == 4) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									// ID 4 mirrors ID 1 across the player on the x axis, 2.5 away
									// on the other side.
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 3) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x, oyuncuTransform.position.y, oyuncuTransform.position.z + 2.5f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 2) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									// ID 2 pairs a small x shift of -1.5 with the largest z shift,
									// 3.
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 1.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 3f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 1) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								}
							}
						}
						
					}

						
					audio.clip = null;
						
					// Clip 1 is the teleport sound; clip 0 is kept for opening and closing.
					audio.clip = sfxButonlar[1];
					audio.Play();
					
					// The fade image and its tween are switched on together and the timer starts
					// again. The timer at the top of Update switches both off about 3 seconds later.
					EkranKararmasi.enabled = true;
					sayacEkranKararmasi = 0f;
					
					EkranKararmasi.GetComponent<XTweenAlpha>().enabled = true;
					
					// Closing here matches the close button further down, except that the fade has
					// also been started.
					YardimciOperasyonlar.GetirGoturUI(GamePanel, HaritaPanel);
					HaritaPanel.SetActive(false);
					GamePanel.SetActive(true);
					// Clearing the flag stops the teleport buttons and markers being handled from
					// the next frame on.
					haritaEkraniAcikMi = false;
					// Game time resumes from the next frame. The fade timer does not depend on
					// this, since it runs on unscaled time.
					Time.timeScale = 1f;
			
				} else if (TouchControlsKit.InputManager.GetButtonDown("btnKoy2Teleport") ) {
					
					// Spot 1 branch. It is identical to the spot 0 branch except for the array
					// index used for the player.
					oyuncuMekanikleriUI.oyuncuKavgadaMi = false;
					
					oyuncuTransform.position = new Vector3(koyIsinlanmaKonumlari[1].x, koyIsinlanmaKonumlari[1].y, koyIsinlanmaKonumlari[1].z);
					
					for (int i = 0; i < (oyuncuMekanikleriUI.yoldaslar.Length); i++) {
						
						if (oyuncuMekanikleriUI.yoldaslar[i] != null) {
							Yoldas yoldasSc = oyuncuMekanikleriUI.yoldaslar[i].GetComponent<Yoldas>();
							// Same companion filter and offsets as in the spot 0 branch, measured
							// from the player's new position at spot 1.
							if (yoldasSc.oyuncuylaBirlikteMi) {
								
								if (yoldasSc.yoldasID == 5) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 1.5f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;

								} else if (yoldasSc.yoldasID == 4) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 3) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x, oyuncuTransform.position.y, oyuncuTransform.position.z + 2.5f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 2) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 1.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 3f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 1) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								}
							}
						}
						
					}
						
					audio.clip = null;
						
					audio.clip = sfxButonlar[1];
					audio.Play();
					
					EkranKararmasi.enabled = true;
					// The timer is zeroed on every teleport. If the map is reopened and another
					// teleport made within 3 seconds, the fade count restarts rather than ending
					// early.
					sayacEkranKararmasi = 0f;
					
					EkranKararmasi.GetComponent<XTweenAlpha>().enabled = true;
	
					YardimciOperasyonlar.GetirGoturUI(GamePanel, HaritaPanel);
					HaritaPanel.SetActive(false);
					GamePanel.SetActive(true);
					haritaEkraniAcikMi = false;
					Time.timeScale = 1f;
					
				} else if (TouchControlsKit.InputManager.GetButtonDown("btnKoy3Teleport") ) {
					
					// Spot 2 branch, with the same steps as spot 0.
					oyuncuMekanikleriUI.oyuncuKavgadaMi = false;
					
					// The stored Vector3 is rebuilt component by component, which gives the same
					// point as assigning the array element directly.
					oyuncuTransform.position = new Vector3(koyIsinlanmaKonumlari[2].x, koyIsinlanmaKonumlari[2].y, koyIsinlanmaKonumlari[2].z);
					
					for (int i = 0; i < (oyuncuMekanikleriUI.yoldaslar.Length); i++) {
						
						if (oyuncuMekanikleriUI.yoldaslar[i] != null) {
							Yoldas yoldasSc = oyuncuMekanikleriUI.yoldaslar[i].GetComponent<Yoldas>();
							if (yoldasSc.oyuncuylaBirlikteMi) {
								
								if (yoldasSc.yoldasID == 5) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 1.5f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;

								} else if (yoldasSc.yoldasID == 4) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 3) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x, oyuncuTransform.position.y, oyuncuTransform.position.z + 2.5f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 2) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 1.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 3f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 1) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								}
							}
						}
						
					}
						
					audio.clip = null;
						
					audio.clip = sfxButonlar[1];
					audio.Play();
					
					EkranKararmasi.enabled = true;
					sayacEkranKararmasi = 0f;
					
					EkranKararmasi.GetComponent<XTweenAlpha>().enabled = true;
	
					YardimciOperasyonlar.GetirGoturUI(GamePanel, HaritaPanel);
					HaritaPanel.SetActive(false);
					GamePanel.SetActive(true);
					haritaEkraniAcikMi = false;
					Time.timeScale = 1f;

				} else if (TouchControlsKit.InputManager.GetButtonDown("btnKoy4Teleport") ) {
					
					// Spot 3 branch, reachable only in Realm1.
					oyuncuMekanikleriUI.oyuncuKavgadaMi = false;
					
					oyuncuTransform.position = new Vector3(koyIsinlanmaKonumlari[3].x, koyIsinlanmaKonumlari[3].y, koyIsinlanmaKonumlari[3].z);
					
					for (int i = 0; i < (oyuncuMekanikleriUI.yoldaslar.Length); i++) {
						
						if (oyuncuMekanikleriUI.yoldaslar[i] != null) {
							Yoldas yoldasSc = oyuncuMekanikleriUI.yoldaslar[i].GetComponent<Yoldas>();
							if (yoldasSc.oyuncuylaBirlikteMi) {
								
								if (yoldasSc.yoldasID == 5) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 1.5f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;

								} else if (yoldasSc.yoldasID == 4) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 3) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x, oyuncuTransform.position.y, oyuncuTransform.position.z + 2.5f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 2) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 1.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 3f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 1) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								}
							}
						}
						
					}
						
					audio.clip = null;
						
					audio.clip = sfxButonlar[1];
					audio.Play();
					
					EkranKararmasi.enabled = true;
					sayacEkranKararmasi = 0f;
					
					EkranKararmasi.GetComponent<XTweenAlpha>().enabled = true;
	
					YardimciOperasyonlar.GetirGoturUI(GamePanel, HaritaPanel);
					HaritaPanel.SetActive(false);
					GamePanel.SetActive(true);
					haritaEkraniAcikMi = false;
					Time.timeScale = 1f;

				} else if (TouchControlsKit.InputManager.GetButtonDown("btnKoy5Teleport") ) {
					
					// Spot 4 branch, the last one in Realm1. It reads index 4, which is why Realm1
					// needs five entries in koyIsinlanmaKonumlari.
					oyuncuMekanikleriUI.oyuncuKavgadaMi = false;
					
					oyuncuTransform.position = new Vector3(koyIsinlanmaKonumlari[4].x, koyIsinlanmaKonumlari[4].y, koyIsinlanmaKonumlari[4].z);
					
					for (int i = 0; i < (oyuncuMekanikleriUI.yoldaslar.Length); i++) {
						
						if (oyuncuMekanikleriUI.yoldaslar[i] != null) {
							Yoldas yoldasSc = oyuncuMekanikleriUI.yoldaslar[i].GetComponent<Yoldas>();
							if (yoldasSc.oyuncuylaBirlikteMi) {
								
								if (yoldasSc.yoldasID == 5) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 1.5f);

									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 4) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 3) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x, oyuncuTransform.position.y, oyuncuTransform.position.z + 2.5f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 2) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 1.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 3f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 1) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								}
							}
						}
						
					}
						
					
						
					audio.clip = null;
						
					audio.clip = sfxButonlar[1];
					audio.Play();
					
					EkranKararmasi.enabled = true;
					sayacEkranKararmasi = 0f;
					
					EkranKararmasi.GetComponent<XTweenAlpha>().enabled = true;
	
					YardimciOperasyonlar.GetirGoturUI(GamePanel, HaritaPanel);
					HaritaPanel.SetActive(false);
					GamePanel.SetActive(true);
					haritaEkraniAcikMi = false;
					Time.timeScale = 1f;
				}
					
			} else if (sahneAdi == "Realm2") {

				// Realm2 uses the same button names and array indices 0 to 2 as Realm1, and the
				// steps in each branch are the same.
				if (TouchControlsKit.InputManager.GetButtonDown("btnKoy1Teleport")) {
					
					oyuncuMekanikleriUI.oyuncuKavgadaMi = false;
					
					oyuncuTransform.position = new Vector3(koyIsinlanmaKonumlari[0].x, koyIsinlanmaKonumlari[0].y, koyIsinlanmaKonumlari[0].z);
					
					for (int i = 0; i < (oyuncuMekanikleriUI.yoldaslar.Length); i++) {
						
						if (oyuncuMekanikleriUI.yoldaslar[i] != null) {
							Yoldas yoldasSc = oyuncuMekanikleriUI.yoldaslar[i].GetComponent<Yoldas>();
							// Companion regrouping here uses the same filter and the same five
							// offsets as in Realm1.
							if (yoldasSc.oyuncuylaBirlikteMi) {
								
								if (yoldasSc.yoldasID == 5) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 1.5f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;

								} else if (yoldasSc.yoldasID == 4) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 3) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x, oyuncuTransform.position.y, oyuncuTransform.position.z + 2.5f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 2) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 1.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 3f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 1) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								}
							}
						}
						
					}
						
					
						
					audio.clip = null;
						
					audio.clip = sfxButonlar[1];
					audio.Play();
					
					EkranKararmasi.enabled = true;
					sayacEkranKararmasi = 0f;
					
					EkranKararmasi.GetComponent<XTweenAlpha>().enabled = true;
	
					YardimciOperasyonlar.GetirGoturUI(GamePanel, HaritaPanel);
					HaritaPanel.SetActive(false);
					GamePanel.SetActive(true);
					haritaEkraniAcikMi = false;
					Time.timeScale = 1f;
					
				} else if (TouchControlsKit.InputManager.GetButtonDown("btnKoy2Teleport") ) {
					
					// Realm2 spot 1 branch.
					oyuncuMekanikleriUI.oyuncuKavgadaMi = false;
					
					oyuncuTransform.position = new Vector3(koyIsinlanmaKonumlari[1].x, koyIsinlanmaKonumlari[1].y, koyIsinlanmaKonumlari[1].z);
					
					for (int i = 0; i < (oyuncuMekanikleriUI.yoldaslar.Length); i++) {
						
						if (oyuncuMekanikleriUI.yoldaslar[i] != null) {
							Yoldas yoldasSc = oyuncuMekanikleriUI.yoldaslar[i].GetComponent<Yoldas>();
							if (yoldasSc.oyuncuylaBirlikteMi) {
								
								if (yoldasSc.yoldasID == 5) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 1.5f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;

								} else if (yoldasSc.yoldasID == 4) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 3) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x, oyuncuTransform.position.y, oyuncuTransform.position.z + 2.5f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 2) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 1.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 3f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 1) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								}
							}
						}
						
					}
						
					
						
					audio.clip = null;
						
					audio.clip = sfxButonlar[1];
					audio.Play();
					
					EkranKararmasi.enabled = true;
					sayacEkranKararmasi = 0f;
					
					EkranKararmasi.GetComponent<XTweenAlpha>().enabled = true;
	
					YardimciOperasyonlar.GetirGoturUI(GamePanel, HaritaPanel);
					HaritaPanel.SetActive(false);
					GamePanel.SetActive(true);
					haritaEkraniAcikMi = false;
					Time.timeScale = 1f;
					
				} else if (TouchControlsKit.InputManager.GetButtonDown("btnKoy3Teleport") ) {
					
					// Realm2 spot 2 branch. btnKoy4Teleport and btnKoy5Teleport are not polled in
					// this scene, so pressing them while the map is open has no effect here.
					oyuncuMekanikleriUI.oyuncuKavgadaMi = false;
					
					oyuncuTransform.position = new Vector3(koyIsinlanmaKonumlari[2].x, koyIsinlanmaKonumlari[2].y, koyIsinlanmaKonumlari[2].z);
					
					for (int i = 0; i < (oyuncuMekanikleriUI.yoldaslar.Length); i++) {
						
						if (oyuncuMekanikleriUI.yoldaslar[i] != null) {
							Yoldas yoldasSc = oyuncuMekanikleriUI.yoldaslar[i].GetComponent<Yoldas>();
							if (yoldasSc.oyuncuylaBirlikteMi) {
								
								if (yoldasSc.yoldasID == 5) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 1.5f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;

								} else if (yoldasSc.yoldasID == 4) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 3) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x, oyuncuTransform.position.y, oyuncuTransform.position.z + 2.5f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 2) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x - 1.5f, oyuncuTransform.position.y, oyuncuTransform.position.z + 3f);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								} else if (yoldasSc.yoldasID == 1) {
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = false;
									
									oyuncuMekanikleriUI.yoldaslar[i].transform.position = 
										new Vector3(oyuncuTransform.position.x + 2.5f, oyuncuTransform.position.y, oyuncuTransform.position.z);
									
									oyuncuMekanikleriUI.yoldaslar[i].GetComponent<NavMeshAgent>().enabled = true;
									
								}
							}
						}
						
					}
						
					
						
					audio.clip = null;
						
					audio.clip = sfxButonlar[1];
					audio.Play();
					
					EkranKararmasi.enabled = true;
					sayacEkranKararmasi = 0f;
					
					EkranKararmasi.GetComponent<XTweenAlpha>().enabled = true;
	
					YardimciOperasyonlar.GetirGoturUI(GamePanel, HaritaPanel);
					HaritaPanel.SetActive(false);
					GamePanel.SetActive(true);
					haritaEkraniAcikMi = false;
					Time.timeScale = 1f;
				} 
				
			}
			
			
			// Map markers follow world positions: world x drives marker x and world z drives
			// marker y. Both are negated and scaled, and world height is ignored.
			Transform oyuncuIsareti = haritaOyuncuIsareti.transform;
			
			// The marker sits at (-x / 5.1, -z / 6, 0), so a player at world (51, 7, 30) puts it
			// at (-10, -5, 0). The inequality check skips the write when the value is unchanged.
			if (oyuncuIsareti.localPosition != new Vector3(-oyuncuTransform.position.x / 5.1f, -oyuncuTransform.position.z / 6f, 0f)) {
				oyuncuIsareti.localPosition = new Vector3(-oyuncuTransform.position.x / 5.1f, -oyuncuTransform.position.z / 6f, 0f);
			}
			
			// The marker turns about its z axis opposite to the player's yaw, plus 180. Yaw 0
			// gives 180 and yaw 90 gives 90. Its own x angle is kept and its y angle is forced to
			// 0.
			if (oyuncuIsareti.eulerAngles != new Vector3(oyuncuIsareti.eulerAngles.x, 0f, -oyuncuTransform.eulerAngles.y + 180f)) {
				oyuncuIsareti.eulerAngles = new Vector3(oyuncuIsareti.eulerAngles.x, 0f, -oyuncuTransform.eulerAngles.y + 180f);
			}
			
			// With no HolyShine object, its map marker keeps whatever Image state and position it
			// already had.
			if (HolyShine != null) {

				// When MapMarker2 reports that the marker should not be hidden, the Image is
				// turned on and placed. Otherwise the Image is turned off. Each write is guarded
				// so it happens only when the state actually differs.
				if (!HolyShine.GetComponent<MapMarker2>().markerGizlensinMi) {
					
					if (!HaritaHolyShineIsareti.GetComponent<Image>().enabled) {
						HaritaHolyShineIsareti.GetComponent<Image>().enabled = true;
					}
					
					// Same mapping and scale as the player marker: HolyShine at world (102, y, 60)
					// gives a marker at (-20, -10, 0).
					if (HaritaHolyShineIsareti.transform.localPosition != 
					    new Vector3(-HolyShine.transform.position.x / 5.1f, -HolyShine.transform.position.z / 6f, 0f)) {
						
						HaritaHolyShineIsareti.transform.localPosition = 
							new Vector3(-HolyShine.transform.position.x / 5.1f, -HolyShine.transform.position.z / 6f, 0f);
					}
					
				} else {
					
					// A hidden marker keeps its last position; only its Image is switched off, so
					// it reappears where it was until moved again.
					if (HaritaHolyShineIsareti.GetComponent<Image>().enabled) {
						
						HaritaHolyShineIsareti.GetComponent<Image>().enabled = false;

					}
					
				}
				
			}
			
			// Close button. It does the same panel swap and time restore as a teleport, but plays
			// clip 0 and does no fade or movement.
			if (TouchControlsKit.InputManager.GetButtonDown("HaritaPaneldenGamePanele")) {
				
				audio.clip = null;
				
				audio.clip = sfxButonlar[0];
				audio.Play();
				
				// Panels are passed in the closing order, game panel first, matching the teleport
				// branches.
				YardimciOperasyonlar.GetirGoturUI(GamePanel, HaritaPanel);
				HaritaPanel.SetActive(false);
				GamePanel.SetActive(true);
				haritaEkraniAcikMi = false;
				Time.timeScale = 1f;
				
			}
			
		}
		
	}

}
