using UnityEngine;

/// <summary>
/// Haritadaki isaret: gizlenebilir, ya da her yerden gorunur yapilabilir.
/// </summary>
public class MapMarker2 : MonoBehaviour {

	public bool markerGizlensinMi;
	public bool herYerdenGorunsunMu;
}
