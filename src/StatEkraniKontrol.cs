using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Stat ekrani: genel menunun 0. paneli. GenelMenuManager acar; GecisYapStatPanelden baska ekrana ya
/// da oyuna gecerken ekrani birakir.
/// </summary>
public class StatEkraniKontrol : MonoBehaviour {

	public bool statEkraniAcikMi;
	public Text YetersizAltinText;
	public Image GetMore;

	public void GecisYapStatPanelden () {
		YetersizAltinText.enabled = false;
		statEkraniAcikMi = false;
	}
}
