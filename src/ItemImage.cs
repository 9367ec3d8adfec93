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
			if(TouchControlsKit.InputManager.GetButtonDown("btn" + itemIndex.ToString()) == true)
			{
				LootManager.AlItem(itemIndex);
				// Removing the image after AlItem means the same item cannot be taken twice.
				Destroy(gameObject);
			}
			
		}
		
	}
}
