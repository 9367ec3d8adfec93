using UnityEngine;

public class Loot : MonoBehaviour {

	//İçeriği

	public int[] DusenItemler;
	/// <summary>
	/// The loot shown is read from LootManager, which all loot objects share; SeciliLoot says which
	/// loot owns the prompt.
	/// </summary>
	public int dusenItemSayisi;
	public int suankiItemSayisi;

	public GameObject[] DusenItemlerGO;

	public GameObject Oyuncu;

	public LootManager LootManager;


	public RectTransform LootEtkilesimButonu;
	public RectTransform LootEkrani;

	public float etkilesimIcinGerekenMesafe = 5;
	private float sayacYokOlma;

	// Use this for initialization
	void Start () {
		Oyuncu = GameObject.FindGameObjectWithTag("Player");
		LootManager = GameObject.FindGameObjectWithTag("LootManager").GetComponent<LootManager>();
		LootEtkilesimButonu = LootManager.LootEtkilesimButonu;
		LootEkrani = LootManager.LootEkrani;
	}
	
	// Update is called once per frame
	void Update () {

		//Oyuncuya gore uzaklik olcububu var ise lootu aktiflesmis hale getir etkilesim butonunu aktifles
		if(Vector3.Distance(transform.position, Oyuncu.transform.position) < etkilesimIcinGerekenMesafe) {
			Debug.Log("Oyuncu lootun yakınında");
			// A sizeDelta of zero means hidden; the prompt shows only if neither the button nor
			// the loot screen is open, so only one nearby loot takes it. A loot emptied this frame
			// (destroyed at its end) does not take it back.
			if(LootEtkilesimButonu.sizeDelta == Vector2.zero && LootEkrani.sizeDelta == Vector2.zero && suankiItemSayisi > 0) {
				Debug.Log("LootEkilesimButonu aktif hale getirildi");
				LootEtkilesimButonu.gameObject.SetActive(true);
				LootEtkilesimButonu.sizeDelta = LootManager.GetComponent<LootManager>().LootEtkilesimButonuImageBuyuklugu;
				LootManager.SeciliLoot = this;
			}
		}
		else {
			Debug.Log("Oyuncu lootun uzağında");
			// Only the loot that holds the prompt may hide it, so walking away from another loot
			// does not close this one.
			if(LootManager.SeciliLoot == this) {
				if(LootEtkilesimButonu.sizeDelta != Vector2.zero) {
					Debug.Log("LootEtkilesimButonu pasif hale getirildi");
					LootEtkilesimButonu.sizeDelta = Vector2.zero;
					LootEtkilesimButonu.gameObject.SetActive(false);
				}
				else if(LootEkrani.sizeDelta != Vector2.zero) {
					Debug.Log("LootEkrani pasif hale getirildi");

					// Only children with ItemBilgileri are destroyed; the rest of the loot screen
					// layout stays.
					for(int i = 0; i < LootEkrani.childCount; i++) {
						if(LootEkrani.GetChild(i).GetComponent<ItemBilgileri>() != null) {
							Destroy(LootEkrani.GetChild(i).gameObject);
						}

					}

					LootEkrani.sizeDelta = Vector2.zero;
					LootEkrani.gameObject.SetActive(false);
				}
			}
		}

		//Loot, x sure sonra yok olur
		sayacYokOlma += Time.deltaTime;

		// After 30 seconds the loot is destroyed whether or not the player is near; if it holds the
		// prompt or the loot screen, the screen is emptied and both are closed first.
		if(sayacYokOlma > 30) {
			if(LootManager.SeciliLoot == this) {
				if(LootEkrani.sizeDelta != Vector2.zero) {
				for(int i = 0; i < LootEkrani.childCount; i++) {
					if(LootEkrani.GetChild(i).GetComponent<ItemBilgileri>() != null) {
						Destroy(LootEkrani.GetChild(i).gameObject);
					}
					
				}

				LootEkrani.sizeDelta = Vector2.zero;
				LootEkrani.gameObject.SetActive(false);
				}
				LootEtkilesimButonu.sizeDelta = Vector2.zero;
				LootEtkilesimButonu.gameObject.SetActive(false);
				LootManager.SeciliLoot = null;

			}
			Destroy(gameObject);
		}
	
	}
}
