using UnityEngine;

/// <summary>
/// Haritadaki isaret: gizlenebilir, ya da her yerden gorunur yapilabilir.
/// </summary>
public class MapMarker2 : MonoBehaviour {

	public bool markerGizlensinMi;
	public bool herYerdenGorunsunMu;

	void Update () {
		// Gizlenen isaretin kendisi de (isigi, renderer'i) gorunmez olur; tekrar acilinca geri gelir.
		if (GetComponent<Renderer> () != null && GetComponent<Renderer> ().enabled == markerGizlensinMi) {
			GetComponent<Renderer> ().enabled = !markerGizlensinMi;
		}
	}
}
