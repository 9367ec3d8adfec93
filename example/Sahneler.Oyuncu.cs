using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The player's scripts, effects, spells and checkpoints (jobs D1-D7).</summary>
public static partial class Sahneler
{
	/// <summary>The spell buttons in the order of the cooldown slots (cdler, cdPerdeleri) OyuncuMekanikleriUI indexes.</summary>
	public static readonly string[] BuyuButonlari = { "spellButtonHealing", "spellButtonThunderStorm", "spellButtonFireFissure", "spellButtonIceArrow",
		"spellButtonMeteor", "spellButtonFirePhoenix", "spellButtonFireSword", "spellButtonMagicShield", "spellButtonFlameSprint", "spellButtonHolyPower" };

	/// <summary>Where the realm's checkpoints stand, by checkPointColliderSirasi: the start and the second village.</summary>
	public static readonly Vector3[] CheckPointKonumlari = { new Vector3(0, 0, 0), new Vector3(40, 0, 10) };

	static void KurOyuncuParcalari()
	{
		BosKalanlar.Add("suAnkiDusman");
		// the legacy clips the code plays on the player: the shield raise and the second jump
		var animasyon = Oyuncu.AddComponent<Animation>();
		animasyon.AddClip(new AnimationClip { length = 0.45f }, "block");
		animasyon.AddClip(new AnimationClip { length = 0.75f }, "spin jump");
		Oyuncu.GetComponent<CharacterController>().center = new Vector3(0, 1, 0);

		// the prefabs the player's code instantiates: in an inactive holder (they never run, their copies do)
		// under an active root (so Doldur reaches them)
		var prefablar = Nesne("OyuncuPrefablari", Nesne("OyuncuPrefabKoku"));
		prefablar.SetActive(false);

		var ui = Oyuncu.AddComponent<OyuncuUI>();
		var hareket = Oyuncu.AddComponent<OyuncuHareket>();
		var mek = Oyuncu.AddComponent<OyuncuMekanikleriUI>();
		mek.animatorOyuncu = Oyuncu.GetComponent<Animator>();
		var efekt = Oyuncu.AddComponent<SkillBuyuEfektiKontrol>();
		Oyuncu.AddComponent<OyuncuBuffKontrol>();

		// children 4 and on: the effects, the voice, the weapon sound, the shield and the helpers
		var zirh = Nesne("ZirhKuresi", Oyuncu, typeof(MeshRenderer));
		zirh.GetComponent<MeshRenderer>().enabled = false;
		var zirhKuresi = zirh.AddComponent<ZirhKuresiKontrol>();
		zirhKuresi.listZirhKuresiTuru = new[] { new Material(), new Material(), new Material() };
		var kosu = Nesne("KosuBuyuEfekti", Oyuncu).AddComponent<KosuBuyuEfektiKontrol>();
		kosu.listKosuEnchant = Cocuklar<ParticleSystem>("KosuEnchant", kosu.gameObject, 6);
		var silahBuyu = Nesne("SilahBuyuEfekti", Oyuncu).AddComponent<SilahBuyuEfektiKontrol>();
		var silahIsigi = Nesne("SilahEnchant", silahBuyu.gameObject);
		var silahIsigiEki = Nesne("SilahEnchantEki", prefablar);
		silahBuyu.listSilahEnchant = new[] { silahIsigi, silahIsigiEki };
		silahBuyu.SilahEfektPozisyonlari = new Vector3[10];
		silahBuyu.SilahEfektRotasyonlari = new Vector3[10];
		var savurma = Nesne("SilahSavurmaEfekti", Oyuncu).AddComponent<SilahSavurmaEfektiKontrol>();
		savurma.listKosuEnchant = Cocuklar<ParticleSystem>("SavurmaEnchant", savurma.gameObject, 3);
		savurma.SilahEfektPozisyonlari = new Vector3[10];
		savurma.SilahEfektRotasyonlari = new Vector3[10];
		var kilic = Nesne("Kilic", Oyuncu, typeof(AudioSource));
		kilic.tag = "OyuncuKilici";
		var silahSes = kilic.AddComponent<SilahSesEfektiKontrol>();
		silahSes.SilahSesleriTemasYok = new[] { Ses("KilicSavurma1", 0.3f), Ses("KilicSavurma2", 0.3f) };
		silahSes.SilahSesleriTemasVar = new[] { Ses("KilicVurus1", 0.3f), Ses("KilicVurus2", 0.3f) };
		var konusma = Nesne("Konusma", Oyuncu, typeof(AudioSource)).AddComponent<Konusma>();
		konusma.OzelYetenekSesleri = new[] { "SilahEnchant", "Ses1", "ZirhKuresi", "Yildirim", "FireFissure", "Meteor", "Heal", "BuzOku", "FirePhoenix", "BuyuluKanat" }
			.Select(s => Ses("Konusma" + s, 1f)).ToArray();
		konusma.TemelSaldiriSesleri = new[] { Ses("KonusmaSaldiri1", 0.4f), Ses("KonusmaSaldiri2", 0.4f) };
		konusma.DayakYemeSesleri = new[] { Ses("KonusmaDayak1", 0.5f), Ses("KonusmaDayak2", 0.5f) };
		konusma.OlmeSesi = Ses("KonusmaOlme", 2f);
		konusma.ziplamaSesi = Ses("KonusmaZiplama", 0.4f);
		konusma.ziplamaSesi2 = Ses("KonusmaZiplama2", 0.4f);
		var kalkan = Nesne("Kalkan", Oyuncu).AddComponent<OyuncuBlokKontrol>();
		Nesne("KalkanEfekti", kalkan.gameObject).SetActive(false);
		var yardimciCollider = Nesne("OyuncuYardimciCollider", Oyuncu, typeof(Rigidbody));
		yardimciCollider.GetComponent<Rigidbody>().isKinematic = true;
		mek.OyuncuYardimciCollider = yardimciCollider.AddComponent<BoxCollider>();
		mek.OyuncuYardimciCollider.isTrigger = true;
		mek.OyuncuYardimciCollider.center = new Vector3(0, 1, 0);
		// the sword's reach: a trigger in front of the player that must be inside an enemy for a swing to land
		var vurus = Nesne("VurusSesineYardimci", Oyuncu).AddComponent<BoxCollider>();
		vurus.isTrigger = true;
		vurus.center = new Vector3(0, 1, 2);
		vurus.size = new Vector3(4, 2, 4);
		mek.OkOlusmaNoktasi = Nesne("OkOlusmaNoktasi", Oyuncu).transform;
		mek.OkOlusmaNoktasi.localPosition = new Vector3(0, 1, 1);
		mek.OyuncuNavMeshAgentYardimci = Nesne("OyuncuNavMeshAgentYardimci", Oyuncu).AddComponent<NavMeshAgent>();
		var sesSlotlari = Nesne("SkillSesSlotlari", Oyuncu);
		efekt.SkillAudioSourceSlotu_1 = Enumerable.Range(0, 2).Select(i => Nesne("SkillSlot1Ses" + i, sesSlotlari, typeof(AudioSource))).ToArray();
		efekt.SkillAudioSourceSlotu_2 = Enumerable.Range(0, 2).Select(i => Nesne("SkillSlot2Ses" + i, sesSlotlari, typeof(AudioSource))).ToArray();
		efekt.SkillAudioSourceSlotu_3 = Enumerable.Range(0, 2).Select(i => Nesne("SkillSlot3Ses" + i, sesSlotlari, typeof(AudioSource))).ToArray();
		efekt.OzelSaldiri_1_Sesleri = new[] { Ses("Heal", 1f) };
		efekt.OzelSaldiri_2_Sesleri = new[] { Ses("Yildirim", 1.5f), Ses("YildirimFirtinasi", 3f) };
		efekt.OzelSaldiri_3_Sesleri = new[] { Ses("FireFissure", 1f) };
		efekt.OzelSaldiri_4_Sesleri = new[] { Ses("BuzOku", 1f) };
		efekt.OzelSaldiri_5_Sesleri = new[] { Ses("MeteorDusus", 1f) };
		efekt.OzelSaldiri_6_Sesleri = new[] { Ses("FirePhoenix", 1f) };
		efekt.OzelSaldiri_7_Sesleri = new[] { Ses("FireSword", 1f) };
		efekt.listSkillEnchant = new[] {
			BuyuPrefabi("Yildirim", prefablar, null, 0),
			BuyuPrefabi("YildirimFirtinasi", prefablar, null, 0),
			BuyuPrefabi("FireSpikes", prefablar, "FireSpike", 8),
			BuyuPrefabi("BuzOku", prefablar, "Ice_Arrow", 15),
			BuyuPrefabi("HealEfekti", prefablar, null, 0),
			BuyuPrefabi("Meteor", prefablar, null, 5),
			BuyuPrefabi("FirePhoenix", prefablar, "Fire_Phoenix", 10) };
		var ok = Nesne("Ok", prefablar, typeof(Rigidbody));
		ok.AddComponent<BoxCollider>();
		ok.AddComponent<Ok>();
		mek.OkPrefab = ok;
		mek.okHizi = 1500f;
		mek.saldiriHasari = 10f;
		var hasarYazisi = Nesne("DusmanAlinanHasarText", prefablar, typeof(RectTransform));
		hasarYazisi.AddComponent<Text>();
		mek.DusmanAlinanHasarText = hasarYazisi;

		// the HUD: stat bars, level, potions, cooldowns of the spell buttons, the refusal texts
		ui.CanBari = Resim("CanBari", GamePanelNesnesi);
		ui.ManaBari = Resim("ManaBari", GamePanelNesnesi);
		ui.StaminaBari = Resim("StaminaBari", GamePanelNesnesi);
		ui.SeviyeText = Yazi("SeviyeText", GamePanelNesnesi, "1");
		ui.HealPotMiktariText = Yazi("HealPotMiktariText", GamePanelNesnesi, "0");
		ui.ManaPotMiktariText = Yazi("ManaPotMiktariText", GamePanelNesnesi, "0");
		ui.CanAzaldiText = Yazi("CanAzaldiText", GamePanelNesnesi, "Your health is low!", false);
		ui.GorevItemiToplandiText = Yazi("GorevItemiToplandiText", GamePanelNesnesi, "", false);
		ui.seviyeAtlamaSesi = Ses("SeviyeAtlama", 1.5f);
		mek.cdler = new Text[BuyuButonlari.Length];
		mek.cdPerdeleri = new Image[BuyuButonlari.Length];
		for (int i = 0; i < BuyuButonlari.Length; i++)
		{
			var buton = Resim(BuyuButonlari[i], GamePanelNesnesi);
			mek.cdPerdeleri[i] = Resim("CdPerde", buton.gameObject);
			mek.cdPerdeleri[i].enabled = false;
			mek.cdler[i] = Yazi("Cd", buton.gameObject, "", false);
		}
		mek.YetersizManaText = Yazi("YetersizManaText", GamePanelNesnesi, "Not enough mana!", false);
		mek.SkillHazirDegilText = Yazi("SkillHazirDegilText", GamePanelNesnesi, "The skill is not ready yet!", false);
		mek.SkillZatenAktifText = Yazi("SkillZatenAktifText", GamePanelNesnesi, "The skill is already active!", false);
		mek.yetersizStaminaText = Yazi("YetersizStaminaText", GamePanelNesnesi, "Not enough stamina!", false);
		mek.AktifYoldasYokText = Yazi("AktifYoldasYokText", GamePanelNesnesi, "You have no companion with you.", false);

		// the failed panel: what death cost and the respawn button; the respawn loader
		ui.KaybedilenlerText = Yazi("KaybedilenlerText", ArayuzRealm.FailedMenuPanel);
		Yazi("Text", Resim("RespawnButonu", ArayuzRealm.FailedMenuPanel).gameObject, "Respawn");
		Yazi("RespawnYukleniyorText", ArayuzRealm.RespawnLoaderPanel, "Please wait...");

		// the movement helper the joystick is read against
		hareket.OyuncuHareketYardimci = Nesne("OyuncuHareketYardimci").transform;

		// the checkpoints: triggers the player's helper collider records when it stands in them
		for (int i = 0; i < CheckPointKonumlari.Length; i++)
		{
			var nokta = Nesne("CheckPoint" + i, null, typeof(BoxCollider));
			nokta.transform.position = CheckPointKonumlari[i];
			var kutu = nokta.GetComponent<BoxCollider>();
			kutu.isTrigger = true;
			kutu.size = new Vector3(6, 4, 6);
			nokta.AddComponent<CheckPointKontrol>().checkPointColliderSirasi = i;
		}
	}

	/// <summary>A spell effect prefab, with a trigger (the volume of its effect) of the tag the enemies' SkillHasarVer reads, moving forward when it flies.</summary>
	static GameObject BuyuPrefabi(string ad, GameObject ebeveyn, string etiket, float hiz)
	{
		var g = Nesne(ad, ebeveyn);
		if (etiket != null)
		{
			g.tag = etiket;
			var kutu = g.AddComponent<BoxCollider>();
			kutu.isTrigger = true;
			kutu.size = new Vector3(2f, 4f, 2f);
		}
		if (hiz > 0) g.AddComponent<SkillHareket>().hareketHizi = hiz;
		return g;
	}

	/// <summary>
	/// The player's animator controller: its states and the "trigger{From}To{To}" transitions the code fires. A swing's
	/// clip outlasts the 0.64 s OyuncuMekanikleriUI gives each hit, so a hit is not cut (and swung again) before it ends.
	/// </summary>
	static RuntimeAnimatorController OyuncuAnimatorTablosu()
	{
		var t = new RuntimeAnimatorController { defaultState = "IDLE" };
		string[] durumlar = { "Idle", "Walk", "Run", "Jump", "Fall", "Cast", "Hit", "Combatidle", "Saldiri_1", "Saldiri_2", "Saldiri_3", "Saldiri_4" };
		Func<string, string> ad = d => d == "Combatidle" ? "COMBAT_IDLE" : d.ToUpperInvariant();
		t.State("IDLE", 2f, true).State("WALK", 1f, true).State("RUN", 0.8f, true).State("COMBAT_IDLE", 2f, true)
			.State("JUMP", 0.8f, false, "FALL").State("FALL", 1f, true).State("CAST", 1f).State("HIT", 0.5f, false, "COMBAT_IDLE")
			.State("SALDIRI_1", 0.8f, false, "COMBAT_IDLE").State("SALDIRI_2", 0.8f, false, "COMBAT_IDLE")
			.State("SALDIRI_3", 0.8f, false, "COMBAT_IDLE").State("SALDIRI_4", 1f, false, "COMBAT_IDLE").State("DEATH", 2f);
		foreach (string a in durumlar)
			foreach (string b in durumlar)
				if (a != b) t.Transition(ad(a), "trigger" + a + "To" + b, ad(b));
		return t;
	}
}
