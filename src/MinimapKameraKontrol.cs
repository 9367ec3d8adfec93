/*
 * Keeps the minimap camera over the player at its own height, always looking straight down.
 */
using UnityEngine;

public class MinimapKameraKontrol : MonoBehaviour {

	public GameObject Oyuncu;
	public GameObject KameraCark;

	// Update is called once per frame
	void Update () {

		transform.position = new Vector3(Oyuncu.transform.position.x, transform.position.y, Oyuncu.transform.position.z);

		transform.eulerAngles = new Vector3(90, 180, 0);

	}
}
