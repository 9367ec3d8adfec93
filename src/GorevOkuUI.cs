/*
 * Each frame sets its local z rotation to the unsigned angle, 0 to 180 degrees, between
 * MainKamera's forward and the Oyuncu-to-HolyShine direction.
 */
using UnityEngine;

public class GorevOkuUI : MonoBehaviour {
	public Transform Oyuncu;
	public Transform HolyShine;
	public Transform MainKamera;
	float vektorlerArasindakiAci;
	Vector3 yardimciVektor=Vector3.zero;
	void Start () {
	
	}

	void Update () {
		yardimciVektor = HolyShine.position - Oyuncu.position;
		vektorlerArasindakiAci = Vector3.Angle (MainKamera.forward, yardimciVektor);
		transform.localEulerAngles = new Vector3 (0, 0, vektorlerArasindakiAci);
	}
}
