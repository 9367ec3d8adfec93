/*
 * Each frame snaps to Oyuncu's position and sets its yaw to MainKamera's yaw plus 180 degrees,
 * keeping its own pitch and roll.
 */
using UnityEngine;

public class GorevOkuKameraYardimci : MonoBehaviour {

	public GameObject Oyuncu;
	public GameObject MainKamera;

	Vector3 yardimciVektor;

	void Start () {
	
	}
	
	void Update () {
		if (transform.position != Oyuncu.transform.position) {
			transform.position = Oyuncu.transform.position;
		}

		if (transform.eulerAngles.y != MainKamera.transform.eulerAngles.y + 180.0f) {
			yardimciVektor = transform.eulerAngles;
			yardimciVektor.y = MainKamera.transform.eulerAngles.y + 180.0f;
			transform.eulerAngles = yardimciVektor;
		}
	}
}
