using UnityEngine;

/// <summary>
/// Gorev gunlugu: HUD'un ve gorev okunun takip ettigi gorev.
/// </summary>
public class GorevGunlukEkraniKontrol : MonoBehaviour {

	public int trackedQuestID;
}
