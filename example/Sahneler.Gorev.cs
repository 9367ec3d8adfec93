using UnityEngine;
using UnityEngine.UI;

/// <summary>Quest givers, the quest beacon and arrow, the journal and the quest spawners (jobs F1-F4).</summary>
public static partial class Sahneler
{
	static void KurGorevler()
	{
		Oyuncu.AddComponent<OyuncuGorevKontrol>();
		Oyuncu.AddComponent<CollectablesSpawnerController>();
		Oyuncu.AddComponent<DefeatableSpawnerController>();
		BosKalanlar.UnionWith(new[] { "EtkilesimdekiNPC", "EtkilesimdekiYoldas", "AnaGorevNPCsi", "GorevinTeslimEdilecegiNPC", "suAnSeciliGorevVeren" });
		var gunluk = Nesne("GorevGunlukPanelButonu", GamePanelNesnesi, typeof(RectTransform));
		gunluk.tag = "GorevGunlukPanelButonu";
		gunluk.AddComponent<GorevGunlukEkraniKontrol>();
		Baglar["GorevGunlukPanelButonu"] = gunluk;
		var holyShine = Nesne("HolyShine");
		holyShine.AddComponent<MapMarker2>();
		Baglar["HolyShine"] = holyShine;
		var ok = Nesne("GorevOkuHakiki", null, typeof(MeshRenderer));
		for (int i = 0; i < 2; i++) Nesne("OkYazi" + i, ok, typeof(TextMesh), typeof(MeshRenderer));
		ok.AddComponent<GorevOku>();
		ok.AddComponent<GorevOkuUI>();
		Baglar["GorevOkuHakiki"] = ok;
	}
}
