using UnityEngine;

public class ItemImage : MonoBehaviour {
	
	public LootManager LootManager;
	public int itemIndex = -1;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Taps count only once the loot screen has reached its full image size. Item N listens to
		// the button named "btn"+N, for example "btn3".
		if(LootManager.LootEkrani.sizeDelta == LootManager.LootEkraniImageBuyuklugu)
		{
			// With the bag full the item and its image stay.
			if(TouchControlsKit.InputManager.GetButtonDown("btn" + itemIndex.ToString()) == true && System.Array.IndexOf(LootManager.CantadakiItemler, -1) != -1)
			{
				LootManager.AlItem(itemIndex);
				// Removing the image after AlItem means the same item cannot be taken twice.
				Destroy(gameObject);
			}
			
		}
		
	}
}
