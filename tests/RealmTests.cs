/*
 * Drives the Realm1 interface through button presses, taps and faked touches after reaching the
 * realm through the menu, checking pause and resume, options, magic-market navigation, tap flags
 * and touch-camera movement. Each test calls Ac first, which caches the scene's InterfaceRealm in
 * a field that the later assertions read.
 */
using System.Linq;
using TouchControlsKit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs B1-B4: the realm interface, from a realm started through the menu.</summary>
public class RealmTests : OyunTesti
{
	/// <summary>
	/// Null until Ac runs, so every test must call Ac before using it.
	/// </summary>
	InterfaceRealm arayuz;

	void Ac()
	{
		RealmAc("Realm1");
		// Looked up only after the realm is open, so it finds that scene's interface.
		arayuz = Object.FindObjectOfType<InterfaceRealm>();
	}

	[Fact]
	public void B1_PauseStopsTimeAndMutesTheCameraResumeAndBackToMenuWithConfirmation()
	{
		Ac();
		var kamera = arayuz.Kamera.GetComponent<AudioSource>();
		Bas("PauseMenuButonu");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(kamera.mute);
		Assert.True(Gorunur(arayuz.PauseMenuPanel));
		Bas("ResumeGameButton");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(kamera.mute);
		Assert.True(Gorunur(arayuz.GamePanel));

		Bas("PauseMenuButonu");
		// Replaying the tutorial from the pause menu must restore time to 1 and remove the
		// completed-tutorial key.
		Bas("btnEgitimTekrar");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(PlayerPrefs.HasKey("EgitimiTamamlamisMi"));

		Bas("PauseMenuButonu");
		Bas("BackToMainMenuButton");
		// Relies on child order: child 1 is the confirmation page and child 0 the main pause page
		// that btnHayir returns to.
		Assert.True(Gorunur(arayuz.PauseMenuPanel.transform.GetChild(1).gameObject));
		Bas("btnHayir");
		Assert.True(Gorunur(arayuz.PauseMenuPanel.transform.GetChild(0).gameObject));
		Assert.Equal("Realm1", Application.loadedLevelName);
		Bas("BackToMainMenuButton");
		Bas("btnEvet");
		// The test waits briefly before checking that the main menu has loaded.
		Bekle(0.1f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void B2_InRealmOptionsSwitchLanguageAndQuestTextsAndTheFrames()
	{
		Ac();
		Bas("PauseMenuButonu");
		Bas("OptionsButton");
		Assert.True(Gorunur(arayuz.OptionsMenuPanel));
		Bas("TurkishButton");
		Assert.Equal("TURKISH", KALocalization.language);
		Assert.Equal("TURKISH", PlayerPrefs.GetString("DilSecenegi"));
		Assert.Equal("Eski Kuyu", EntityGorev.OkuGorevGorevIDIle(271).GorevAdi);
		// Expected frame x positions are fixed values of the scene's layout, so moving a frame in
		// the scene breaks these asserts.
		Assert.Equal(-30f, arayuz.OptionsMenuButonCerceveleri[0].transform.localPosition.x);
		Bas("SpanishButton");
		// After SpanishButton the asserts expect English quest names and localized text.
		Assert.Equal("The Old Well", EntityGorev.OkuGorevGorevIDIle(271).GorevAdi);
		Assert.Equal("Please wait...", KALocalization.Get("LutfenBekleyiniz"));

		Bas("SoundOffButton");
		Assert.Equal(0f, AudioListener.volume);
		Bas("btnKapsonGizle");
		Assert.Equal(51.2f, arayuz.OptionsMenuButonCerceveleri[2].transform.localPosition.x);
		Bas("DayNightOffButton");
		Assert.Equal(48.6f, arayuz.OptionsMenuButonCerceveleri[3].transform.localPosition.x);
		Bas("OptionsBacktoMainMenuButton");
		Assert.True(Gorunur(arayuz.PauseMenuPanel));
	}

	[Fact]
	public void B3_GetMoreOpensTheMagicMarketAndBackLeadsToTheScreen()
	{
		Ac();
		Bas("btnGetMoreSkill");
		Assert.True(Gorunur(arayuz.BuyuluMarketPanel));
		Assert.False(arayuz.GenelMenuPanel.activeSelf);
		Assert.True(arayuz.BuyuluMarketKontrol.GetComponent<BuyuluMarketKontrol>().buyuluMarketPaneliAcikMi);
		Bas("BuyuluMarkettenSkillPanele");
		Assert.True(Gorunur(arayuz.SkillSecmeEkrani));
		Assert.Equal(1, arayuz.GenelMenuManager.seciliPanelIndexi);
		Assert.True(arayuz.SkillEkraniKontrol.GetComponent<SkillSecmeEkraniKontrol>().skillSecmeEkraniAcikMi);

		Bas("btnGetMoreStat");
		Assert.True(Gorunur(arayuz.BuyuluMarketPanel));
		Assert.False(arayuz.StatEkraniKontrol.GetComponent<StatEkraniKontrol>().statEkraniAcikMi);
		Bas("BuyuluMarkettenStatPanele");
		Assert.True(Gorunur(arayuz.StatPanel));
		Assert.True(arayuz.StatEkraniKontrol.GetComponent<StatEkraniKontrol>().statEkraniAcikMi);
	}

	[Fact]
	public void B4_ATapNamesTheObjectAndTouchesMoveTheTouchCamera()
	{
		Ac();
		var tap = arayuz.GetComponent<TapController>();
		Assert.True(Oyun.Dokun("elder"));
		// The tap flag holds for the current frame only and must be false after the next one.
		Assert.True(tap.eldereTiklandiMi);
		Assert.False(tap.koyluyeTiklandiMi);
		EngineHost.Frame();
		Assert.False(tap.eldereTiklandiMi);
		Assert.True(Oyun.Dokun("SifaliBitki_2"));
		EngineHost.Frame();
		// The object with suffix 2 sets index 1 of the array.
		Assert.True(tap.sifaliBitkiyeTiklandiMi[1]);
		// the sign has no collider: the tap meets the ground, which names nothing
		Assert.True(Oyun.Dokun("Koy1Tabelasi"));
		Assert.False(tap.eldereTiklandiMi || tap.koyluyeTiklandiMi);

		var kamera = Object.FindObjectOfType<TouchCamera>().GetComponent<Camera>();
		Vector3 konum = kamera.transform.position;
		// A single finger moving from 600 to 500 in x is expected to raise the camera's x
		// position.
		Input.SetTouches(new Touch { position = new Vector2(600, 300) });
		EngineHost.Frame();
		Input.SetTouches(new Touch { position = new Vector2(500, 300) });
		EngineHost.Frame();
		Assert.True(kamera.transform.position.x > konum.x);
		float boyut = kamera.orthographicSize;
		// Two fingers moving apart from 200 to 400 pixels must shrink orthographicSize.
		Input.SetTouches(new Touch { position = new Vector2(500, 300) }, new Touch { position = new Vector2(700, 300) });
		EngineHost.Frame();
		Input.SetTouches(new Touch { position = new Vector2(400, 300) }, new Touch { position = new Vector2(800, 300) });
		EngineHost.Frame();
		Assert.True(kamera.orthographicSize < boyut);
		// Clearing the touches keeps them out of later frames.
		Input.SetTouches();
	}
}
