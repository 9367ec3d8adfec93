using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class Realm1TestScript : MonoBehaviour {
	
	// Update is called once per frame
	void Update ()
	{
        // Both keys are written every frame, so a wipe is refilled on the next frame.
        PlayerPrefs.SetInt("denemekey", 2);
        ObscuredPrefs.SetInt("denemekeyObscured", 3);	
	}
}
