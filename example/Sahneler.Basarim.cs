using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The achievements panel and its manager (jobs H1-H2).</summary>
public static partial class Sahneler
{
	/// <summary>The 23 enemy kinds in the order the panel's rows and HasarVer's dusmanIndexi count them (the kinds' name keys).</summary>
	public static readonly string[] DusmanTurleri = { "Orc", "Goblin", "Skeleton", "Zombie", "Ogre", "Carnivorous Plant",
		"Golem", "Mermaid", "Enormous Ant", "Dark Elf", "DevYabanArisi", "Treant",
		"Cursed Warrior", "Harpy", "Dark Ogre", "Haydut", "Kurt", "Ayi",
		"SpiritGuardian", "Vehimorse", "Hellhound", "Banshee", "Terrifying Monster" };

	static void KurBasarimlar()
	{
		var am = Arayuz.AddComponent<AchievementsManager>();
		int n = DusmanTurleri.Length;
		am.defeatAchiIsimKeyleri = DusmanTurleri;
		am.defeatAchiKeyleri = Enumerable.Range(0, n).Select(i => "DefeatAchiMiktari" + i).ToArray();
		am.tamamlananDefeatAchiSeviyesiKeyler = Enumerable.Range(0, n).Select(i => "TamamlananDefeatAchiSeviyesi" + i).ToArray();
		am.defeatAchiOdulSeviyeKeyleri = Enumerable.Range(0, n).Select(i => "DefeatAchiOdulSeviyesi" + i).ToArray();
		am.yenilenDusmanMiktarlari = new int[n];
		am.tamamlananDefeatAchiSeviyeleri = new int[n];
		am.defeatAchiOdulSeviyeleri = new int[n];
		// the ranks fall on the counts HasarVer shows the notice at; gold of a rank = centre points x its count
		am.defeatAchiGerekenMiktarlar = new[] { 5, 10, 25, 50, 100 };
		am.defeatAchiOdulMerkezPuanlari = new[] { 4, 2, 3, 3, 6, 2, 8, 4, 2, 5, 2, 6, 7, 4, 8, 3, 2, 5, 9, 7, 8, 6, 10 };
		am.kirilabilirKutuGerekliMiktarlar = new[] { 5, 10, 25, 50, 100 };
		am.kirilabilirKutuAchiOdulMiktarlari = new[] { 50, 100, 250, 500, 1000 };
		// travel is counted in tenths of a world unit (OyuncuHareket)
		am.travelAchiGerekliMiktarlar = new[] { 10, 50, 100, 500, 1000 };
		am.travelAchiOdulMiktarlari = new[] { 100, 250, 500, 1000, 2500 };
		// the quest ranks fall on the counts OyuncuGorevKontrol shows the notice at
		am.gorevAchiGerekliMiktarlar = new[] { 5, 10, 25, 50, 100 };
		am.gorevAchiOdulMiktarlari = new[] { 100, 250, 500, 1000, 2500 };

		// the general menu holds its screens in the order seciliPanelIndexi counts them: stat 0, skill 1,
		// equipment 2, achievements 3 (the code parks GenelMenuPanel.GetChild(seciliPanelIndexi) on a switch)
		foreach (Transform ekran in new[] { ArayuzRealm.StatPanel.transform, ArayuzRealm.SkillSecmeEkrani.transform, ArayuzRealm.EquipmentPanel, ArayuzRealm.AchievementPanel })
			ekran.SetParent(ArayuzRealm.GenelMenuPanel.transform, false);

		// five pages (children 0-4): enemy kinds 0-5, 6-11, 12-17, 18-22, then crates, travel, quests, main story;
		// a row holds the claim text, the progress text, the claim button and the gold/rank text (children 0-3)
		GameObject panel = (am.AchievementPanel = ArayuzRealm.AchievementPanel).gameObject;
		var sayfalar = Enumerable.Range(0, 5).Select(s => Panel("AchiSayfa" + s + "Panel", panel)).ToArray();
		for (int i = 0; i < n; i++)
			AchiSatiri(sayfalar[i / 6], DusmanTurleri[i].Replace(" ", ""), "ClaimRewardDefeatAchi" + i);
		foreach (string ad in new[] { "Kutu", "Travel", "Gorev", "AnaGorev" })
			AchiSatiri(sayfalar[4], ad, "ClaimReward" + ad + "Achi");
		am.ToplamAltinText = Yazi("ToplamAltinText", panel);
		var aciklamaKutusu = Panel("AchiAciklamaPanel", panel, true);
		am.AchiAciklama = Yazi("AchiAciklama", aciklamaKutusu);
		ButonResmi("AchiAciklamadanAchiPanele", aciklamaKutusu);

		// the notice on the HUD: its image text, the jump button (child 0, sized when shown) and the achievement's name
		am.AchiKazanildiUyari = Yazi("AchiKazanildiUyari", GamePanelNesnesi, "Achievement earned!");
		ButonResmi("KazanilanAchiyeGit", am.AchiKazanildiUyari.gameObject).rectTransform.sizeDelta = Vector2.zero;
		Yazi("AchiKazanildiIsim", am.AchiKazanildiUyari.gameObject);
	}

	static void AchiSatiri(GameObject sayfa, string ad, string buton)
	{
		var satir = Nesne(ad + "Achi", sayfa, typeof(RectTransform));
		Yazi(ad + "AchiTopla", satir, "Claim reward");
		Yazi(ad + "AchiIlerleme", satir);
		ButonResmi(buton, satir);
		Yazi(ad + "AchiOdul", satir);
	}
}
