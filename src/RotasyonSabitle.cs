using UnityEngine;

/// <summary>
/// Keeps this object facing the camera direction while removing any roll around the view axis.
/// </summary>
public class RotasyonSabitle : MonoBehaviour {
	public GameObject MainKamera;

	private Transform myTransform;
	private Quaternion yardimciRotasyon;
	private Vector3 eulerAcilari;
	private Vector3 yardimciVektor_2;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		transform.forward = MainKamera.transform.forward;
		eulerAcilari = transform.rotation.eulerAngles;
		// Zeroing the Euler z angle removes roll but keeps yaw and pitch taken from the camera.
		eulerAcilari.z = 0;
		transform.rotation = Quaternion.Euler (eulerAcilari);
	}
}
