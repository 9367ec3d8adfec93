using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Skill secme ekrani: secilmis skiller, her skillin seviyesi, seviyeye gore mana bedeli ve gucu.
/// Seviyeler 1'den baslar; dizilerin [seviye - 1] elemani o seviyenindir (6 seviye: 0..5).
/// </summary>
public class SkillSecmeEkraniKontrol : MonoBehaviour {

	public bool skillSecmeEkraniAcikMi;
	public Text YetersizSkorText;
	public Image GetMore;
	public GameObject[] SecilmisSkiller;

	public int HealingLeveli, ThunderStormLeveli, FireFissureLeveli, IceArrowLeveli, MeteorLeveli, FirePhoenixLeveli, FireSwordLeveli, MagicShieldLeveli, BuyuluKanatLeveli;

	public float[] healManaCostlari, thunderStormManaCostlari, fireFissureManaCostlari, iceArrowManaCostlari, meteorManaCostlari, firePhoenixManaCostlari, fireSwordManaCostlari, magicShieldManaCostlari, buyuluKanatManaCostlari;
	public float[] healSkillPowerlari, thunderStormSkillPowerlari_1, thunderStormSkillPowerlari_2, fireFissureSkillPowerlari, iceArrowSkillPowerlari, meteorSkillPowerlari, firePhoenixSkillPowerlari, fireSwordSkillPowerlari, magicShieldSkillPowerlari;

	public void GecisYapSkillPanelden () {
		YetersizSkorText.enabled = false;
		skillSecmeEkraniAcikMi = false;
	}
}
