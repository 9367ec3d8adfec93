using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Oyuncunun degerleri: can, mana, stamina, seviye, altin, tecrube ve iksirler.
/// </summary>
public class OyuncuUI : MonoBehaviour {

	public bool olduMu;
	public float OyuncuCani = 100, OyuncuAzamiCani = 100, OyuncuManasi = 100, OyuncuAzamiManasi = 100, OyuncuStaminasi = 100, OyuncuAzamiStaminasi = 100;
	public int OyuncuLeveli = 1, SkorInt, TecrubeInt, healPotMiktari, manaPotMiktari, kaybedilenAltin, kaybedilenTecrube, suAnkiCheckPointColliderSirasi, gorevItemiToplananMiktar, gorevItemiGerekliMiktar;
	public Text HealPotMiktariText, ManaPotMiktariText;
	public AudioClip seviyeAtlamaSesi;
	public bool canAzaldiHatirlatilsinMi, gorevItemiToplandiYazisiGosterilsinMi;
	public string keyToplananGorevItemi;
	public AchievementsManager AchievementsManager;
}
