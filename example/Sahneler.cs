/*
 * Registers a builder for each scene name with EngineHost and holds the small helpers every
 * builder uses. Nesne makes a named object with the given components and, when given a parent,
 * attaches it under that parent. Panel, Yazi and Resim build on Nesne by adding a RectTransform
 * and a UI component. The boot and main menu builders wire their scripts' fields directly. The
 * three realm scenes share KurRealm and differ only by the name passed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's stand-in for the scene files: builds, for each scene in build order, the objects it would hold,
/// with only the components and fields the scripts read.
/// </summary>
public static partial class Sahneler
{
	/// <summary>
	/// The off-screen local position that hidden panels and texts are parked at; GenelMenuManager
	/// uses the same (0, 4000, 0) and treats a panel as open only at Vector3.zero.
	/// </summary>
	public static readonly Vector3 Gizli = new Vector3(0, 4000, 0);

	public static void Kaydet()
	{
		EngineHost.RegisterScene("Boot", KurBoot);
		EngineHost.RegisterScene("MainMenu", KurMainMenu);
		EngineHost.RegisterScene("Realm1", () => KurRealm("Realm1"));
		EngineHost.RegisterScene("Realm2", () => KurRealm("Realm2"));
		EngineHost.RegisterScene("RealmSkirmish", () => KurRealm("RealmSkirmish"));
	}

	// ---- small helpers ----
	public static GameObject Nesne(string ad, GameObject ebeveyn = null, params Type[] bilesenler)
	{
		var g = new GameObject(ad, bilesenler);
		// With worldPositionStays false, the child keeps its default local transform, so it sits
		// exactly on its parent instead of keeping its world origin.
		if (ebeveyn != null) g.transform.SetParent(ebeveyn.transform, false);
		return g;
	}
	public static GameObject Panel(string ad, GameObject ebeveyn, bool gorunur = false)
	{
		var g = Nesne(ad, ebeveyn, typeof(RectTransform));
		// A hidden panel stays active and is only moved away, so code that compares localPosition
		// with zero reads it as closed.
		g.transform.localPosition = gorunur ? Vector3.zero : Gizli;
		return g;
	}
	public static Text Yazi(string ad, GameObject ebeveyn, string metin = "", bool etkin = true)
	{
		var t = Nesne(ad, ebeveyn, typeof(RectTransform)).AddComponent<Text>();
		t.text = metin;
		// When etkin is false, only the Text component is turned off; the object itself stays
		// active.
		t.enabled = etkin;
		return t;
	}
	public static Image Resim(string ad, GameObject ebeveyn)
	{
		return Nesne(ad, ebeveyn, typeof(RectTransform)).AddComponent<Image>();
	}
	/// <summary>
	/// Unless told otherwise, a clip lasts 0.5 seconds.
	/// </summary>
	public static AudioClip Ses(string ad, float sure = 0.5f) { return new AudioClip(ad, sure); }

	// ---- 0: boot ----
	static void KurBoot()
	{
		var loader = Nesne("Loader");
		var panel = Panel("PreloaderPanel", loader, true);
		var bar = Nesne("LoadingBar", panel, typeof(RectTransform));
		Resim("Fill", bar);
		// The fade objects start inactive under a visible preloader panel.
		Nesne("FadeIn", panel, typeof(RectTransform)).SetActive(false);
		Nesne("FadeOut", panel, typeof(RectTransform)).SetActive(false);
		loader.AddComponent<LoaderScript>();
	}

	// ---- 1: main menu ----
	static void KurMainMenu()
	{
		Nesne("VeritabaniOnyukleyici").AddComponent<VeritabaniOnyukleyici>();
		var canvas = Nesne("Canvas", null, typeof(RectTransform), typeof(Canvas));
		var arayuz = Nesne("InterfaceMainMenu", canvas, typeof(RectTransform));
		arayuz.AddComponent<AudioSource>();
		var menu = arayuz.AddComponent<InterfaceMainMenu>();
		menu.MainMenuPanel = Panel("MainMenuPanel", canvas, true);
		menu.MainMenuPanel.AddComponent<MainMenuPanel>();
		menu.RealmSelectPanel = Panel("RealmSelectPanel", canvas);
		menu.ModSelectPanel = Panel("ModSelectPanel", canvas);
		menu.CreditsMenuPanel = Panel("CreditsMenuPanel", canvas);
		menu.OptionsMenuPanel = Panel("OptionsMenuPanel", canvas);
		menu.ResetDataYesNoPanel = Panel("ResetDataYesNoPanel", canvas);
		menu.PrivacyPolicyPanel = Panel("PrivacyPolicyPanel", canvas);
		menu.OptionsMenuButonCerceveleri = new GameObject[3];
		// Frame 0 keeps its default origin position; only frames 1 and 2 get the offsets set
		// below.
		for (int i = 0; i < 3; i++)
			menu.OptionsMenuButonCerceveleri[i] = Nesne("OptionCerceve" + i, menu.OptionsMenuPanel, typeof(RectTransform));
		menu.OptionsMenuButonCerceveleri[1].transform.localPosition = new Vector3(-47.1f, -50.7f, 0);
		menu.OptionsMenuButonCerceveleri[2].transform.localPosition = new Vector3(-127.1f, -50.7f, 0);
		menu.RealmSelectMenuButonCercevesi = Nesne("RealmCerceve", menu.RealmSelectPanel, typeof(RectTransform));
		menu.RealmSelectMenuButonCercevesi.transform.localPosition = new Vector3(209.9f, -68.8f, 0);
		menu.TextRealmUyari = Yazi("TextRealmUyari", canvas, "This realm is coming soon.");
		// These warnings stay enabled and are hidden by position, unlike the options texts below,
		// which are disabled instead.
		menu.TextRealmUyari.transform.localPosition = Gizli;
		menu.TextRealm1TamamlanmadiUyari = Yazi("TextRealm1TamamlanmadiUyari", canvas, "Finish the main story of Realm 1 first.");
		menu.TextRealm1TamamlanmadiUyari.transform.localPosition = Gizli;
		menu.AppDataSilindiBilgi = Yazi("AppDataSilindiBilgi", menu.OptionsMenuPanel, "All data deleted.", false);
		menu.AppDataSilinemediBilgi = Yazi("AppDataSilinemediBilgi", menu.OptionsMenuPanel, "Data could not be deleted.", false);
		menu.SkirmishUyariText = Yazi("SkirmishUyariText", menu.ModSelectPanel, "Skirmish opens at level 10.", false);
		var renk = menu.SkirmishUyariText.gameObject.AddComponent<XTweenColor>();
		// The tween is configured but left off; once enabled, it loops from red to white every 0.5
		// seconds.
		renk.from = Color.red; renk.to = Color.white; renk.loop = true; renk.duration = 0.5f; renk.enabled = false;
		menu.sfxButton = new[] { Ses("ButonTiklama", 0.2f), Ses("SayfaCevirme", 0.3f), Ses("RealmBaslat", 0.8f) };

		var board = Nesne("RealmBoard", menu.RealmSelectPanel, typeof(RectTransform)).AddComponent<RealmBoard>();
		board.realmPlayButton = Nesne("RealmStartButton", menu.RealmSelectPanel, typeof(RectTransform));
		// The realm start button is created inactive, with RealmBoard holding its reference.
		board.realmPlayButton.SetActive(false);

		var yukleyici = Panel("RealmLoaderPanel", canvas);
		var bar = Nesne("LoadingBar", yukleyici, typeof(RectTransform));
		var bekleme = Nesne("RealmLoading", canvas, typeof(RectTransform)).AddComponent<RealmLoadingBeklemeEkraniKontrol>();
		bekleme.InterfaceMainMenu = arayuz;
		bekleme.RealmSelectMenuPanel = menu.RealmSelectPanel;
		bekleme.ModSelectPanel = menu.ModSelectPanel;
		bekleme.RealmLoaderPanel = yukleyici;
		bekleme.loadingBarFillTransform = Resim("Fill", bar).transform;
		bekleme._fadeIn = Nesne("FadeIn", yukleyici, typeof(RectTransform)).transform;
		bekleme._fadeOut = Nesne("FadeOut", yukleyici, typeof(RectTransform)).transform;
		// As in the boot loader, the fade objects begin inactive inside the realm loader panel,
		// which itself starts hidden.
		bekleme._fadeIn.gameObject.SetActive(false);
		bekleme._fadeOut.gameObject.SetActive(false);
		bekleme.loadingBarText = Yazi("LoadingBarText", yukleyici);
	}

}
