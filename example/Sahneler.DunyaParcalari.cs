using UnityEngine;
using UnityEngine.UI;

/// <summary>Camera follow and shake, music, the minimap, the world map, effects and debug helpers (jobs J1-J6).</summary>
public static partial class Sahneler
{
	static void KurDunyaParcalari()
	{
		Kamera.AddComponent<SELDENOKamera>();
		Kamera.AddComponent<OyunIciMuzikDenetleyici>();
		var minimap = Nesne("MinimapKamera", null, typeof(Camera));
		minimap.transform.position = new Vector3(0, 100, 0);
		minimap.AddComponent<MinimapKameraKontrol>();
		Nesne("HaritaKontrol", ArayuzRealm.HaritaPanel, typeof(RectTransform)).AddComponent<HaritaKontrol>();
	}
}
