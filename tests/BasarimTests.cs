using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using TouchControlsKit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs H1-H2: the achievements panel and its counters, in a realm its scene builder loads directly.</summary>
public class BasarimTests : OyunTesti
{
	AchievementsManager am;
	OyuncuUI oyuncuUI;

	void Ac()
	{
		RealmAc("Realm1");
		am = Object.FindObjectOfType<AchievementsManager>();
		oyuncuUI = Object.FindObjectOfType<OyuncuUI>();
	}

	/// <summary>Child c (0 claim, 1 progress, 3 gold/rank) of a row on a page of the panel.</summary>
	Text Satir(int sayfa, int satir, int c) { return am.AchievementPanel.GetChild(sayfa).GetChild(satir).GetChild(c).GetComponent<Text>(); }

	[Fact]
	public void H1_PanelOpensPagesPaysEachReachedRankOnceAndKeepsItAfterReload()
	{
		// a saved game: 12 orcs defeated, the ranks of 5 and 10 reached, none claimed
		ObscuredPrefs.SetInt("DefeatAchiMiktari0", 12);
		ObscuredPrefs.SetInt("TamamlananDefeatAchiSeviyesi0", 2);
		Ac();
		int altin = oyuncuUI.SkorInt;
		Bas("btnAchievementPanel1");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(am.achiPaneliAcikMi);
		Assert.True(Gorunur(am.AchievementPanel.GetChild(0).gameObject));
		Assert.True(Satir(0, 0, 0).enabled);
		Assert.Equal("20Gold", Satir(0, 0, 3).text);

		Bas("btnBirOncekiAchiPanel");
		Assert.Equal(4, am.acikOlanAchiPanelIndexi);
		Assert.False(am.AchievementPanel.GetChild(0).gameObject.activeSelf);
		Assert.Equal(Vector3.zero, am.AchievementPanel.GetChild(4).localPosition);
		Assert.Equal("0 / 1", Satir(4, 3, 1).text);
		Bas("btnBirSonrakiAchiPanel");
		Assert.Equal(0, am.acikOlanAchiPanelIndexi);

		// one press pays one rank, the gold its row showed (4 x 5, then 4 x 10), and saves it
		Bas("ClaimRewardDefeatAchi0");
		Assert.Equal(altin + 20, oyuncuUI.SkorInt);
		Assert.Equal("40Gold", Satir(0, 0, 3).text);
		Bas("ClaimRewardDefeatAchi0");
		Assert.Equal(altin + 60, oyuncuUI.SkorInt);
		Assert.Equal(altin + 60, ObscuredPrefs.GetInt("SkorInt"));
		Assert.Equal((altin + 60).ToString("N0").Replace(",", "."), am.ToplamAltinText.text);
		Assert.Equal("12 / 25", Satir(0, 0, 1).text);
		Assert.Equal("Rank 2", Satir(0, 0, 3).text);

		// the harmless mistake: claiming with nothing reached pays nothing and describes the next rank
		Bas("ClaimRewardDefeatAchi0");
		Assert.Equal(altin + 60, oyuncuUI.SkorInt);
		Assert.True(am.AchiAciklama.transform.parent.gameObject.activeSelf);
		Assert.Equal("Kill 25 Orcs\n(100 Gold)", am.AchiAciklama.text);
		Bas("btnBirSonrakiAchiPanel");
		Assert.Equal(0, am.acikOlanAchiPanelIndexi);
		Bas("AchiAciklamadanAchiPanele");
		Assert.False(am.AchiAciklama.transform.parent.gameObject.activeSelf);

		Bas("GenelMenudenGamePanele");
		Ac();
		Assert.Equal(12, am.yenilenDusmanMiktarlari[0]);
		Assert.Equal(2, am.tamamlananDefeatAchiSeviyeleri[0]);
		Assert.Equal(2, am.defeatAchiOdulSeviyeleri[0]);
		Assert.Equal(altin + 60, oyuncuUI.SkorInt);
	}

	[Fact]
	public void H2_KillsDistanceCratesQuestsAndTheMainStoryRaiseTheirAchievementAndShowTheNotice()
	{
		// a saved game one step short of each first rank, standing at the main story's last hand-in
		ObscuredPrefs.SetInt("DefeatAchiMiktari16", 4);
		ObscuredPrefs.SetFloat("SeyahatEdilenMesafe", 9.5f);
		ObscuredPrefs.SetInt("KirilanKutuMiktari", 4);
		ObscuredPrefs.SetInt("TamamlananGorevSayisi", 4);
		Ac();
		for (int id = 271; id <= 278; id++) EntityGorev.GuncelleGorevDurum(id, '4');
		EntityGorev.GuncelleGorevDurum(279, '3');
		Ac();
		Text isim = am.AchiKazanildiUyari.transform.GetChild(1).GetComponent<Text>();

		// a wolf falls, near the wolves' ground
		oyuncuUI.transform.position = new Vector3(-15, 0, 15);
		Bekle(0.5f);
		HasarVer kurt = Object.FindObjectsOfType<HasarVer>().First(h => h.dusmanIndexi == 16 && h.gameObject.activeInHierarchy);
		kurt.Can -= kurt.Can + 10;
		Bekle(0.1f);
		Assert.Equal(5, am.yenilenDusmanMiktarlari[16]);
		Assert.Equal(1, ObscuredPrefs.GetInt("TamamlananDefeatAchiSeviyesi16"));
		Assert.True(am.AchiKazanildiUyari.enabled);
		Assert.Equal("Wolf", isim.text);
		Assert.Equal(2, am.suAndaGosterilenAchiSayfaIndexi);
		Bekle(5.1f);
		Assert.False(am.AchiKazanildiUyari.enabled);

		// a short walk past 10 tenths of a unit
		InputManager.SetAxis("Joystick", "Vertical", 1);
		Bekle(1f);
		InputManager.SetAxis("Joystick", "Vertical", 0);
		Assert.Equal(1, am.travelAchiSeviyesi);
		Assert.Equal("Traveller", isim.text);

		// a crate broken
		oyuncuUI.transform.position = Object.FindObjectsOfType<KirilabilirKutu>().First().transform.position;
		Bekle(0.1f);
		Assert.Equal(1, am.kirilabilirKutuAchiSeviyesi);

		// the last main story quest handed in to Mira: the fifth quest and the main story
		oyuncuUI.transform.position = new Vector3(38, 0, 10);
		Bekle(0.2f);
		Bas("btnNPCEtkilesim");
		Assert.True(Oyun.Tikla("The Warden's Oath"));
		Bas("GorevAcceptButon");
		Bekle(0.2f);
		Assert.Equal(1, am.gorevAchiSeviyesi);
		Assert.Equal(1, oyuncuUI.GetComponent<OyuncuGorevKontrol>().anaGorevTamamlandiMi);
		// the quest's notice comes a frame after the main story's and takes its place
		Assert.Equal("Quest Master", isim.text);

		// the jump opens the notice's page, where both wait to be claimed
		Bas("KazanilanAchiyeGit");
		Assert.True(am.achiPaneliAcikMi);
		Assert.Equal(4, am.acikOlanAchiPanelIndexi);
		Assert.Equal(Vector3.zero, am.AchievementPanel.GetChild(4).localPosition);
		Assert.True(Satir(4, 2, 0).enabled);
		Assert.Equal("1500Gold", Satir(4, 3, 3).text);
	}

	[Fact]
	public void ActivityRowsPayAtTheClaimedRankAndTheMainStoryOnlyOnce()
	{
		ObscuredPrefs.SetInt("KirilanKutuMiktari", 12);
		ObscuredPrefs.SetInt("KirilabilirKutuAchiSeviyesi", 2);
		PlayerPrefs.SetInt("AnaGorevTamamlandiMi", 1);
		Ac();
		int altin = oyuncuUI.SkorInt;
		Bas("btnAchievementPanel1");
		Bas("btnBirOncekiAchiPanel");
		Assert.Equal("50Gold", Satir(4, 0, 3).text);
		Bas("ClaimRewardKutuAchi");
		Bas("ClaimRewardKutuAchi");
		Assert.Equal(altin + 150, oyuncuUI.SkorInt);
		Assert.Equal(2, ObscuredPrefs.GetInt("KirilabilirKutuAchiOdulSeviye"));
		Assert.Equal("12 / 25", Satir(4, 0, 1).text);

		Assert.Equal("1500Gold", Satir(4, 3, 3).text);
		Bas("ClaimRewardAnaGorevAchi");
		Assert.Equal(altin + 1650, oyuncuUI.SkorInt);
		Assert.Equal("Rank 1", Satir(4, 3, 3).text);
		Bas("ClaimRewardAnaGorevAchi");
		Assert.Equal(altin + 1650, oyuncuUI.SkorInt);
		Assert.Equal("Finish the main story", am.AchiAciklama.text);
	}

	[Fact]
	public void LeavingTheScreenForEquipmentOrTheGameClosesItsPageOverlayAndGoldText()
	{
		Ac();
		Bas("btnAchievementPanel1");
		Bas("btnBirSonrakiAchiPanel");
		Bas("ClaimRewardDefeatAchi6");
		Assert.True(am.achiAciklamaAktifMi);
		Bas("btnEquipmentPanel4");
		Assert.False(am.achiPaneliAcikMi);
		Assert.False(am.AchievementPanel.gameObject.activeSelf);
		Assert.False(am.AchievementPanel.GetChild(1).gameObject.activeSelf);
		Assert.False(am.AchiAciklama.transform.parent.gameObject.activeSelf);
		Assert.False(am.ToplamAltinText.gameObject.activeSelf);

		// back from equipment, then out to the game
		Bas("btnAchievementPanel3");
		Assert.Equal(0, am.acikOlanAchiPanelIndexi);
		Assert.True(Gorunur(am.AchievementPanel.GetChild(0).gameObject));
		Bas("GenelMenudenGamePanele");
		Assert.False(am.achiPaneliAcikMi);
		Assert.False(am.AchievementPanel.GetChild(0).gameObject.activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}
}
