using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The realm scenes (Realm1, Realm2, RealmSkirmish): the core (camera, interface and its panels, the player's
/// body) built here, then each part of the game in its own file (Sahneler.Oyuncu.cs, ...), then every script's
/// remaining inspector fields filled by <see cref="Doldur"/>.
/// </summary>
public static partial class Sahneler
{
	/// <summary>The objects of the realm being built, for the builders of each part.</summary>
	public static GameObject Oyuncu, Kamera, Arayuz, GamePanelNesnesi, NonUIArayuz;
	public static InterfaceRealm ArayuzRealm;

	static void KurRealm(string ad)
	{
		Baglar.Clear();
		BosKalanlar.Clear();
		Nesne("VeritabaniOnyukleyici").AddComponent<VeritabaniOnyukleyici>();
		KurKamera();
		KurArayuz();
		KurOyuncuGovdesi();
		Baglar["Oyuncu"] = Baglar["Player"] = Oyuncu;
		Baglar["Kamera"] = Baglar["MainKamera"] = Kamera;
		Baglar["Interface"] = Baglar["_interface"] = Arayuz;
		Baglar["GamePanel"] = Baglar["gamePanel"] = GamePanelNesnesi;

		KurOyuncuParcalari();
		KurBasarimlar();
		KurEsyalar();
		KurGorevler();
		KurDusmanlar();
		KurYoldaslar();
		KurDunyaParcalari();
		KurMagaza();

		foreach (var mb in Tum(typeof(MonoBehaviour)).Cast<MonoBehaviour>().ToList())
			Doldur(mb);
	}

	// ---- camera: a camera with the music's two sources ----
	static void KurKamera()
	{
		Kamera = Nesne("Main Camera", null, typeof(Camera), typeof(AudioSource));
		Kamera.tag = "MainCamera";
		Kamera.transform.position = new Vector3(0, 5, -8);
		Nesne("MuzikKaynagi2", Kamera, typeof(AudioSource));
	}

	// ---- the interface: InterfaceRealm and its panels ----
	static void KurArayuz()
	{
		var canvas = Nesne("Canvas", null, typeof(RectTransform), typeof(Canvas));
		Arayuz = Nesne("Interface", canvas, typeof(RectTransform), typeof(AudioSource));
		NonUIArayuz = Nesne("NonUIInterface", canvas, typeof(RectTransform));
		var ir = ArayuzRealm = Arayuz.AddComponent<InterfaceRealm>();
		ir.Kamera = Kamera;
		ir.NonUIInterface = NonUIArayuz;
		GamePanelNesnesi = ir.GamePanel = Panel("GamePanel", Arayuz, true);
		GamePanelNesnesi.tag = "GamePanel";
		ir.PauseMenuPanel = Panel("PauseMenuPanel", Arayuz);
		Panel("PauseMenu", ir.PauseMenuPanel, true);
		Panel("AnaMenuyeDonOnay", ir.PauseMenuPanel);
		ir.OptionsMenuPanel = Panel("OptionsMenuPanel", Arayuz);
		ir.OptionsMenuButonCerceveleri = Enumerable.Range(0, 4).Select(i => Nesne("OptionCerceve" + i, ir.OptionsMenuPanel, typeof(RectTransform))).ToArray();
		foreach (string p in new[] { "FailedMenuPanel", "StatPanel", "GorevPanel", "GorevVerenAciklamaMiniPanel", "GorevGunlukPaneli", "HaritaPanel",
			"BuyuluMarketPanel", "RespawnLoaderPanel", "GamePanelEgitim", "YoldasPanel", "OyVerPanel", "LootEkrani", "GenelMenuPanel", "SagAltPanel" })
			typeof(InterfaceRealm).GetField(p).SetValue(ir, Panel(p, Arayuz));
		ir.EquipmentPanel = Panel("EquipmentPanel", Arayuz).transform;
		ir.AchievementPanel = Panel("AchievementPanel", Arayuz).transform;
		ir.SkillSecmeEkrani = Panel("SkillSecmeEkrani", Arayuz);
		ir.StatEkraniKontrol = Nesne("StatEkraniKontrol", ir.StatPanel, typeof(RectTransform));
		ir.SkillEkraniKontrol = Nesne("SkillSecmeButonu", GamePanelNesnesi, typeof(RectTransform));
		ir.SkillEkraniKontrol.tag = "SkillSecmeButonu";
		Baglar["SkillSecmeButonu"] = ir.SkillEkraniKontrol;
		ir.BuyuluMarketKontrol = Nesne("BuyuluMarketKontrol", ir.BuyuluMarketPanel, typeof(RectTransform));
		ir.BuyuluMarkettenStatPanele = ButonResmi("BuyuluMarkettenStatPanele", ir.BuyuluMarketPanel);
		ir.BuyuluMarkettenSkillPanele = ButonResmi("BuyuluMarkettenSkillPanele", ir.BuyuluMarketPanel);
		// the one screen fade (map, quest and companion teleports): black, clearing as its alpha tween runs
		var kararma = Resim("EkranKararmasi", Arayuz);
		kararma.color = Color.black;
		kararma.enabled = false;
		var solma = kararma.gameObject.AddComponent<XTweenAlpha>();
		solma.duration = 3f;
		solma.enabled = false;
		Baglar["EkranKararmasi"] = kararma.gameObject;
		Arayuz.AddComponent<TapController>().sifaliBitkiyeTiklandiMi = new bool[5];
		// the villagers and herbs a tap can name
		Nesne("koylu", null, typeof(BoxCollider)).transform.position = new Vector3(3, 1, 6);
		Nesne("elder", null, typeof(BoxCollider)).transform.position = new Vector3(-3, 1, 6);
		for (int i = 1; i <= 5; i++)
			Nesne("SifaliBitki_" + i, null, typeof(BoxCollider)).transform.position = new Vector3(-9 + 3 * i, 0.5f, 14);
		var haritaKamera = Nesne("HaritaKamera", null, typeof(Camera));
		haritaKamera.GetComponent<Camera>().orthographic = true;
		haritaKamera.transform.position = new Vector3(0, 200, 0);
		haritaKamera.transform.eulerAngles = new Vector3(90, 0, 0);
		haritaKamera.AddComponent<TouchCamera>();

		var tiklama = Nesne("TiklamaDenetleyici", null, typeof(AudioSource));
		tiklama.tag = "TiklamaDenetleyici";
		tiklama.AddComponent<TiklamaDenetleyici>();
		Baglar["TiklamaDenetleyici"] = Baglar["tiklamaDenetleyici"] = tiklama;
	}

	/// <summary>A button's image with its icon child (the code sizes both).</summary>
	public static Image ButonResmi(string ad, GameObject ebeveyn)
	{
		var resim = Resim(ad, ebeveyn);
		Resim("Ikon", resim.gameObject);
		return resim;
	}

	/// <summary>Children of one kind made for an inspector array: n objects named ad0, ad1, ... with component T.</summary>
	public static T[] Cocuklar<T>(string ad, GameObject ebeveyn, int n) where T : Component
	{
		return Enumerable.Range(0, n).Select(i => Nesne(ad + i, ebeveyn).AddComponent<T>()).ToArray();
	}

	// ---- the player's body: controller, animator and four sound sources (children 0-3) ----
	static void KurOyuncuGovdesi()
	{
		Oyuncu = Nesne("Oyuncu", null, typeof(CharacterController), typeof(Animator), typeof(AudioSource));
		Oyuncu.tag = "Player";
		for (int i = 0; i < 4; i++) Nesne("OyuncuSes" + i, Oyuncu, typeof(AudioSource));
		Oyuncu.GetComponent<Animator>().runtimeAnimatorController = OyuncuAnimatorTablosu();
	}
}
