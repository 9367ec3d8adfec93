using UnityEngine;
using UnityEngine.UI;

/// <summary>Equipment, the magic market, loot, crates and the general menu (jobs G1-G5).</summary>
public static partial class Sahneler
{
	static void KurEsyalar()
	{
		var genelMenu = Arayuz.AddComponent<GenelMenuManager>();
		genelMenu.GenelMenuPanel = ArayuzRealm.GenelMenuPanel.transform;
		ArayuzRealm.GenelMenuManager = genelMenu;
		genelMenu.StatEkraniKontrol = ArayuzRealm.StatEkraniKontrol.AddComponent<StatEkraniKontrol>();
		genelMenu.SkillSecmeEkraniKontrol = ArayuzRealm.SkillEkraniKontrol.AddComponent<SkillSecmeEkraniKontrol>();
		genelMenu.StatEkraniKontrol.GetMore = ButonResmi("btnGetMoreStat", ArayuzRealm.StatPanel);
		genelMenu.SkillSecmeEkraniKontrol.GetMore = ButonResmi("btnGetMoreSkill", ArayuzRealm.SkillSecmeEkrani);
		ArayuzRealm.BuyuluMarketKontrol.AddComponent<BuyuluMarketKontrol>();
		Nesne("EquipmentKontrol", ArayuzRealm.EquipmentPanel.gameObject, typeof(RectTransform)).AddComponent<EquipmentKontrol>();
		var loot = Nesne("LootManager", Arayuz, typeof(RectTransform));
		loot.tag = "LootManager";
		loot.AddComponent<LootManager>();
	}
}
