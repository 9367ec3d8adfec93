using UnityEngine;

public class OyuncuBlokKontrol : MonoBehaviour {

	public GameObject Player;

	private OyuncuMekanikleriUI oyuncuMekanikleriUI;
	// Use this for initialization
	void Start () {
		oyuncuMekanikleriUI = this.Player.GetComponent<OyuncuMekanikleriUI>();
	
	}
	
	// Update is called once per frame
	void Update () {

		// The first child is visible exactly while bloklasinMi is set, rechecked every frame.
		if (oyuncuMekanikleriUI.bloklasinMi) {
			transform.GetChild(0).gameObject.SetActive(true);
		} else{

			transform.GetChild(0).gameObject.SetActive(false);
		}
	
	}
}
