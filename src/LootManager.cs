/*
 * Keeps a bag of fixed slots holding item indices, where -1 marks an empty slot; the slots are
 * loaded from ObscuredPrefs keys "CantadakiItem"+slot at Start and each one is saved as soon as it
 * is filled. Update polls TouchControlsKit buttons and reads UI layout as state: an inventory
 * panel at the origin is open, and a RectTransform whose sizeDelta equals its configured size is
 * showing. The interaction button opens the loot screen for SeciliLoot and spawns images of its
 * dropped items. Taking an item moves it into the first empty slot, and an emptied loot is
 * destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class LootManager : MonoBehaviour {

	public GameObject Loot;
	public Transform InventoryPanel,GamePanel;
	public RectTransform LootEtkilesimButonu,LootEkrani;
	public GameObject[] ItemImagelari,CantadakiItemlerGO;
	public int[] CantadakiItemler;
	/// <summary>
	/// Update compares sizeDelta against these exact vectors to tell which loot UI is showing, so
	/// any code that shows them must set the same values.
	/// </summary>
	public Vector2 LootEtkilesimButonuImageBuyuklugu=new Vector2(70,50),LootEkraniImageBuyuklugu=new Vector2(50,250);
	public Loot SeciliLoot;
	/// <summary>
	/// Spacing between inventory cells, used both across and down the grid.
	/// </summary>
	public float inventorySizeOffset;
	public Vector3 ilkItemKonumu;

	// Use this for initialization
	void Start () {
		Yukle ();
		// Moving the panel off-screen matters as well as deactivating it, because Update decides
		// whether the inventory is open by comparing localPosition with zero.
		InventoryPanel.localPosition = new Vector3(0,4000,0);
		InventoryPanel.gameObject.SetActive (false);
		LootEtkilesimButonu.sizeDelta = Vector2.zero;
		LootEtkilesimButonu.gameObject.SetActive (false);
		PasiflestirLootButonlari ();
		LootEkrani.sizeDelta = Vector2.zero;
		LootEkrani.gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Any of the five inventory buttons opens the inventory while it is away from the origin;
		// otherwise only the return button is checked.
		if (InventoryPanel.transform.localPosition != Vector3.zero) {
			if (TouchControlsKit.InputManager.GetButtonDown ("btnInventoryPanel1") || TouchControlsKit.InputManager.GetButtonDown ("btnInventoryPanel2")
			   ||TouchControlsKit.InputManager.GetButtonDown ("btnInventoryPanel3") || TouchControlsKit.InputManager.GetButtonDown ("btnInventoryPanel4")
			   ||TouchControlsKit.InputManager.GetButtonDown ("btnInventoryPanel5")) {
				GamePanel.localPosition = new Vector3(0,4000,0);
				GamePanel.gameObject.SetActive (false);
				InventoryPanel.gameObject.SetActive (true);
				InventoryPanel.localPosition = Vector3.zero;
				AcInventory ();
			}
		} else if (TouchControlsKit.InputManager.GetButtonDown ("btnInventoryPaneldenGamePanele")) {
			InventoryPanel.localPosition = new Vector3 (0, 4000, 0);
			InventoryPanel.gameObject.SetActive (false);
			GamePanel.gameObject.SetActive (true);
			GamePanel.localPosition = Vector3.zero;
			// The slot images are destroyed on close so that the next AcInventory, which spawns
			// them all again, does not stack duplicates.
			for (int i = 0; i < CantadakiItemlerGO.Length; i++) {
				if (CantadakiItemlerGO [i] != null) {
					Destroy (CantadakiItemlerGO [i].gameObject);
					CantadakiItemlerGO [i] = null;
				}
			}
		}

		// Only one loot branch runs per frame: the interaction button and the loot screen are
		// never at their shown sizes together.
		if (LootEtkilesimButonu.sizeDelta == LootEtkilesimButonuImageBuyuklugu) {
			if (TouchControlsKit.InputManager.GetButtonDown ("btnLootEtkilesim")) {
				LootEtkilesimButonu.sizeDelta = Vector2.zero;
				LootEtkilesimButonu.gameObject.SetActive (false);

				LootEkrani.gameObject.SetActive (true);
				LootEkrani.sizeDelta = LootEkraniImageBuyuklugu;
				AktiflestirLootButonlari ();
				DuzenleLootEkrani(SeciliLoot);
			}
		} else if (LootEkrani.sizeDelta == LootEkraniImageBuyuklugu) {
			if (TouchControlsKit.InputManager.GetButtonDown ("btnTumLootuAl")) {
				AlTumLoot ();
			}else{
			// i only holds the item count as the bound; button "btnLootAl"+k is tied to loot slot
			// k, and slots already taken (-1) are skipped.
			for (int i = SeciliLoot.dusenItemSayisi, k = 0; k < i; k++) {
				if (SeciliLoot.DusenItemler [k] != -1) {
					if (TouchControlsKit.InputManager.GetButtonDown ("btnLootAl" + k)) {
						Debug.Log ("Loot butonuna basıldı.Indexi: " + k);
					
						// The item goes into the first empty bag slot; with no empty slot the loop
						// ends and the item stays in the loot.
						for (int j = 0; j < CantadakiItemler.Length; j++) {
							if (CantadakiItemler [j] == -1) {
								CantadakiItemler [j] = SeciliLoot.DusenItemler [k];
							
								CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CantadakiItem" + j, CantadakiItemler [j]);
								Destroy (SeciliLoot.DusenItemlerGO [k]);
								SeciliLoot.DusenItemler [k] = -1;
								SeciliLoot.suankiItemSayisi--;
								// Taking the last item hides the screen, destroys the loot object
								// and clears SeciliLoot, so the outer loop must stop next.
								if (SeciliLoot.suankiItemSayisi == 0) {
									PasiflestirLootButonlari ();
									LootEkrani.sizeDelta = Vector2.zero;
									LootEkrani.gameObject.SetActive (false);
									Destroy (SeciliLoot.gameObject);
									SeciliLoot = null;
								}
								break;
							}
						}
						if (SeciliLoot == null)
							break;
	

					}
				}
			}
			}

		}
	}

	/// <summary>
	/// Shows child 0 (and its own first child) and children 1 to 5 at fixed sizes, so LootEkrani
	/// needs at least six children in that order.
	/// </summary>
	void AktiflestirLootButonlari(){
		LootEkrani.GetChild (0).gameObject.SetActive (true);
		LootEkrani.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (50, 50);
		LootEkrani.GetChild (0).GetChild (0).gameObject.SetActive (true);
		LootEkrani.GetChild (0).GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (42.5f, 25);
		LootEkrani.GetChild (1).gameObject.SetActive (true);
		LootEkrani.GetChild (1).GetComponent<RectTransform> ().sizeDelta = new Vector2 (16.6f, 15.8f);
		LootEkrani.GetChild (2).gameObject.SetActive (true);
		LootEkrani.GetChild (2).GetComponent<RectTransform> ().sizeDelta = new Vector2 (16.6f, 15.8f);
		LootEkrani.GetChild (3).gameObject.SetActive (true);
		LootEkrani.GetChild (3).GetComponent<RectTransform> ().sizeDelta = new Vector2 (16.6f, 15.8f);
		LootEkrani.GetChild (4).gameObject.SetActive (true);
		LootEkrani.GetChild (4).GetComponent<RectTransform> ().sizeDelta = new Vector2 (16.6f, 15.8f);
		LootEkrani.GetChild (5).gameObject.SetActive (true);
		LootEkrani.GetChild (5).GetComponent<RectTransform> ().sizeDelta = new Vector2 (16.6f, 15.8f);
	}
	/// <summary>
	/// Reverses AktiflestirLootButonlari, zeroing each size before deactivating.
	/// </summary>
	void PasiflestirLootButonlari(){
		LootEkrani.GetChild (0).GetChild (0).GetComponent<RectTransform> ().sizeDelta = Vector2.zero;
		LootEkrani.GetChild (0).GetChild (0).gameObject.SetActive (false);
		LootEkrani.GetChild (0).GetComponent<RectTransform> ().sizeDelta = Vector2.zero;
		LootEkrani.GetChild (0).gameObject.SetActive (false);

		LootEkrani.GetChild (1).GetComponent<RectTransform>().sizeDelta = Vector2.zero;
		LootEkrani.GetChild (1).gameObject.SetActive (false);
		LootEkrani.GetChild (2).GetComponent<RectTransform>().sizeDelta = Vector2.zero;
		LootEkrani.GetChild (2).gameObject.SetActive (false);
		LootEkrani.GetChild (3).GetComponent<RectTransform>().sizeDelta = Vector2.zero;
		LootEkrani.GetChild (3).gameObject.SetActive (false);
		LootEkrani.GetChild (4).GetComponent<RectTransform>().sizeDelta = Vector2.zero;
		LootEkrani.GetChild (4).gameObject.SetActive (false);
		LootEkrani.GetChild (5).GetComponent<RectTransform>().sizeDelta = Vector2.zero;
		LootEkrani.GetChild (5).gameObject.SetActive (false);


	}
	void AlTumLoot(){

		// Fills empty slots in order; for example, with two free slots and three items, the first
		// two move, suankiItemSayisi drops to 1, and the method returns early.
		for (int i = 0; i < SeciliLoot.dusenItemSayisi; i++) {
			if (SeciliLoot.DusenItemler [i] == -1)
				continue;
			for (int j = 0; j < CantadakiItemler.Length; j++) {
				if (CantadakiItemler [j] == -1) {
					CantadakiItemler [j] = SeciliLoot.DusenItemler [i];
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CantadakiItem" + j, CantadakiItemler [j]);
					Destroy (SeciliLoot.DusenItemlerGO [i]);
					SeciliLoot.DusenItemler [i] = -1;
					SeciliLoot.suankiItemSayisi--;
					break;
				}
			}
		}
		// With the bag full, what did not fit stays in the loot and its screen stays open.
		if (SeciliLoot.suankiItemSayisi > 0)
			return;
		// Destroys every child with an ItemBilgileri component before the screen is hidden and the
		// loot destroyed.
		for (int i = 0; i < LootEkrani.childCount; i++) {
			if (LootEkrani.GetChild (i).GetComponent<ItemBilgileri> () != null) {
				Destroy (LootEkrani.GetChild (i).gameObject);
			}
		}
		LootEkrani.sizeDelta = Vector2.zero;
		LootEkrani.gameObject.SetActive (false);
		Destroy (SeciliLoot.gameObject);
		SeciliLoot = null;
	}
	void AcInventory(){
		
		for (int i = 0; i < CantadakiItemler.Length; i++) {
		
			if (CantadakiItemler [i] != -1) {
				// The stored index selects the prefab, so every saved value must be a valid index
				// into ItemImagelari.
				CantadakiItemlerGO [i] = Instantiate (ItemImagelari [CantadakiItemler [i]], Vector3.zero,Quaternion.identity) as GameObject;

				CantadakiItemlerGO[i].transform.SetParent(InventoryPanel.transform);
			
				// Five cells per row: x = (i%5)*offset-100, y = 100-(i/5)*offset; with offset 50,
				// slot 7 lands at (0, 50).
				CantadakiItemlerGO[i].transform.localPosition = new Vector3 (((i % 5 )*inventorySizeOffset)-100,100 - ((i / 5)*inventorySizeOffset),0);
			
			}
		}
	}
	public void DuzenleLootEkrani(Loot loot){
		for (int i = 0; i < loot.dusenItemSayisi; i++) {
			if (loot.DusenItemler [i] != -1) {
				GameObject itemImaji = Instantiate (ItemImagelari [loot.DusenItemler [i]], Vector3.zero,
					             Quaternion.identity) as GameObject;
				loot.DusenItemlerGO [i] = itemImaji;
			
				itemImaji.transform.SetParent (LootEkrani.transform);
				// Rows are 53 units apart from y 101, placed by loot slot index, so slot 2 sits at
				// -5 and taken slots leave gaps.
				itemImaji.transform.localPosition = new Vector3 (0f,101f-i*53f,0);

			}
		}
	}

	/// <summary>
	/// Places an item index in the first empty slot and saves it; when the bag is full nothing
	/// changes.
	/// </summary>
	public void AlItem(int itemIndexi){
		for (int i = 0; i < CantadakiItemler.Length; i++) {
			if (CantadakiItemler [i] == -1) {
				CantadakiItemler [i] = itemIndexi;

				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CantadakiItem" + i, itemIndexi);
				break;
			}
		}
	}

	/// <summary>
	/// Keys never saved read as -1, so a fresh bag starts empty; the slot count comes from the
	/// length of CantadakiItemler.
	/// </summary>
	void Yukle(){
		for (int i = 0; i < CantadakiItemler.Length; i++) {
			CantadakiItemler[i] = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("CantadakiItem" + i, -1);
		
		}
	}
}
