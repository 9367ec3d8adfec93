/*
 * Plays the player in Realm1 through the host's input and reads his components, animator state and
 * target enemy to check movement and stamina, saved stats and levelling, damage taken and dealt,
 * spells, the arrow and the voices. Git places the player, and KurtlaraGit walks him to the wolves
 * and returns the enemy that came within 4.5 units. The condition form of Bekle runs frames until
 * something holds, and SonrakiDarbe measures the next blow. Expected numbers come from the game's
 * own fields, such as the skill tables at the current level, the spawner's base damage and the
 * total equipment armour.
 */
using System;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using TouchControlsKit;
using UnityEngine;
using Xunit;

/// <summary>The player (jobs D1-D7): movement, stats, taking and dealing damage, spells, the arrow, voices and sounds.</summary>
public class OyuncuTests : OyunTesti
{
	/// <summary>
	/// None of these caches anything: each access goes through Sahneler.Oyuncu and GetComponent
	/// again, which is what lets D2 read the player after the realm reloads.
	/// </summary>
	static GameObject Oyuncu { get { return Sahneler.Oyuncu; } }
	static OyuncuUI UI { get { return Oyuncu.GetComponent<OyuncuUI>(); } }
	static OyuncuMekanikleriUI Mek { get { return Oyuncu.GetComponent<OyuncuMekanikleriUI>(); } }
	static SkillSecmeEkraniKontrol Skill { get { return GameObject.FindGameObjectWithTag("SkillSecmeButonu").GetComponent<SkillSecmeEkraniKontrol>(); } }
	/// <summary>
	/// This is the state name compared below, such as RUN, JUMP, DEATH, IDLE and the SALDIRI steps.
	/// </summary>
	static string Durum { get { return Oyuncu.GetComponent<Animator>().CurrentState; } }

	/// <summary>Stands the player at a point (as walking there would).</summary>
	static void Git(float x, float z) { Oyuncu.transform.position = new Vector3(x, 0, z); Bekle(0.1f); }

	/// <summary>Stands the player by the wolves of Realm1 and waits until one of them has come to fight him: the player's target.</summary>
	static HasarVer KurtlaraGit()
	{
		Git(-30, 20);
		// Waits up to 200 frames for the current enemy to be set and to come within 4.5 units; if
		// none does, the NotNull below fails the test.
		for (int i = 0; i < 200 && (Mek.suAnkiDusman == null || Vector3.Distance(Mek.suAnkiDusman.transform.position, Oyuncu.transform.position) > 4.5f); i++)
			EngineHost.Frame();
		Assert.NotNull(Mek.suAnkiDusman);
		return Mek.suAnkiDusman.GetComponent<HasarVer>();
	}

	/// <summary>Runs frames (0.02 s each) until the condition holds, at most the given seconds; true if it did.</summary>
	static bool Bekle(Func<bool> kosul, float saniye)
	{
		// Checks the condition before each frame and once more at the end: 1 second gives 50
		// frames and up to 51 checks, and a condition true at the start costs no frame.
		for (int i = 0; i < saniye / 0.02f; i++)
		{
			if (kosul()) return true;
			EngineHost.Frame();
		}
		return kosul();
	}

	/// <summary>Runs frames until a blow lands on the player (at most the given seconds); the health it took that frame.</summary>
	static float SonrakiDarbe(float saniye)
	{
		// Health is sampled before each frame; a drop of more than 1 in that frame counts as a
		// blow and its size is returned, while smaller changes are ignored. A result of 0 means no
		// blow came in time.
		for (int i = 0; i < saniye / 0.02f; i++)
		{
			float can = UI.OyuncuCani;
			EngineHost.Frame();
			if (UI.OyuncuCani < can - 1) return can - UI.OyuncuCani;
		}
		return 0;
	}

	/// <summary>
	/// A text counts as shown only if the component is enabled and its object is active at the
	/// origin.
	/// </summary>
	static bool Gorunur(UnityEngine.UI.Text yazi) { return yazi.enabled && Gorunur(yazi.gameObject); }

	[Fact]
	public void D1_JoystickMovesSprintSpendsStaminaUntilRefusedJumpCostsFifteenAndTravelIsCounted()
	{
		RealmAc("Realm1");
		var hareket = Oyuncu.GetComponent<OyuncuHareket>();
		// Full forward for a second walks about ten units and puts the player in RUN.
		InputManager.SetAxis("Joystick", "Vertical", 1f);
		Bekle(1f);
		Vector3 yuruyus = Oyuncu.transform.position;
		Assert.InRange(yuruyus.z, 9f, 11f);
		Assert.Equal("RUN", Durum);
		Assert.InRange(hareket.seyahatEdilenMesafe, 0.9f, 1.1f);

		// The true keeps the button held until ReleaseButton; sprinting adds 16.5 to 18 units in
		// the next second.
		InputManager.PressButton("spellButtonFlameSprint", true);
		Bekle(1f);
		Assert.InRange(Oyuncu.transform.position.z - yuruyus.z, 16.5f, 18f);
		Assert.InRange(UI.OyuncuStaminasi, 89f, 91f);
		// Stamina is cut to 5 so it runs out quickly, and at zero the sprint stops.
		UI.OyuncuStaminasi = 5f;
		Assert.True(Bekle(() => UI.OyuncuStaminasi == 0, 1f));
		Bekle(0.1f);
		Assert.False(Mek.yetenekHizliKossunMu);
		// out of breath: 3 s without sprint, then the sprint is refused while stamina is still spent
		Assert.True(Bekle(() => Gorunur(Mek.yetersizStaminaText), 3.5f));
		Assert.False(Mek.yetenekHizliKossunMu);
		InputManager.ReleaseButton("spellButtonFlameSprint");
		InputManager.SetAxis("Joystick", "Vertical", 0f);

		// About a second later the warning is gone, yet stamina is still too low, so the first
		// jump is refused with the warning again.
		Bekle(1.2f);
		Assert.False(Gorunur(Mek.yetersizStaminaText));
		Bas("btnZipla");
		Assert.True(Gorunur(Mek.yetersizStaminaText));
		Assert.False(Mek.ilkZiplamaYapilsinMi);
		// Two seconds of rest are enough; a jump then takes between 14.5 and 15 stamina.
		Bekle(2f);
		float stamina = UI.OyuncuStaminasi;
		Bas("btnZipla");
		Assert.InRange(UI.OyuncuStaminasi, stamina - 15f, stamina - 14.5f);
		Bekle(0.1f);
		Assert.Equal("JUMP", Durum);
	}

	[Fact]
	public void D2_SavedStatsLoadAKillPastTheThresholdRaisesTheLevelAndAReloadKeepsIt()
	{
		// These values load with the realm: 290 experience puts the player at level 2, and the
		// level is copied to OyuncuLeveliYedek, the key the menu's skirmish check reads.
		ObscuredPrefs.SetInt("SkorInt", 500);
		ObscuredPrefs.SetInt("OyuncuTecrubesi", 290);
		ObscuredPrefs.SetInt("HealPotMiktari", 3);
		ObscuredPrefs.SetInt("ManaPotMiktari", 2);
		RealmAc("Realm1");
		Assert.Equal(500, UI.SkorInt);
		Assert.Equal(2, UI.OyuncuLeveli);
		Assert.Equal("2", UI.SeviyeText.text);
		Assert.Equal("3", UI.HealPotMiktariText.text);
		Assert.Equal("2", UI.ManaPotMiktariText.text);
		Assert.Equal(2, PlayerPrefs.GetInt("OyuncuLeveliYedek"));

		// a wolf killed with the combo gives its experience: 290 + 20 passes the 300 of level 2
		HasarVer kurt = KurtlaraGit();
		for (int i = 0; i < 8 && !kurt.olduMu; i++) { Bas("btnSaldirTemel"); Bekle(0.56f); }
		Assert.True(kurt.olduMu);
		Assert.Equal(290 + kurt.TecrubeDegeri, UI.TecrubeInt);
		Assert.Equal(3, UI.OyuncuLeveli);
		Assert.Equal("3", UI.SeviyeText.text);
		Assert.Contains("SeviyeAtlama", EngineHost.PlayedSounds);
		Assert.Equal(3, PlayerPrefs.GetInt("OyuncuLeveliYedek"));

		// After the reload, experience, level, gold and potions come back from the saved values.
		EngineHost.LoadScene("Realm1");
		Bekle(0.2f);
		Assert.Equal(290 + kurt.TecrubeDegeri, UI.TecrubeInt);
		Assert.Equal(3, UI.OyuncuLeveli);
		Assert.Equal(500, UI.SkorInt);
		Assert.Equal("3", UI.HealPotMiktariText.text);
	}

	[Fact]
	public void D3_HitsFollowDifficultyAndArmourLowHealthIsRemindedDeathCostsAndRespawnIsAtTheCheckpoint()
	{
		PlayerPrefs.SetInt("OyunZorlugu", 2);
		ObscuredPrefs.SetInt("SkorInt", 1000);
		ObscuredPrefs.SetInt("OyuncuTecrubesi", 150);
		RealmAc("Realm1");
		// Walking here passes the first checkpoint, saved under CheckPointColliderSirasi for the
		// respawn below.
		Git(40, 10);
		Assert.Equal(1, UI.suAnkiCheckPointColliderSirasi);
		Assert.Equal(1, PlayerPrefs.GetInt("CheckPointColliderSirasi"));

		// very hard doubles the wolf's blow, level 2 adds 1.25%; armour takes its points off
		HasarVer kurt = KurtlaraGit();
		var hasarAl = kurt.GetComponent<OyuncuHasarAl>();
		// For example, a base of 10 becomes 10 * 2 * 1.0125 = 20.25, compared to three decimals.
		Assert.Equal(kurt.transform.parent.GetComponent<Spawner>().mobHasari * 2 * 1.0125f, hasarAl.dusmanHasari, 3);
		// Armour takes a percentage off the blow: 20.25 with 20 armour lands as 20.25 * 80 / 100 =
		// 16.2.
		float vurus = hasarAl.dusmanHasari * (100 - Mek.GetirToplamEquipmentZirhi()) / 100;
		Assert.InRange(SonrakiDarbe(5f), vurus - 0.05f, vurus + 0.01f);

		// Health set to 30, then a blow under 25, brings up the low-health text while
		// HatirlatmaCanAzaldi reads 0.
		UI.OyuncuCani = 30;
		Assert.True(Bekle(() => UI.OyuncuCani < 25, 5f));
		Bekle(0.1f);
		Assert.True(Gorunur(UI.CanAzaldiText));
		Assert.Equal(0, PlayerPrefs.GetInt("HatirlatmaCanAzaldi"));

		// death: a tenth of the gold and of the level's experience, saved and shown
		Assert.True(Bekle(() => UI.olduMu, 5f));
		Assert.True(Gorunur(Sahneler.ArayuzRealm.FailedMenuPanel));
		// From 1000 gold and 150 experience, death takes 100 and 5, leaving 900 and 145 saved.
		Assert.Equal(100, UI.kaybedilenAltin);
		Assert.Equal(5, UI.kaybedilenTecrube);
		Assert.Equal(900, ObscuredPrefs.GetInt("SkorInt"));
		Assert.Equal(145, ObscuredPrefs.GetInt("OyuncuTecrubesi"));
		Assert.Equal("100 Gold and 5 XP lost", UI.KaybedilenlerText.text);
		Bekle(1f);
		Assert.Equal("DEATH", Durum);
		Bas("btnSaldirTemel");
		Assert.False(Mek.saldiriYapiliyorMu);

		// Respawn hides the failed panel and puts the player at checkpoint 1 with full health. The
		// respawn loader shows for about a second before the player returns to IDLE.
		Bas("RespawnButonu");
		Assert.False(UI.olduMu);
		Assert.False(Gorunur(Sahneler.ArayuzRealm.FailedMenuPanel));
		Assert.True(Gorunur(Sahneler.ArayuzRealm.RespawnLoaderPanel));
		Assert.Equal(Sahneler.CheckPointKonumlari[1], Oyuncu.transform.position);
		Assert.Equal(UI.OyuncuAzamiCani, UI.OyuncuCani);
		Bekle(1.1f);
		Assert.False(Gorunur(Sahneler.ArayuzRealm.RespawnLoaderPanel));
		Assert.Equal("IDLE", Durum);
	}

	[Fact]
	public void D4_TheComboHitsTheTargetFourTimesAndAHeldBlockTakesNoDamage()
	{
		PlayerPrefs.SetInt("OyunZorlugu", 2);
		RealmAc("Realm1");
		HasarVer kurt = KurtlaraGit();
		// Each swing should take saldiriHasari plus the weapon's damage; four swings are checked
		// with 2.5 of slack.
		float can = kurt.Can;
		float vurus = Mek.saldiriHasari + Mek.GetirSilahHasari();
		var durumlar = new System.Collections.Generic.List<string>();
		for (int i = 0; i < 4; i++)
		{
			Bas("btnSaldirTemel");
			// 28 frames of 0.02 s make 0.56 s per swing. Each state is recorded once, in
			// first-seen order, so the combo must run SALDIRI_1 to 4 in turn.
			for (int k = 0; k < 28; k++) { EngineHost.Frame(); if (!durumlar.Contains(Durum)) durumlar.Add(Durum); }
		}
		Assert.Equal(new[] { "SALDIRI_1", "SALDIRI_2", "SALDIRI_3", "SALDIRI_4" }, durumlar.Where(d => d.StartsWith("SALDIRI")));
		Assert.InRange(kurt.Can, can - 4 * vurus, can - 4 * vurus + 2.5f);

		// block: not while a swing is on; raised for 0.3 s, then no blow gets through until it is let go
		Bas("btnKalkanTut");
		Assert.False(Mek.bloklasinMi);
		Bekle(0.2f);
		// Held down, the block reaches its idle state and shows the shield's first child, and
		// health must not drop for three seconds.
		InputManager.PressButton("btnKalkanTut", true);
		Bekle(0.4f);
		Assert.True(Mek.blokIdleDami);
		Assert.True(Oyuncu.transform.Find("Kalkan").GetChild(0).gameObject.activeSelf);
		float blokta = UI.OyuncuCani;
		Bekle(3f);
		Assert.True(UI.OyuncuCani >= blokta);
		InputManager.ReleaseButton("btnKalkanTut");
		Bekle(0.1f);
		Assert.False(Mek.bloklasinMi);
		// Once the button is released, the next blow gets through.
		Assert.True(SonrakiDarbe(4f) > 0);
	}

	[Fact]
	public void D5_HealAndThunderTakeTheirLevelsManaCooldownsShowAndRefusalsAreTold()
	{
		RealmAc("Realm1");
		UI.OyuncuCani = 50;
		Bas("spellButtonHealing");
		Bekle(1f);
		// Levels start at 1, hence the -1 into the power and cost arrays.
		float guc = Skill.healSkillPowerlari[Skill.HealingLeveli - 1], bedel = Skill.healManaCostlari[Skill.HealingLeveli - 1];
		Assert.InRange(UI.OyuncuCani, 50 + guc, 50 + guc + 1.1f);
		Assert.InRange(UI.OyuncuManasi, 100 - bedel, 100 - bedel + 1.1f);
		Assert.NotNull(Oyuncu.transform.Find("HealEfekti(Clone)"));
		Assert.True(Gorunur(Mek.cdler[0]));
		// The first cooldown slot shows "4 " with its curtain, and a second press while it runs
		// shows the not-ready text.
		Assert.Equal("4 ", Mek.cdler[0].text);
		Assert.True(Mek.cdPerdeleri[0].enabled);
		Bas("spellButtonHealing");
		Assert.True(Gorunur(Mek.SkillHazirDegilText));

		// thunder storm: its mana when the storm forms, its first strike on the enemies within reach
		HasarVer kurt = KurtlaraGit();
		float can = kurt.Can, mana = UI.OyuncuManasi;
		Bas("spellButtonThunderStorm");
		Bekle(1f);
		// Mana is taken when the storm forms, and the first strike takes the first strike-power
		// entry from the wolf.
		Assert.InRange(UI.OyuncuManasi, mana - Skill.thunderStormManaCostlari[0], mana - Skill.thunderStormManaCostlari[0] + 1.1f);
		Assert.InRange(kurt.Can, can - Skill.thunderStormSkillPowerlari_1[0], can - Skill.thunderStormSkillPowerlari_1[0] + 1.1f);
		Bas("spellButtonThunderStorm");
		Assert.True(Gorunur(Mek.SkillZatenAktifText));

		UI.OyuncuManasi = 5;
		Bas("spellButtonFirePhoenix");
		Assert.True(Gorunur(Mek.YetersizManaText));
		Assert.False(Mek.ozelSaldiri_6_YapilsinMi);
	}

	[Fact]
	public void D5_MeteorHitsTheEnemiesAroundWhereItLands()
	{
		RealmAc("Realm1");
		HasarVer kurt = KurtlaraGit();
		float can = kurt.Can;
		Bas("spellButtonMeteor");
		// Waits up to two seconds for the meteor to explode, then one frame more for its damage.
		Assert.True(Bekle(() => Mek.meteorPatladiMi, 2f));
		Bekle(0.1f);
		Assert.InRange(kurt.Can, can - Skill.meteorSkillPowerlari[0] - 0.1f, can - Skill.meteorSkillPowerlari[0] + 1.5f);
		Assert.True(Mek.meteorCdDemi);
	}

	[Fact]
	public void D5_IceArrowFreezesFirePhoenixBurnsAndBuffsAddToTheSwordAndTheShield()
	{
		PlayerPrefs.SetInt("OyunZorlugu", 2);
		RealmAc("Realm1");
		HasarVer kurt = KurtlaraGit();
		var skillHasar = kurt.GetComponent<SkillHasarVer>();
		float can = kurt.Can;
		Bas("spellButtonIceArrow");
		// The ice arrow freezes the wolf and takes the first ice-arrow power entry from its
		// health.
		Assert.True(Bekle(() => skillHasar.buzIcindeHapsolduMu, 2f));
		Assert.InRange(kurt.Can, can - Skill.iceArrowSkillPowerlari[0] - 0.1f, can - Skill.iceArrowSkillPowerlari[0] + 1.5f);

		can = kurt.Can;
		Bas("spellButtonFirePhoenix");
		Assert.True(Bekle(() => skillHasar.ozelSaldiri_6_HasarAldiMi, 2f));
		Assert.InRange(kurt.Can, can - Skill.firePhoenixSkillPowerlari[0] - 0.1f, can - Skill.firePhoenixSkillPowerlari[0] + 1.5f);

		// fire sword: the next swing carries its power; magic shield: the blows lose its points
		Assert.True(Bekle(() => Durum != "CAST", 2f));
		float mana = UI.OyuncuManasi;
		Bas("spellButtonFireSword");
		Assert.True(Mek.silahEnchantiAktifMi);
		Assert.InRange(UI.OyuncuManasi, mana - Skill.fireSwordManaCostlari[0] - 0.1f, mana - Skill.fireSwordManaCostlari[0] + 0.1f);
		can = kurt.Can;
		Bas("btnSaldirTemel");
		Bekle(0.5f);
		// The swing carries its normal damage plus the enchant's power, with up to 0.6 less
		// allowed.
		Assert.InRange(can - kurt.Can, Mek.saldiriHasari + Mek.GetirSilahHasari() + Skill.fireSwordSkillPowerlari[0] - 0.6f, Mek.saldiriHasari + Mek.GetirSilahHasari() + Skill.fireSwordSkillPowerlari[0]);
		Bekle(0.5f);

		Bas("spellButtonMagicShield");
		Assert.True(Mek.zirhKuresiAktifMi);
		Bas("spellButtonMagicShield");
		Assert.True(Gorunur(Mek.SkillZatenAktifText));
		// The shield's points add to the armour percentage: a blow of 20 with 10 armour and 15
		// shield lands as 20 * 75 / 100 = 15.
		float vurus = kurt.GetComponent<OyuncuHasarAl>().dusmanHasari * (100 - Mek.GetirToplamEquipmentZirhi() - Skill.magicShieldSkillPowerlari[0]) / 100;
		Assert.InRange(SonrakiDarbe(5f), vurus - 0.05f, vurus + 0.01f);
	}

	[Fact]
	public void D5_TheSavedElementsOfTheSprintSwordSwingAndSphereAreKept()
	{
		foreach (string ayar in new[] { "secilenKosuEnchanti", "secilenSilahEnchanti", "secilenSilahSavurmaEnchanti", "secilenZirhKuresi" })
			PlayerPrefs.SetInt(ayar, (int)OyunSabitleri.ElementEnchantlari.Buz);
		RealmAc("Realm1");
		Assert.Equal(OyunSabitleri.ElementEnchantlari.Buz, UnityEngine.Object.FindObjectOfType<KosuBuyuEfektiKontrol>().secilenEnchant);
		Assert.Equal(OyunSabitleri.ElementEnchantlari.Buz, UnityEngine.Object.FindObjectOfType<SilahBuyuEfektiKontrol>().secilenEnchant);
		Assert.Equal(OyunSabitleri.ElementEnchantlari.Buz, UnityEngine.Object.FindObjectOfType<SilahSavurmaEfektiKontrol>().secilenEnchant);
		var kure = UnityEngine.Object.FindObjectOfType<ZirhKuresiKontrol>();
		Assert.Equal(OyunSabitleri.ElementEnchantlari.Buz, kure.secilenZirhKuresi);
		// The sphere's material must be the same object as entry 1 of its list.
		Assert.Same(kure.listZirhKuresiTuru[1], kure.renderer.material);
	}

	[Fact]
	public void D5_KeyZCastsOnlyTheThunderStormAndKeyBTheHolyPower()
	{
		RealmAc("Realm1");
		Input.PressKey(KeyCode.Z);
		EngineHost.Frame();
		// Z starts only special attack 2; the wings turn on only with B.
		Assert.True(Mek.ozelSaldiri_2_YapiliyorMu);
		Assert.False(Mek.buyuluKanatAktifMi);
		Input.PressKey(KeyCode.B);
		EngineHost.Frame();
		Assert.True(Mek.buyuluKanatAktifMi);
	}

	[Fact]
	public void D6_TheArrowFliesAtTheTargetAndTakesItsDamage()
	{
		RealmAc("Realm1");
		HasarVer kurt = KurtlaraGit();
		float can = kurt.Can;
		Bas("btnAtOk");
		Assert.True(Mek.okAtiliyorMu);
		Assert.True(Bekle(() => kurt.GetComponentInChildren<Ok>() != null, 2f));
		Ok ok = kurt.GetComponentInChildren<Ok>();
		// The arrow ends up as a child of the wolf with no Rigidbody, having taken okHasari.
		Assert.True(ok.okHasarVerdiMi);
		Assert.Null(ok.GetComponent<Rigidbody>());
		Assert.InRange(kurt.Can, can - Mek.okHasari - 0.1f, can - Mek.okHasari + 1.5f);
	}

	[Fact]
	public void D7_VoiceLinesAndWeaponSoundsFollowJumpSwingSpellAndBlows()
	{
		RealmAc("Realm1");
		Bas("btnZipla");
		Bekle(0.1f);
		// Each action plays its voice: KonusmaZiplama for the jump, KonusmaSaldiri and Kilic clips
		// for the swing, and KonusmaHeal and Heal for healing.
		Assert.Contains("KonusmaZiplama", EngineHost.PlayedSounds);
		Bekle(1.5f);
		Bas("btnSaldirTemel");
		Bekle(0.5f);
		Assert.Contains(EngineHost.PlayedSounds, s => s.StartsWith("KonusmaSaldiri"));
		Assert.Contains(EngineHost.PlayedSounds, s => s.StartsWith("Kilic"));
		Bekle(1f);
		Bas("spellButtonHealing");
		Bekle(1f);
		Assert.Contains("KonusmaHeal", EngineHost.PlayedSounds);
		Assert.Contains("Heal", EngineHost.PlayedSounds);
		KurtlaraGit();
		Assert.True(Bekle(() => EngineHost.PlayedSounds.Any(s => s.StartsWith("KonusmaDayak")), 5f));

		// another line taking the voice during the blow gives it back to a hurt clip
		Konusma konusma = UnityEngine.Object.FindObjectOfType<Konusma>();
		// Forcing the jump clip in and clearing the log lets the next frame show the voice
		// switched back to a playing hurt clip, without logging the jump line.
		konusma.audio.clip = konusma.ziplamaSesi;
		EngineHost.PlayedSounds.Clear();
		EngineHost.Frame();
		Assert.Contains(konusma.audio.clip, konusma.DayakYemeSesleri);
		Assert.True(konusma.audio.isPlaying);
		Assert.DoesNotContain("KonusmaZiplama", EngineHost.PlayedSounds);
	}
}
