using UnityEngine;

/// <summary>
/// Genel menu: stat, skill, ekipman ve basarim ekranlarini tutar.
/// </summary>
public class GenelMenuManager : MonoBehaviour {

	public Transform GenelMenuPanel;
	public int seciliPanelIndexi;
	public StatEkraniKontrol StatEkraniKontrol;
	public SkillSecmeEkraniKontrol SkillSecmeEkraniKontrol;
	public EquipmentKontrol EquipmentKontrol;
	public AchievementsManager AchievementsManager;
}
