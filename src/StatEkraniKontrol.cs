using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Stat ekrani.
/// </summary>
public class StatEkraniKontrol : MonoBehaviour {

	public bool statEkraniAcikMi;
	public Text YetersizAltinText;
	public Image GetMore;

	public void GecisYapStatPanelden () {
	}
}
