/*
 * Tips an arrow's pitch downward over time, and on its first hit against an object with HasarVer,
 * subtracts OkHasari from its Can and sticks to it.
 */
using UnityEngine;

public class Ok : MonoBehaviour {

	public float OkHasari = 10;
	public bool okHasarVerdiMi = false;
	private Vector3 okRotasyonu;
	private Vector3 okAcilari = Vector3.zero;
	// Use this for initialization
	private void Start () {

		okAcilari = transform.eulerAngles;
	
	}
	
	// Update is called once per frame
	private void Update () {

		if (okHasarVerdiMi == false) {
			okRotasyonu = okAcilari;
			// Pitch rises 25 degrees per second from its start angle until x reaches 120; starting
			// from 60, this takes 2.4 seconds.
			if (okRotasyonu.x < 120) {
				okAcilari = new Vector3 (okRotasyonu.x + Time.deltaTime * 25, okRotasyonu.y, okRotasyonu.z);
				transform.eulerAngles = okAcilari;
			}
		}
	
	}

	void OnCollisionEnter(Collision temas)
	{
		Debug.Log ("Okun temas ettiği: " + temas.collider.name);
		if (okHasarVerdiMi == false) {
			
			HasarVer gidenHasar = temas.gameObject.GetComponent<HasarVer> ();

			// Removing the Rigidbody and parenting to the hit object makes the arrow stay embedded
			// and move with it.
			if (gidenHasar != null) {
					gidenHasar.Can -= OkHasari;
				okHasarVerdiMi = true;
				Destroy (GetComponent<Rigidbody> ());
				transform.parent = temas.transform;
			}
		}
	}
}
