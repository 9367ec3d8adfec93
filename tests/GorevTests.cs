/*
 * Drives quests through giver dialogs, arrival points, pickups and kills in Realm1 and checks the
 * results. The checks cover quest rows read back through EntityGorev, HUD texts, the tracked quest
 * id and the beacon. In these tests an accepted quest reads "3", a finished one "4", and a chain
 * step that can be taken but hasn't been reads "1". Git moves the player instantly and then waits,
 * and Konus runs the whole dialog with one giver. Some tests prepare quests with
 * GuncelleGorevDurum or GorevEkle before or after loading the realm.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Quests in play (jobs F1-F4): givers, progress and completion, the main story, the arrow and the way back.</summary>
public class GorevTests : OyunTesti
{
	static OyuncuGorevKontrol Gk { get { return Sahneler.Oyuncu.GetComponent<OyuncuGorevKontrol>(); } }
	static OyuncuUI Ui { get { return Sahneler.Oyuncu.GetComponent<OyuncuUI>(); } }
	/// <summary>
	/// The tracked quest id is read from the journal button's component.
	/// </summary>
	static int Izlenen { get { return Gk.GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID; } }
	static string Durum(int id) { return EntityGorev.OkuGorevGorevIDIle(id).GorevDurum; }
	/// <summary>
	/// Reads the text of the giver's first child, which shows "!" in the checks below.
	/// </summary>
	static string Isaret(string veren) { return GameObject.Find(veren).transform.GetChild(0).GetComponent<TextMesh>().text; }

	/// <summary>Stands the player at a point (as walking there would).</summary>
	static void Git(float x, float z) { Sahneler.Oyuncu.transform.position = new Vector3(x, 0, z); Bekle(0.1f); }

	/// <summary>At a giver: opens its list, picks the quest, accepts (or hands in) and goes back to the game.</summary>
	static void Konus(string gorev)
	{
		Bas("btnNPCEtkilesim");
		// The entry must be found; otherwise Konus would press the accept button with nothing
		// chosen.
		Assert.True(Oyun.Tikla(gorev));
		Bas("GorevAcceptButon");
		Bas("GorevBacktoMainMenuButton");
	}

	[Fact]
	public void F1_GiverListAcceptAtMostFiveAndClose()
	{
		RealmAc("Realm1");
		InterfaceRealm arayuz = Sahneler.ArayuzRealm;
		Assert.Equal("!", Isaret("Eldrin"));
		Assert.Equal(new Vector2(70, 50), Gk.NPCEtkilesimButonu.rectTransform.sizeDelta);
		// Mira, 10 to 20 units from the player, leaves Eldrin's list open
		Transform mira = GameObject.Find("Mira").transform;
		// Mira is moved 10 to 20 units from the player, and Eldrin's list stays open regardless.
		mira.position = new Vector3(8, 0, 15);
		Bas("btnNPCEtkilesim");
		Bekle(0.1f);
		Assert.True(Gorunur(arayuz.GorevPanel));
		Assert.Equal(new[] { "The Old Well", "The Mill", "The Bridge", "The Shrine" },
			arayuz.GorevPanel.transform.GetChild(0).Cast<Transform>().Select(b => b.GetChild(1).GetComponent<Text>().text));
		Assert.True(Oyun.Tikla("The Old Well"));
		Assert.True(Gorunur(arayuz.GorevVerenAciklamaMiniPanel));
		Assert.Equal("Something stirs at the old well. Go and look.", arayuz.GorevVerenAciklamaMiniPanel.GetComponentInChildren<Text>().text);
		Bas("GorevAcceptButon");
		Bekle(0.1f);
		Assert.Equal("3", Durum(271));
		Assert.Equal(271, Izlenen);
		Assert.True(Gk.gorevAlindiYazisiText.enabled);
		Assert.Equal("Quest taken\nThe Old Well", Gk.gorevAlindiYazisiText.text);
		// pressed again with no quest chosen again, it takes nothing
		Bekle(3.1f);
		Bas("GorevAcceptButon");
		Bekle(0.1f);
		Assert.False(Gk.gorevAlindiYazisiText.enabled);
		Bas("GorevCloseButon");
		// The accepted quest leaves the giver's list, so it shows three entries.
		Assert.Equal(3, arayuz.GorevPanel.transform.GetChild(0).childCount);
		Assert.True(Gorunur(arayuz.GorevPanel));
		Assert.False(Gorunur(arayuz.GorevVerenAciklamaMiniPanel));
		Bas("GorevBacktoMainMenuButton");
		Assert.True(Gorunur(arayuz.GamePanel));
		Assert.False(Gorunur(arayuz.GorevPanel));
		Assert.Null(Gk.suAnSeciliGorevVeren);
		// Mira is moved back next to (38, 8), where the later Git places the player.
		mira.position = new Vector3(40, 0, 10);

		// four in progress with this one: Mira gives the fifth, and the sixth only shows the journal warning
		foreach (int id in new[] { 301, 302, 303 }) EntityGorev.GuncelleGorevDurum(id, '3');
		Git(38, 8);
		Konus("The Orchard");
		Assert.Equal("3", Durum(304));
		Bas("btnNPCEtkilesim");
		Oyun.Tikla("The Lake");
		Bas("GorevAcceptButon");
		// A sixth quest is not taken: 305 stays "1", and only the warning shows, hiding again
		// after 2.1 s.
		Assert.Equal("1", Durum(305));
		Text uyari = arayuz.GorevVerenAciklamaMiniPanel.GetComponentsInChildren<Text>().First(t => t.name == "GorevGunlukUyariText");
		Assert.True(uyari.enabled);
		Bekle(2.1f);
		Assert.False(uyari.enabled);
	}

	[Fact]
	public void F2_GotoReturntoCollectDefeatPayAdvanceTheChainAndTheHud()
	{
		RealmAc("Realm1");
		Text gorevAdi = Gk.GorevPenceresi.transform.GetChild(1).GetComponent<Text>();
		Text kisaAciklama = Gk.GorevPenceresi.transform.GetChild(2).GetComponent<Text>();
		int altin = Ui.SkorInt, tecrube = Ui.TecrubeInt;

		// goto: done on arrival, pays, and the chain's next step (back to Eldrin) is taken and tracked
		Konus("The Old Well");
		Git(0, 57);
		Assert.Equal("4", Durum(271));
		// The goto step pays 100 gold and 50 XP.
		Assert.Equal(altin + 100, Ui.SkorInt);
		Assert.Equal(tecrube + 50, Ui.TecrubeInt);
		Assert.Equal("Quest completed\nThe Old Well", Gk.gorevTamamlandiYazisi.text);
		Assert.Equal(272, Izlenen);
		Assert.Equal("-Back to Eldrin-", gorevAdi.text);

		// returnto: handed in at Eldrin; the next step waits at Mira, who shows the "!"; the beacon is parked below (not lifted) and hidden
		Git(8, -3);
		Konus("Back to Eldrin");
		Assert.Equal("4", Durum(272));
		// The returnto step pays another 50, for 150 in all.
		Assert.Equal(altin + 150, Ui.SkorInt);
		// While the next step is not yet taken, the beacon is moved to y -1000 and its renderer is
		// turned off.
		Assert.Equal(new Vector3(0, -1000, 0), Gk.HolyShine.transform.position);
		Assert.False(Gk.HolyShine.GetComponent<MeshRenderer>().enabled);
		Assert.Equal("1", Durum(273));
		Git(38, 8);
		Assert.Equal("!", Isaret("Mira"));

		// collect: the herb spawner comes at (20,0,-20); each herb picked counts, the third finishes it
		Konus("Healing Herbs");
		Bekle(0.1f);
		Assert.True(Gk.HolyShine.GetComponent<MeshRenderer>().enabled);
		Assert.Equal(new Vector3(20, 5, -20), Gk.HolyShine.transform.position);
		GameObject[] otlar = GameObject.FindGameObjectsWithTag("Ot");
		Assert.Equal(3, otlar.Length);
		Git(otlar[0].transform.position.x, otlar[0].transform.position.z);
		// The progress reads "3|1|", needing 3 with 1 picked, and the HUD shows this as "3-1".
		Assert.StartsWith("3|1|", EntityGorev.OkuGorevGorevIDIle(273).GorevParametresi2);
		Assert.Equal("Collect healing herbs: 3-1", kisaAciklama.text);
		Git(otlar[1].transform.position.x, otlar[1].transform.position.z);
		Git(otlar[2].transform.position.x, otlar[2].transform.position.z);
		Assert.Equal("4", Durum(273));
		Assert.Equal("3", Durum(274));
		Assert.Equal(274, Izlenen);
		// The collect step pays 100, which brings the total to 250.
		Assert.Equal(altin + 250, Ui.SkorInt);
		Git(38, 8);
		Konus("Herbs for Mira");
		Assert.Equal("1", Durum(275));

		// defeat: two wolves by the forest
		Git(8, -3);
		Konus("Wolves at the Gate");
		Git(-25, 25);
		Bekle(1);
		// Two wolves are killed directly; quest 275 needs two kills.
		foreach (GameObject kurt in GameObject.FindGameObjectsWithTag("Kurt").Take(2)) kurt.GetComponent<HasarVer>().Can = -1;
		Bekle(0.1f);
		Assert.Equal("4", Durum(275));
		Assert.Equal("Wolf Enemy defeated: 2/2", Gk.DusmanKesildiText.text);
		Assert.Equal("3", Durum(276));
		Assert.Equal(276, Izlenen);
		// The defeat step pays 150 gold.
		Assert.Equal("150 You earned gold", Gk.KazanilanAltinMiktari.text);
	}

	[Fact]
	public void F2_AHerbCountsForOneCollectQuestOnly()
	{
		RealmAc("Realm1");
		GorevEkle(307, 8, "collect", "1|20|10", "0|Ot|20|0|-20", "2|0", "3", "Mira", "More Herbs");
		EntityGorev.GuncelleGorevDurum(273, '3');
		// The realm is loaded again after the quest rows change, before the herbs are looked up.
		RealmAc("Realm1");
		GameObject ot = GameObject.FindGameObjectsWithTag("Ot").First();
		Git(ot.transform.position.x, ot.transform.position.z);
		Assert.StartsWith("3|1", EntityGorev.OkuGorevGorevIDIle(273).GorevParametresi2);
		// Quest 307's progress stays "2|0", so the herb counted only for 273.
		Assert.Equal("2|0", EntityGorev.OkuGorevGorevIDIle(307).GorevParametresi2);
	}

	[Fact]
	public void F2_AGotoQuestAtAPointWithDecimalsCompletesThereOnADeviceThatWritesDecimalsWithAComma()
	{
		RealmAc("Realm1");
		GorevEkle(307, 8, "goto", "1|20|10", "10.5|0|-20.5", "2.5", "1", "Eldrin", "The Fork");
		var virgullu = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		virgullu.NumberFormat.NumberDecimalSeparator = ",";
		virgullu.NumberFormat.NumberGroupSeparator = ".";
		// Decimals are written with a comma in this culture, while the quest row stores its point
		// with dots.
		Thread.CurrentThread.CurrentCulture = virgullu;
		Konus("The Fork");
		Bekle(0.1f);
		// The beacon still lands at 10.5 and -20.5, so the point is parsed regardless of the
		// current culture.
		Assert.Equal(new Vector3(10.5f, 10, -20.5f), Gk.HolyShine.transform.position);
		// The player stands 2 units from the goto point.
		Git(10.5f, -18.5f);
		Assert.Equal("4", Durum(307));
	}

	[Fact]
	public void F3_LastMainQuestHandedInEndsTheStoryShowsTheNoticeAndOpensRealm2()
	{
		RealmAc("Realm1");
		// Every earlier main quest is finished and the last one is in progress, so handing it in
		// ends the story.
		for (int id = 271; id <= 278; id++) EntityGorev.GuncelleGorevDurum(id, '4');
		EntityGorev.GuncelleGorevDurum(279, '3');
		Git(38, 8);
		Konus("The Warden's Oath");
		Assert.Equal("4", Durum(279));
		Assert.Equal(1, PlayerPrefs.GetInt("AnaGorevTamamlandiMi"));
		Assert.Equal(1, Gk.anaGorevTamamlandiMi);
		AchievementsManager basarimlar = Ui.AchievementsManager;
		Assert.True(basarimlar.AchiKazanildiUyari.enabled);
		Assert.Equal("Main Story", basarimlar.AchiKazanildiUyari.transform.GetChild(1).GetComponent<Text>().text);
		// The achievement page on show is index 4.
		Assert.Equal(4, basarimlar.suAndaGosterilenAchiSayfaIndexi);

		Bas("PauseMenuButonu");
		Bas("BackToMainMenuButton");
		Bas("btnEvet");
		Bekle(0.1f);
		Bas("btnPlay"); Bas("btnStoryMod"); Bas("Realm2ChooseButton"); Bas("RealmStartButton");
		// The 3 s wait covers loading the new realm.
		Bekle(3f);
		Assert.Equal("Realm2", Application.loadedLevelName);
		Assert.Equal("!", Isaret("Thalos"));
	}

	[Fact]
	public void F4_ArrowCountsTheDistanceAndTogglesTheWayBackTakesThePlayerAndCompanions()
	{
		RealmAc("Realm1");
		GameObject ok = Gk.GorevOkuHakiki;
		Text okGoster = ok.GetComponent<GorevOku>().OkGoster;
		Konus("The Old Well");
		Bekle(0.1f);
		Assert.Equal(new Vector3(0, 10, 60), Gk.HolyShine.transform.position);
		// The beacon is 60 units away and the arrow shows "6"; at z 30 the 30 units left show "3",
		// so the arrow counts in tens.
		Assert.Equal("6", ok.transform.GetChild(0).GetComponent<TextMesh>().text);
		Bas("GorevOkuGosterGizle");
		// Hiding turns off the arrow and its second child, and the toggle's label changes to
		// "Show".
		Assert.False(ok.GetComponent<MeshRenderer>().enabled);
		Assert.False(ok.transform.GetChild(1).GetComponent<MeshRenderer>().enabled);
		Assert.Equal("Show", okGoster.text);
		Bas("GorevOkuGosterGizle");
		Assert.True(ok.GetComponent<MeshRenderer>().enabled);
		Assert.Equal("Hide", okGoster.text);
		Git(0, 30);
		Assert.Equal("3", ok.transform.GetChild(1).GetComponent<TextMesh>().text);

		// the well reached, Eldrin waits for the report: the way back takes the player and a following companion to him
		Git(0, 57);
		Assert.True(Gk.GorevVereneDonText.enabled);
		GameObject arlie = GameObject.Find("Arlie");
		arlie.GetComponent<Yoldas>().oyuncuylaBirlikteMi = true;
		Sahneler.Oyuncu.GetComponent<OyuncuMekanikleriUI>().yoldaslar[0] = arlie;
		Bas("GorevVereneDon");
		// The way back puts the player at Eldrin, (8, 0, -3), and the following companion 2.5
		// units further along x.
		Assert.Equal(new Vector3(8, 0, -3), Sahneler.Oyuncu.transform.position);
		Assert.Equal(new Vector3(10.5f, 0, -3), arlie.transform.position);
		Assert.True(Gk.EkranKararmasi.enabled);
		Bekle(3.1f);
		// The screen fade ends after 3.1 s, and then the report can be handed in.
		Assert.False(Gk.EkranKararmasi.enabled);
		Konus("Back to Eldrin");
		Assert.Equal("4", Durum(272));
	}

	[Fact]
	public void F4_TheJournalListsTheQuestsInProgressAndTracksTheOneChosen()
	{
		RealmAc("Realm1");
		foreach (string gorev in new[] { "The Old Well", "The Mill", "The Bridge" }) Konus(gorev);
		GameObject gunluk = Sahneler.ArayuzRealm.GorevGunlukPaneli;
		Bas("GorevGunlukPanelButonu");
		Assert.True(Gorunur(gunluk));
		Assert.Equal(new[] { "The Old Well", "The Mill", "The Bridge" }, gunluk.transform.GetChild(0).Cast<Transform>().Select(b => b.GetChild(1).GetComponent<Text>().text));
		Assert.True(Oyun.Tikla("The Mill"));
		Bas("GorevGunlukPaneldenGamePanele");
		Bekle(0.1f);
		Assert.True(Gorunur(Sahneler.GamePanelNesnesi));
		// The journal's list is emptied when the journal closes.
		Assert.Empty(gunluk.transform.GetChild(0).Cast<Transform>());
		// Choosing The Mill tracks quest 301 and saves it in PlayerPrefs, and the beacon moves to
		// that quest's point.
		Assert.Equal((301, 301), (Izlenen, PlayerPrefs.GetInt("TrackedQuestID")));
		Assert.Equal("-The Mill-", Gk.GorevPenceresi.transform.GetChild(1).GetComponent<Text>().text);
		Assert.Equal(new Vector3(-20, 10, 0), Gk.HolyShine.transform.position);
	}
}
