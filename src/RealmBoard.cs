/*
 * Shows the realm play button as soon as any of the three realm choose buttons is pressed; nothing
 * here hides it again.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using TouchControlsKit;
using UnityEngine.UI;
using UnityEngine;

public class RealmBoard : MonoBehaviour {

	
	public GameObject realmPlayButton;
	
	// Update is called once per frame
	void Update ()
	{			
		if (InputManager.GetButtonDown("Realm1ChooseButton") || InputManager.GetButtonDown("Realm2ChooseButton") || InputManager.GetButtonDown("Realm3ChooseButton"))
		{			
			realmPlayButton.SetActive(true);
		}
	}
}
