/*
 * Shows the Text object while the player is within 5 units and hides it beyond that, toggling only
 * on state change.
 */
using UnityEngine;

public class NPC : MonoBehaviour {

	public GameObject Player;
	public Transform tPlayer; 
	public GameObject Text;
	private Quaternion neededRotation;
	public bool gozukuyorMu = false;

	private void Start() {
		if(rigidbody) {
			rigidbody.freezeRotation = true;
		}
	}

	// Update is called once per frame
	private void Update () {

		// The gozukuyorMu flag makes SetActive run once per crossing rather than every frame; at
		// exactly 5 units neither branch fires.
		if (Vector3.Distance (transform.position, Player.transform.position) < 5 && gozukuyorMu == false) {
			textAktif();
		}

		if (Vector3.Distance (transform.position, Player.transform.position) > 5 && gozukuyorMu == true) {
			textPasif();
		}
		                          
	}

	private void textAktif(){
		Text.gameObject.SetActive (true);
		gozukuyorMu = true;
		}


	private void textPasif(){
		Text.gameObject.SetActive (false);
		gozukuyorMu = false;
	}

}
