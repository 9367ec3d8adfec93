/*
 * Loads the Boot and MainMenu scenes and drives the menu by button presses, checking which panels
 * show, what PlayerPrefs saved, which URLs and sounds went out and which scene is loaded after
 * timed waits. MenuyuAc loads the menu afresh and looks up InterfaceMainMenu again, so a test that
 * calls it twice checks what survived the reload. Gorunur treats a panel moved off the origin as
 * hidden even while it is active. The reset tests put a database file into the per-test save
 * folder and check whether the menu deletes it.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs A1-A8: boot and the main menu, through the host's scenes.</summary>
public class MenuTests : OyunTesti
{
	InterfaceMainMenu menu;

	void MenuyuAc(bool onayVerildi = true)
	{
		// Skipping the consent flag lets A2 meet the privacy gate; every other test starts past
		// it.
		if (onayVerildi) PlayerPrefs.SetInt("privacyKabulEdildiMi", 1);
		EngineHost.LoadScene("MainMenu");
		// A short wait lets the scene start before the menu component is looked up.
		Bekle(0.1f);
		menu = Object.FindObjectOfType<InterfaceMainMenu>();
	}

	[Fact]
	public void A1_BootFadesInFillsTheBarFadesOutAndShowsTheMenu()
	{
		EngineHost.LoadScene("Boot");
		Transform panel = GameObject.Find("Loader").transform.Find("PreloaderPanel");
		var fill = panel.Find("LoadingBar/Fill").GetComponent<Image>();
		// One frame in, the fade-in shows. The waits that follow trace the boot: the fade-in is
		// gone by 2.1 s with the bar partly filled, the bar is full 0.2 s later, the fade-out
		// appears after another 1.1 s, and the menu loads about 2.1 s after that.
		EngineHost.Frame();
		Assert.True(panel.Find("FadeIn").gameObject.activeSelf);
		Bekle(2.1f);
		Assert.False(panel.Find("FadeIn").gameObject.activeSelf);
		Assert.InRange(fill.fillAmount, 0.01f, 0.99f);
		Bekle(0.2f);
		Assert.Equal(1f, fill.fillAmount);
		Assert.False(panel.Find("FadeOut").gameObject.activeSelf);
		Bekle(1.1f);
		Assert.True(panel.Find("FadeOut").gameObject.activeSelf);
		Assert.Equal("Boot", Application.loadedLevelName);
		Bekle(2.1f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void A2_PrivacyGateSavesConsentAndOpensThePolicy()
	{
		MenuyuAc(onayVerildi: false);
		Assert.True(Gorunur(menu.PrivacyPolicyPanel));
		Bas("btnPlay");
		// Play must not get past the gate while consent is missing.
		Assert.False(Gorunur(menu.ModSelectPanel));
		Bas("PrivacyPolicyShowButton");
		// Showing the policy opens exactly one URL.
		Assert.Contains("privacy-policy", EngineHost.OpenedUrls.Single());
		Bas("PrivacyPolicyOkButton");
		Assert.Equal(1, PlayerPrefs.GetInt("privacyKabulEdildiMi"));
		Assert.True(Gorunur(menu.MainMenuPanel));
		// Reloading without setting the flag proves the OK button saved it, because the menu opens
		// directly.
		MenuyuAc(onayVerildi: false);
		Assert.True(Gorunur(menu.MainMenuPanel));
		Assert.False(Gorunur(menu.PrivacyPolicyPanel));
	}

	[Fact]
	public void A3_MenuButtonsMoveThePanelsWithTheButtonSound()
	{
		MenuyuAc();
		(string buton, GameObject panel)[] adimlar = {
			("btnPlay", menu.ModSelectPanel), ("btnStoryMod", menu.RealmSelectPanel), ("btnRealmSelecttenModSelecte", menu.ModSelectPanel),
			("btnModPaneldenMainMenuPanele", menu.MainMenuPanel), ("CreditsButton", menu.CreditsMenuPanel),
			("CreditsBacktoMainMenuButton", menu.MainMenuPanel), ("OptionsButton", menu.OptionsMenuPanel), ("OptionsBacktoMainMenuButton", menu.MainMenuPanel) };
		// Each step must show its panel and play exactly one sound.
		foreach (var (buton, panel) in adimlar)
		{
			int sesler = EngineHost.PlayedSounds.Count;
			Bas(buton);
			Assert.True(Gorunur(panel), buton);
			Assert.Equal(sesler + 1, EngineHost.PlayedSounds.Count);
		}
		// Exactly one of the five panels is shown at the end, so no step left an earlier panel on
		// screen.
		Assert.Equal(1, new[] { menu.MainMenuPanel, menu.ModSelectPanel, menu.RealmSelectPanel, menu.CreditsMenuPanel, menu.OptionsMenuPanel }.Count(Gorunur));
	}

	[Fact]
	public void A4_Realm1StartsWithTheLoadingPanelAndLocalisedTexts()
	{
		MenuyuAc();
		Bas("btnPlay"); Bas("btnStoryMod"); Bas("Realm1ChooseButton");
		Assert.True(GameObject.Find("RealmStartButton").activeSelf);
		Bas("RealmStartButton");
		var loader = GameObject.Find("RealmLoaderPanel");
		Assert.True(Gorunur(loader));
		Assert.Equal("Please wait...", loader.transform.Find("LoadingBarText").GetComponent<Text>().text);
		// The loading panel runs about two and a half seconds before Realm1 loads.
		Bekle(2.5f);
		Assert.Equal("Realm1", Application.loadedLevelName);
	}

	[Fact]
	public void A4_Realm2WaitsForTheMainStoryAndRealm3And4Warn()
	{
		MenuyuAc();
		Bas("btnPlay"); Bas("btnStoryMod");
		Bas("Realm3ChooseButton"); Bas("RealmStartButton");
		// Realm3 is refused with a warning that sits at the origin for about five seconds and then
		// moves back to the hidden spot.
		Assert.Equal(Vector3.zero, menu.TextRealmUyari.transform.localPosition);
		Bekle(5.1f);
		Assert.Equal(Sahneler.Gizli, menu.TextRealmUyari.transform.localPosition);
		Bas("Realm2ChooseButton"); Bas("RealmStartButton");
		// Realm2 is refused while AnaGorevTamamlandiMi is unset, and the menu stays loaded.
		Assert.Equal(Vector3.zero, menu.TextRealm1TamamlanmadiUyari.transform.localPosition);
		Bekle(3f);
		Assert.Equal("MainMenu", Application.loadedLevelName);

		// With the main story marked done, pressing start again on the still-selected Realm2 loads
		// it.
		PlayerPrefs.SetInt("AnaGorevTamamlandiMi", 1);
		Bas("RealmStartButton");
		Bekle(2.5f);
		Assert.Equal("Realm2", Application.loadedLevelName);
	}

	[Fact]
	public void A5_SkirmishNeedsLevelTenElseTheTimedWarning()
	{
		MenuyuAc();
		Bas("btnPlay");
		Bas("btnSkirmishMod");
		// Below level ten, the warning and its colour tween switch on, go off after about three
		// seconds, and no scene loads.
		Assert.True(menu.SkirmishUyariText.enabled);
		Assert.True(menu.SkirmishUyariText.GetComponent<XTweenColor>().enabled);
		Bekle(3.2f);
		Assert.False(menu.SkirmishUyariText.enabled);
		Assert.Equal("MainMenu", Application.loadedLevelName);

		// OyuncuLeveliYedek at 10 is enough for the skirmish to load with no warning.
		PlayerPrefs.SetInt("OyuncuLeveliYedek", 10);
		Bas("btnSkirmishMod");
		Assert.False(menu.SkirmishUyariText.enabled);
		Bekle(2.5f);
		Assert.Equal("RealmSkirmish", Application.loadedLevelName);
	}

	[Fact]
	public void A6_OptionsSetSoundAndDifficultyWithTheirFrames()
	{
		MenuyuAc();
		Bas("OptionsButton");
		Bas("SoundOffButton");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(48.9f, menu.OptionsMenuButonCerceveleri[1].transform.localPosition.x);
		Bas("btnVeryHard");
		// Very hard is stored as 2 and hard as 1.
		Assert.Equal(2, PlayerPrefs.GetInt("OyunZorlugu"));
		Assert.Equal(116.4f, menu.OptionsMenuButonCerceveleri[2].transform.localPosition.x);
		Bas("SoundOnButton");
		Bas("btnHard");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("OyunZorlugu"));

		// After a reload, the difficulty frame is placed from the saved hard setting.
		MenuyuAc();
		Bas("OptionsButton");
		Assert.Equal(-7.9f, menu.OptionsMenuButonCerceveleri[2].transform.localPosition.x);
	}

	[Fact]
	public void A7_ResetDeletesTheDatabaseAndAllPrefs()
	{
		string db = Path.Combine(kayitKlasoru, "CrimsonWardenGame.db");
		// The file's content does not matter; only whether it still exists after the reset is
		// checked.
		File.WriteAllText(db, "ilerleme");
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("SkorInt", 500);
		MenuyuAc();
		Bas("OptionsButton");
		Bas("ResetDataILKButton");
		Assert.True(Gorunur(menu.ResetDataYesNoPanel));
		// Answering no returns to options and deletes nothing.
		Bas("VerilerSilinecekNoButton");
		Assert.True(Gorunur(menu.OptionsMenuPanel));
		Assert.True(File.Exists(db));
		Bas("ResetDataILKButton");
		Bas("VerilerSilinecekYesButton");
		Assert.False(File.Exists(db));
		// A completed reset clears every PlayerPrefs key, the consent flag included, and shows a
		// notice that hides after about five seconds.
		Assert.Empty(PlayerPrefs.Keys);
		Assert.True(menu.AppDataSilindiBilgi.enabled);
		Assert.True(Gorunur(menu.OptionsMenuPanel));
		Bekle(5.1f);
		Assert.False(menu.AppDataSilindiBilgi.enabled);
	}

	[Fact]
	public void A7_ResetThatCannotDeleteKeepsThePrefsAndSaysSo()
	{
		string db = Path.Combine(kayitKlasoru, "CrimsonWardenGame.db");
		File.WriteAllText(db, "ilerleme");
		MenuyuAc();
		Bas("OptionsButton");
		Bas("ResetDataILKButton");
		// chattr +i makes the file immutable so the menu's delete fails; the finally clears the
		// flag so Dispose can still delete the save folder, even if the press throws.
		Process.Start("chattr", "+i " + db).WaitForExit();
		try { Bas("VerilerSilinecekYesButton"); }
		finally { Process.Start("chattr", "-i " + db).WaitForExit(); }
		Assert.True(File.Exists(db));
		// When deletion fails, the prefs are kept, consent included, and only the failure notice
		// shows.
		Assert.Equal(1, PlayerPrefs.GetInt("privacyKabulEdildiMi"));
		Assert.True(menu.AppDataSilinemediBilgi.enabled);
		Assert.False(menu.AppDataSilindiBilgi.enabled);
	}

	[Fact]
	public void A8_RateMoreGamesPrivacyAndQuit()
	{
		MenuyuAc();
		Bas("OyVerButton");
		Bas("MoreGamesButton");
		Bas("CreditsButton");
		Bas("btnPrivacyPolicy");
		// Rate, More Games and the credits' privacy link each open one URL, the rate link first as
		// a market URL.
		Assert.Equal(3, EngineHost.OpenedUrls.Count);
		Assert.StartsWith("market://", EngineHost.OpenedUrls[0]);
		Bas("CreditsBacktoMainMenuButton");
		// Leaving credits does not request a quit; only the quit button does.
		Assert.False(EngineHost.QuitRequested);
		Bas("QuitApplicationButton");
		Assert.True(EngineHost.QuitRequested);
	}
}
