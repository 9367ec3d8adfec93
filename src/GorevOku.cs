/*
 * Marker that follows Oyuncu 7.5 units above it, keeps its right axis along the line from
 * HolyShine to Oyuncu raised by 10 units, and writes the rounded distance between the two into
 * both child TextMeshes each physics step. A "GorevOkuGosterGizle" press always plays sfxButon,
 * but flips the renderers of the marker and both children only while the player's
 * OyuncuGorevKontrol has in-progress quests or an AnaGorevNPCsi; OkGoster then holds the "Gizle"
 * text while the marker shows and "Goster" while it is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class GorevOku : MonoBehaviour {

	public GameObject Oyuncu;
	public GameObject Kamera;
	public GameObject HolyShine;
	Vector3 ekVektor = new Vector3(0f,10f,0f);
	public Text OkGoster;
	public AudioClip sfxButon;
	Vector3 offset = new Vector3 (0, 7.5f, 0);
	
	void Start () {
		if (GetComponent<MeshRenderer> ().enabled) {
			OkGoster.text = KALocalization.Get("Gizle");
		} else {
			OkGoster.text = KALocalization.Get("Goster");
		}
	}
	
	void FixedUpdate () {
		// Distance is shown in tens, rounded with halves going to the even number: 137 units shows
		// 14, 125 shows 12.
		transform.GetChild(0).GetComponent<TextMesh>().text = Mathf.Round(Vector3.Distance(Oyuncu.transform.position, HolyShine.transform.position)/10.0f).ToString();
		transform.GetChild(1).GetComponent<TextMesh>().text = Mathf.Round(Vector3.Distance(Oyuncu.transform.position, HolyShine.transform.position)/10.0f).ToString();
		if (GetComponent<MeshRenderer> ().enabled) {
			// Only a label showing the opposite key is switched, so a renderer change made
			// elsewhere reaches the label on the next step.
			if(OkGoster.text == KALocalization.Get("Goster")){
				OkGoster.text = KALocalization.Get("Gizle");
			}
		} else {
			if(OkGoster.text == KALocalization.Get("Gizle")){
				OkGoster.text = KALocalization.Get("Goster");
			}
		}

		transform.right = (Oyuncu.transform.position - HolyShine.transform.position)+ekVektor;
	}

	void LateUpdate () {
		if (TouchControlsKit.InputManager.GetButtonDown ("GorevOkuGosterGizle")) {
			Debug.Log("GorevOkuGosterGizle'ye basıldı");
			GetComponent<AudioSource>().clip = null;
			GetComponent<AudioSource>().clip = sfxButon;
			GetComponent<AudioSource>().Play ();
			if (((Oyuncu.GetComponent<OyuncuGorevKontrol> ().yardimciListOkuInProgress != null && Oyuncu.GetComponent<OyuncuGorevKontrol> ().yardimciListOkuInProgress.Count > 0) || Oyuncu.GetComponent<OyuncuGorevKontrol> ().AnaGorevNPCsi != null)) {
				GetComponent<MeshRenderer> ().enabled = !GetComponent<MeshRenderer> ().enabled;
				transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = !transform.GetChild (0).GetComponent<MeshRenderer> ().enabled;
				transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = !transform.GetChild (1).GetComponent<MeshRenderer> ().enabled;
				if (GetComponent<MeshRenderer> ().enabled) {
					OkGoster.text = KALocalization.Get ("Gizle");
				} else {
					OkGoster.text = KALocalization.Get ("Goster");
				}
			}
		}
		transform.position = Oyuncu.transform.position + offset;
	}
}
