using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Dukkandaki bir esya: fiyati, satin alinip alinmadigi (keyPlayerPrefs anahtariyla saklanir), turu ve
/// sirasi, ve "satin al / kusan" yazisi.
/// </summary>
public class EquipmentSELDENO : MonoBehaviour {

	public bool satinAlinmisMi;
	public string keyPlayerPrefs;
	public int fiyat;
	public Text SatinAlKusanText;
	public int itemTuru;
	public int itemIndexi;
}
