/*
 * Exercises wolves, companions, villagers, the skirmish tower and a bandit by loading a realm,
 * steering the player with simulated joystick input, stepping the engine and then checking scene
 * objects, HUD values and saved prefs. The static lookups find the player, its UI, the spawner and
 * every object tagged "Kurt" again on each read, so every read reflects the scene at that moment.
 * Git walks the player toward a fixed or moving point one engine step at a time. Oldur only drops
 * health below zero, so the game's own death path runs on later frames. Each test loads its realm
 * first, because every lookup depends on the loaded scene.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using TouchControlsKit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Enemies and NPCs (jobs E1-E5): spawning, AI, death and rewards, villagers, the skirmish tower.</summary>
public class DusmanTests : OyunTesti
{
	static GameObject Oyuncu { get { return Sahneler.Oyuncu; } }
	static OyuncuUI Ui { get { return Oyuncu.GetComponent<OyuncuUI>(); } }
	static Spawner KurtSpawner { get { return Object.FindObjectOfType<Spawner>(); } }
	/// <summary>
	/// Re-queried on every access, so the length falls as soon as dead wolves are destroyed and
	/// rises again when a slot refills.
	/// </summary>
	static HasarVer[] Kurtlar { get { return GameObject.FindGameObjectsWithTag("Kurt").Select(k => k.GetComponent<HasarVer>()).ToArray(); } }

	/// <summary>Holds the joystick toward a point until the player is within the given distance of it (or the time runs out).</summary>
	static void Git(Vector3 hedef, float kalan = 1f, float azamiSure = 10f) { Git(() => hedef, kalan, azamiSure); }
	/// <summary>
	/// The target function is called again on every step, so a moving target such as a walking
	/// villager is followed. The budget is counted in engine steps, so azamiSure 0.2 at a step of
	/// 0.02 allows at most 10 frames.
	/// </summary>
	static void Git(System.Func<Vector3> hedef, float kalan, float azamiSure = 10f)
	{
		for (float t = 0; t < azamiSure; t += EngineHost.Step)
		{
			Vector3 fark = hedef() - Oyuncu.transform.position;
			// Height is dropped so that only the ground-plane distance is compared with kalan, and
			// the joystick gets a flat direction.
			fark.y = 0;
			if (fark.magnitude <= kalan) break;
			InputManager.SetAxis("Joystick", "Horizontal", fark.normalized.x);
			InputManager.SetAxis("Joystick", "Vertical", fark.normalized.z);
			EngineHost.Frame();
		}
		// The axes are zeroed on arrival and on timeout alike; otherwise the player would keep
		// walking through the caller's later waits.
		InputManager.SetAxis("Joystick", "Horizontal", 0);
		InputManager.SetAxis("Joystick", "Vertical", 0);
		Bekle(0.3f);
	}

	/// <summary>A killing blow (the health a hit leaves below zero; regeneration adds a frame's worth first).</summary>
	static void Oldur(HasarVer dusman) { dusman.Can = -1; }

	[Fact]
	public void E1_ApproachSpawnsTheSlotsLeavingDespawnsADeadSlotRespawnsAfterItsInterval()
	{
		RealmAc("Realm1");
		Assert.Empty(Kurtlar);
		// With no enemy engaged the enemy health bar sits at 600; E2 expects 500 once a wolf is
		// being fought.
		Assert.Equal(600, GameObject.Find("CurrentEnemyHealthUI").transform.localPosition.y);

		// This point is near enough to the spawner for its three slots to fill.
		Git(new Vector3(-4, 0, 4));
		Spawner spawner = KurtSpawner;
		Assert.Equal(3, Kurtlar.Length);
		foreach (HasarVer kurt in Kurtlar)
		{
			Assert.Equal(spawner.transform, kurt.transform.parent);
			Assert.Equal(spawner.mobCani, kurt.azamiCan);
			Assert.Equal(spawner.mobAltinDegeri, kurt.Skor);
			Assert.Equal(spawner.mobTecrubeDegeri, kurt.TecrubeDegeri);
			Assert.Equal(spawner.mobHasari, kurt.GetComponent<OyuncuHasarAl>().dusmanHasari);
		}
		// The wolf of slot 1 stands within 2 units of its slot's position.
		Assert.InRange(Vector3.Distance(spawner.SpawnerKonumu[1].transform.position, spawner.moblar[1].transform.position), 0f, 2f);

		// one dies: its slot waits out the interval, then gets a new wolf
		HasarVer olen = spawner.moblar[1].GetComponent<HasarVer>();
		Oldur(olen);
		// After 5.5 s the dead wolf has been destroyed, which makes the Unity object compare as
		// false, and slot 1 is blocked while it waits out its interval.
		Bekle(5.5f);
		Assert.False(olen);
		Assert.False(spawner.olusturulabilirMi[1]);
		Assert.Equal(2, Kurtlar.Length);
		// After one more olusmaAraligi the slot is free again and the wolf count is back to 3.
		Bekle(spawner.olusmaAraligi);
		Assert.True(spawner.olusturulabilirMi[1]);
		Assert.Equal(3, Kurtlar.Length);

		// leaving the range despawns them all, the slots stay
		Git(new Vector3(10, 0, -10));
		Assert.Empty(Kurtlar);
		// Every slot object is still alive after the despawn.
		Assert.All(spawner.SpawnerKonumu, s => Assert.True(s));
	}

	[Fact]
	public void E2_IdleWolvesPatrolInRangeTheyChaseAndBiteThePlayerAndACompanionLedTooFarTheyGoHome()
	{
		RealmAc("Realm1");
		var arlie = GameObject.Find("Arlie").GetComponent<Yoldas>();
		// Arlie is marked as following and put into companion slot 0, so the wolves can pick her
		// as a target.
		arlie.oyuncuylaBirlikteMi = true;
		Oyuncu.GetComponent<OyuncuMekanikleriUI>().yoldaslar[0] = arlie.gameObject;
		Git(new Vector3(-4, 0, 4));
		Spawner spawner = KurtSpawner;
		HasarVer kurt = spawner.moblar[0].GetComponent<HasarVer>();
		Vector3 ilkNokta = spawner.SpawnerKonumu[0].GetComponent<DolanmaBilgileri>().dolanmaNoktalari[0];
		float uzaklik = Vector3.Distance(kurt.transform.position, ilkNokta);
		Bekle(0.5f);
		// After 0.5 s an idle wolf must be more than 1 unit closer to its first patrol point, so
		// it is patrolling, not attacking.
		Assert.True(Vector3.Distance(kurt.transform.position, ilkNokta) < uzaklik - 1f);
		Assert.False(kurt.GetComponent<Saldir>().saldirsinMi);

		// within range: they come, bite the player and the companion with the player
		Git(new Vector3(-18, 0, 18));
		Bekle(4);
		Assert.Contains(Kurtlar, k => k.GetComponent<Saldir>().saldirilanKisi == Oyuncu);
		Assert.Contains(Kurtlar, k => k.GetComponent<Saldir>().saldirilanKisi == arlie.gameObject);
		Assert.True(Ui.OyuncuCani < Ui.OyuncuAzamiCani);
		Assert.True(arlie.yoldasCani < arlie.yoldasAzamiCani);
		// the HUD's bar of the current enemy comes down into view and shows its health
		var hedef = Oyuncu.GetComponent<OyuncuMekanikleriUI>().suAnkiDusman.GetComponent<HasarVer>();
		var canBari = GameObject.Find("CurrentEnemyHealthUI");
		// The bar has come down from 600 to 500.
		Assert.Equal(500, canBari.transform.localPosition.y);
		// The slider must be within 0.1 of the current enemy's health on either side.
		Assert.InRange(canBari.GetComponent<Slider>().value, hedef.Can - 0.1f, hedef.Can + 0.1f);

		// led away, they turn back to their slots
		bool donduMu = false;
		// The player steps 2 units along (+x, -z), each step capped at 0.2 s. The overload with a
		// Vector3 fixes the target when it is called. There are at most 40 tries, about 8 s, until
		// some wolf starts heading home.
		for (int i = 0; i < 40 && !donduMu; i++)
		{
			Git(Oyuncu.transform.position + new Vector3(2, 0, -2), 0.5f, 0.2f);
			donduMu = Kurtlar.Any(k => k.GetComponent<Saldir>().geriDonsunMu);
		}
		Assert.True(donduMu);
		Saldir donen = Kurtlar.First(k => k.GetComponent<Saldir>().geriDonsunMu).GetComponent<Saldir>();
		// The returning wolf gets up to 150 frames to finish its way back.
		for (int i = 0; i < 150 && donen.geriDonsunMu; i++) EngineHost.Frame();
		Assert.False(donen.geriDonsunMu);
		// dizidekiSirasi picks the wolf's own slot, and it must end within 10 units of it.
		Assert.InRange(Vector3.Distance(donen.transform.position, spawner.SpawnerKonumu[donen.GetComponent<HasarVer>().dizidekiSirasi].transform.position), 0f, 10f);
	}

	[Fact]
	public void E3_AKillDropsGoldThePlayerPicksUpXpAndItsPopupTheDefeatCountTheQuestProgressAndLoot()
	{
		RealmAc("Realm1");
		// Quest 275 is put in progress so that the kill counts toward it; its progress below reads
		// "2|1|", that is 1 of 2.
		EntityGorev.GuncelleGorevDurum(275, '3');
		// near enough for the first wolf only; it comes and is cut down
		Git(new Vector3(-10, 0, 10));
		Bekle(2);
		HasarVer olen = null;
		// The basic attack is pressed every 0.5 s for at most 40 tries, about 20 s, until some
		// wolf has olduMu set.
		for (int i = 0; i < 40 && olen == null; i++)
		{
			Bas("btnSaldirTemel");
			Bekle(0.5f);
			olen = Kurtlar.FirstOrDefault(k => k.olduMu);
		}
		Assert.NotNull(olen);
		Bekle(0.1f);

		// Both the XP total and the saved pref must equal one wolf's value, so the player starts
		// this test with 0 XP.
		Assert.Equal(olen.TecrubeDegeri, Ui.TecrubeInt);
		Assert.Equal(olen.TecrubeDegeri, ObscuredPrefs.GetInt("OyuncuTecrubesi"));
		Assert.Contains(Oyun.GorunenYazilar(), t => t.GetComponent<YaziyiAsagiyaKaydirTecrube>() != null && t.text == olen.TecrubeDegeri + " XP earned");
		Assert.Equal(1, Ui.AchievementsManager.yenilenDusmanMiktarlari[16]);
		Assert.StartsWith("2|1|", EntityGorev.OkuGorevGorevIDIle(275).GorevParametresi2);
		Assert.Equal("Wolf Enemy defeated: 1/2", Oyuncu.GetComponent<OyuncuGorevKontrol>().DusmanKesildiText.text);
		Loot loot = Object.FindObjectOfType<Loot>();
		Assert.Equal(olen.transform.position, loot.transform.position);
		// Only the first dusenItemSayisi entries of the drop array are filled, and item 0 must be
		// among them.
		Assert.Contains(0, loot.DusenItemler.Take(loot.dusenItemSayisi));

		// the gold: walking onto it pays Skor +-10 and shows its popup
		var altin = Object.FindObjectOfType<ToplanabilirAltin>();
		Assert.Equal(olen.Skor, altin.altinDegeri);
		int onceki = Ui.SkorInt;
		// A 0.2-unit stopping distance makes sure the player actually steps onto the gold.
		Git(altin.transform.position, 0.2f);
		Assert.False(altin);
		// The gold paid may differ from Skor by up to 10 either way; with Skor 30, any gain from
		// 20 to 40 passes.
		Assert.InRange(Ui.SkorInt - onceki, olen.Skor - 10, olen.Skor + 10);
		Assert.Equal(Ui.SkorInt, ObscuredPrefs.GetInt("SkorInt"));
		Assert.Contains(Oyun.GorunenYazilar(), t => t.GetComponent<YaziyiAsagiKaydir>() != null && t.text == (Ui.SkorInt - onceki) + " Gold earned");
	}

	[Fact]
	public void E4_VillagersWanderTheirWaypointsGreetThePlayerInRangeAndShowTheirNamesNearby()
	{
		RealmAc("Realm1");
		NpcDolan koylu = GameObject.FindGameObjectsWithTag("BasibosNpc").Select(n => n.GetComponent<NpcDolan>()).First(n => n.npcIndexi == 0);
		Vector3 ilkNokta = Object.FindObjectOfType<NpcSpawner>().NpcSlotlari[0].GetComponent<DolanmaBilgileri>().dolanmaNoktalari[0];
		Vector3 cikis = koylu.transform.position;
		// One second is enough for the villager to reach its first waypoint, within its minimum
		// distance, and move on. Its index therefore reads 1, and it has moved more than 1 unit
		// from where it stood. Child 1, the name, is hidden while the player is far away.
		Bekle(1);
		Assert.InRange(Vector3.Distance(koylu.transform.position, ilkNokta), 0f, koylu.dolanmaNoktasinaMinimumUzaklik);
		Assert.Equal(1, koylu.dolanmaNoktasiSirasi);
		Assert.True(Vector3.Distance(koylu.transform.position, cikis) > 1f);
		Assert.False(koylu.transform.GetChild(1).gameObject.activeSelf);

		// The lambda follows the villager's current position until the player is within 4 units of
		// it.
		Git(() => koylu.transform.position, 4f);
		Assert.True(koylu.selamVersinMi);
		Assert.True(koylu.transform.GetChild(0).gameObject.activeSelf);
		// The greeting is one of two lines, so either one is accepted.
		Assert.Contains(Oyun.GorunenYazilar(), t => t.name == "NPCKonusmaText" && (t.text == "Good day, warden!" || t.text == "Mind the wolves out west."));
		Assert.Contains(Oyun.GorunenYazilar(), t => t.name == "IsimText" && t.text == "Villager Aren");
		Assert.Contains(EngineHost.PlayedSounds, s => s.StartsWith("NpcSelam"));

		// the greeting ends after the salute and its pause; away from the player the name goes too
		Bekle(4.5f);
		Assert.True(koylu.selamVerdiVeKonustuMu);
		Assert.False(koylu.transform.GetChild(0).gameObject.activeSelf);
		Git(Oyuncu.transform.position + new Vector3(0, 0, -10), 1f);
		Assert.False(koylu.transform.GetChild(1).gameObject.activeSelf);
	}

	[Fact]
	public void E5_TheSkirmishTowerSpawnsAWaveIntoItsSlotsAndTheNextAfterTheWaveDies()
	{
		RealmAc("RealmSkirmish");
		var kule = Object.FindObjectOfType<BuyuluKuleSpawner>();
		HasarVer[] dalga = kule.GetComponentsInChildren<HasarVer>();
		Assert.Equal(1, kule.bolum);
		Assert.Equal(5, dalga.Length);
		for (int i = 0; i < 5; i++)
		{
			Assert.True(dalga[i].skirmishModdaMi);
			Assert.Equal(i, dalga[i].GetComponent<dolan>().mobIndexi);
		}

		// With four of the five mobs dead and more than the between-wave wait passed, the tower is
		// still on wave 1, so the next wave waits for the whole wave to die.
		foreach (HasarVer mob in dalga.Take(4)) Oldur(mob);
		Bekle(kule.bolumArasiBekleme + 0.5f);
		Assert.Equal(1, kule.bolum);
		Oldur(dalga[4]);
		Bekle(0.1f);
		// Each of the five kills leaves one gold pickup.
		Assert.Equal(5, Object.FindObjectsOfType<ToplanabilirAltin>().Length);
		Assert.Equal(1, kule.bolum);
		Bekle(kule.bolumArasiBekleme);
		Assert.Equal(2, kule.bolum);
		// Dead mobs of the first wave may still sit under the tower, so only living mobs are
		// counted as the new wave.
		HasarVer[] yeniDalga = kule.GetComponentsInChildren<HasarVer>().Where(m => !m.olduMu).ToArray();
		Assert.Equal(5, yeniDalga.Length);
		for (int i = 0; i < 5; i++)
			Assert.InRange(Vector3.Distance(kule.transform.GetChild(5 + i).position, yeniDalga[i].transform.position), 0f, 1f);
	}

	[Fact]
	public void AWolfKilledFromAfarByArrowsDiesCleanlyAndHidesItsBar()
	{
		RealmAc("Realm1");
		Git(new Vector3(-4, 0, 4));
		HasarVer kurt = KurtSpawner.moblar[0].GetComponent<HasarVer>();
		// The wolf is not attacking anyone yet, so the arrow kills it from outside a fight.
		Assert.Null(kurt.GetComponent<Saldir>().saldirilanKisi);
		kurt.Can = 5;
		Bas("btnAtOk");
		Bekle(3);
		Assert.True(kurt.olduMu);
		Assert.Equal(Vector3.zero, kurt.DusmanCanvas.transform.localScale);
		// Once the kill is done, the player's attacker count is back to 0.
		Assert.Equal(0, Oyuncu.GetComponent<OyuncuMekanikleriUI>().saldiranDusmanlar);
	}

	[Fact]
	public void FinishingADefeatQuestThatEndsItsStepCountsTheKillForItAlone()
	{
		RealmAc("Realm1");
		// a one-step side quest of the forest wolves, accepted next to two goto side quests
		GorevEkle(306, 7, "defeat", "1|20|10", "Kurt", "1|0|-30|0|30|0|0", "3", "Eldrin", "Lone Wolf");
		// Two goto side quests are put in progress next to the defeat quest. Their
		// GorevParametresi2 must still read "5" afterwards, so the kill counts only for quest 306.
		EntityGorev.GuncelleGorevDurum(301, '3');
		EntityGorev.GuncelleGorevDurum(302, '3');
		Git(new Vector3(-4, 0, 4));

		Oldur(KurtSpawner.moblar[0].GetComponent<HasarVer>());
		Bekle(0.1f);
		Assert.Equal("4", EntityGorev.OkuGorevGorevIDIle(306).GorevDurum);
		// The kill moves the second field of 306's progress from 0 to 1, and that finishes its
		// single step.
		Assert.Equal("1|1|-30|0|30|0|0", EntityGorev.OkuGorevGorevIDIle(306).GorevParametresi2);
		foreach (int id in new[] { 301, 302 })
		{
			Assert.Equal("3", EntityGorev.OkuGorevGorevIDIle(id).GorevDurum);
			Assert.Equal("5", EntityGorev.OkuGorevGorevIDIle(id).GorevParametresi2);
		}
	}

	[Fact]
	public void AWolfWhoseCompanionTargetDiesTurnsToTheOtherCompanion()
	{
		RealmAc("Realm1");
		var mekanik = Oyuncu.GetComponent<OyuncuMekanikleriUI>();
		var ilk = GameObject.Find("Arlie").GetComponent<Yoldas>();
		// The clone gets id 2, so the loop below puts it into companion slot yoldasID - 1 = 1.
		var ikinci = ((GameObject)Object.Instantiate(ilk.gameObject)).GetComponent<Yoldas>();
		ikinci.yoldasID = 2;
		Bekle(0.1f);
		foreach (Yoldas y in new[] { ilk, ikinci })
		{
			y.oyuncuylaBirlikteMi = true;
			mekanik.yoldaslar[y.yoldasID - 1] = y.gameObject;
		}
		Git(new Vector3(-18, 0, 18));
		Bekle(2);
		// A wolf that is biting the second companion is picked, so its switch of target can be
		// watched.
		Saldir kurt = Kurtlar.Select(k => k.GetComponent<Saldir>()).First(k => k.saldirilanKisi == ikinci.gameObject);

		int saldiranlar = ilk.saldiranDusmanlar;
		ikinci.yoldasCani = 0;
		Bekle(0.1f);
		Assert.True(ikinci.oldumu);
		Assert.Same(ilk.gameObject, kurt.saldirilanKisi);
		// After the switch the first companion counts exactly one more attacker.
		Assert.Equal(saldiranlar + 1, ilk.saldiranDusmanlar);
		// leaving the wolves lowers each count as far as it was raised
		Oyuncu.transform.position = new Vector3(-30, 0, -8);
		Bekle(0.3f);
		Assert.False(kurt.saldirsinMi);
		Assert.Equal((0, 0), (mekanik.saldiranDusmanlar, ilk.saldiranDusmanlar));
	}

	[Fact]
	public void ABanditAtPoint14CanGoOnToEachOfItsFourNeighbours()
	{
		RealmAc("Realm2");
		Git(new Vector3(8, 0, 20));
		dolan2 haydut = GameObject.FindGameObjectsWithTag("Haydut").First().GetComponent<dolan2>();
		GameObject nokta14 = GameObject.Find("BosAraNoktaYardimcisi_14");
		var secilenler = new System.Collections.Generic.HashSet<string>();
		// For 40 frames the bandit is put back at point 14, neither moving nor idle, and every
		// point it then picks is recorded.
		for (int i = 0; i < 40; i++)
		{
			haydut.oAnkiAranokta = nokta14;
			haydut.hareketEdiyorMu = false;
			haydut.idleMi = false;
			EngineHost.Frame();
			secilenler.Add(haydut.oAnkiAranokta.name);
		}
		// String ordering puts "_9" after "_17", because '9' sorts after '1'.
		Assert.Equal(new[] { "BosAraNoktaYardimcisi_13", "BosAraNoktaYardimcisi_15", "BosAraNoktaYardimcisi_17", "BosAraNoktaYardimcisi_9" }, secilenler.OrderBy(n => n));
	}
}
