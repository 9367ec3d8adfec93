using UnityEngine;
using UnityEngine.UI;

/// <summary>Quest givers, the quest beacon and arrow, the journal and the quest spawners (jobs F1-F4).</summary>
public static partial class Sahneler
{
	static void KurGorevler()
	{
		var gk = Oyuncu.AddComponent<OyuncuGorevKontrol>();
		var toplama = Oyuncu.AddComponent<CollectablesSpawnerController>();
		Oyuncu.AddComponent<DefeatableSpawnerController>();
		BosKalanlar.UnionWith(new[] { "EtkilesimdekiNPC", "EtkilesimdekiYoldas", "AnaGorevNPCsi", "GorevinTeslimEdilecegiNPC", "suAnSeciliGorevVeren" });

		// ---- the HUD: journal, quest window (child 1 name, child 2 short text), talk buttons, return button, texts ----
		// the journal's controller sits beside the panels, so it still hears the close button while the game panel is away
		var gunluk = Nesne("GorevGunlukPanelButonu", Arayuz, typeof(RectTransform));
		gunluk.tag = "GorevGunlukPanelButonu";
		gunluk.AddComponent<GorevGunlukEkraniKontrol>();
		Baglar["GorevGunlukPanelButonu"] = gk.GorevGunlukPanelButonu = gunluk;
		gk.GorevPenceresi = Nesne("GorevPenceresi", GamePanelNesnesi, typeof(RectTransform));
		Resim("GorevPenceresiArka", gk.GorevPenceresi);
		Yazi("GorevAdiText", gk.GorevPenceresi);
		Yazi("GorevKisaAciklamaText", gk.GorevPenceresi);
		gk.NPCEtkilesimButonu = EtkilesimButonu("NPCEtkilesimButonu", "Talk");
		gk.YoldasEtkilesimButonu = EtkilesimButonu("YoldasEtkilesimButonu", "Talk");
		gk.GorevVereneDonText = EtkilesimButonu("GorevVereneDon", "Return to the quest giver").transform.GetChild(0).GetComponent<Text>();
		gk.DusmanKesildiText = Yazi("DusmanKesildiText", GamePanelNesnesi, "", false);
		gk.gorevAlindiYazisiText = Yazi("gorevAlindiYazisiText", GamePanelNesnesi, "", false);
		gk.gorevTamamlandiYazisi = Yazi("gorevTamamlandiYazisi", GamePanelNesnesi, "", false);
		gk.KazanilanAltinMiktari = Yazi("KazanilanAltinMiktari", GamePanelNesnesi, "", false);
		gk.KazanilanTecrubeMiktari = Yazi("KazanilanTecrubeMiktari", GamePanelNesnesi, "", false);
		gk.AltinKazandinText = Yazi("AltinKazandinText", GamePanelNesnesi, "You earned gold", false);
		gk.TecrubeKazandinText = Yazi("TecrubeKazandinText", GamePanelNesnesi, "You earned XP", false);

		// ---- the givers' panels: the list (child 0 holds the buttons) and the description (child 0/child 0 its text) ----
		Baglar["gorevPanel"] = ArayuzRealm.GorevPanel;
		Nesne("GorevListesi", ArayuzRealm.GorevPanel, typeof(RectTransform));
		var mini = Baglar["gorevVerenAciklamaMiniPanel"] = ArayuzRealm.GorevVerenAciklamaMiniPanel;
		Yazi("GorevVerenAciklamaText", Nesne("GorevVerenAciklamaCerceve", mini, typeof(RectTransform)));
		Baglar["GorevAcceptButonText"] = Yazi("GorevAcceptButonText", ButonResmi("GorevAcceptButon", mini).gameObject, "Accept").gameObject;
		Baglar["GorevOduluText"] = Yazi("GorevOduluText", mini, "Reward", false).gameObject;
		Baglar["RewardAltinMiktari"] = Yazi("RewardAltinMiktari", mini).gameObject;
		Baglar["RewardTecrubeMiktari"] = Yazi("RewardTecrubeMiktari", mini).gameObject;
		Baglar["GorevGunlukUyariText"] = Yazi("GorevGunlukUyariText", mini, "Your quest journal is full.", false).gameObject;

		// ---- the journal: child 0 holds the quests in progress, the close button goes back to the game ----
		Baglar["GorevGunlukPaneli"] = ArayuzRealm.GorevGunlukPaneli;
		Nesne("GorevGunlukListesi", ArayuzRealm.GorevGunlukPaneli, typeof(RectTransform));
		ButonResmi("GorevGunlukPaneldenGamePanele", ArayuzRealm.GorevGunlukPaneli);

		// ---- prefabs, under a switched-off holder so they neither run nor are found (copies come out active), below an
		// active root so that Doldur reaches them ----
		var prefablar = Nesne("GorevPrefablari", Nesne("GorevPrefabKoku"));
		prefablar.SetActive(false);
		var buton = Nesne("GorevAciklamaButon", prefablar, typeof(RectTransform), typeof(Image), typeof(Button));
		buton.tag = "GorevAciklamaButon";
		Resim("Ikon", buton);
		Yazi("GorevAdi", buton);
		Baglar["GorevAciklamaButon"] = buton;
		var ot = Nesne("SifaliOt", prefablar, typeof(BoxCollider), typeof(MeshRenderer));
		ot.tag = "Ot";
		ot.GetComponent<BoxCollider>().isTrigger = true;
		ot.AddComponent<ToplanabilirItem>();
		var spawnerNesnesi = Nesne("OtSpawner", prefablar);
		var spawner = spawnerNesnesi.AddComponent<CollectablesSpawner>();
		spawner.aitOlduguGorevID = 273;
		spawner.toplanabilirItem = ot;
		spawner.SpawnerKonumu = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			spawner.SpawnerKonumu[i] = Nesne("OtYuvasi" + i, spawnerNesnesi);
			spawner.SpawnerKonumu[i].tag = "CollectableSlot";
			spawner.SpawnerKonumu[i].transform.localPosition = new Vector3(3 * (i - 1), 0, i == 1 ? 3 : 0);
		}
		spawner.olusturulabilirMi = new[] { true, true, true };
		spawner.toplanabilirItemler = new GameObject[3];
		toplama.CollectablesSpawners = toplama.CollectablesSpawners_2 = new[] { spawnerNesnesi };
		toplama.spawnerOlustuMu = new bool[1];
		toplama.spawnerOlustuMu_2 = new bool[1];

		// ---- the beacon over the current target, and the arrow that points at it (children: AzuSembol, SariSembol) ----
		var holyShine = Nesne("HolyShine", null, typeof(MeshRenderer));
		holyShine.transform.position = new Vector3(0, -1000, 0);
		holyShine.AddComponent<MapMarker2>();
		Baglar["HolyShine"] = gk.HolyShine = holyShine;
		var ok = Nesne("GorevOkuHakiki", null, typeof(MeshRenderer), typeof(AudioSource));
		Nesne("AzuSembol", ok, typeof(TextMesh), typeof(MeshRenderer));
		Nesne("SariSembol", ok, typeof(TextMesh), typeof(MeshRenderer));
		ok.AddComponent<GorevOku>().OkGoster = Yazi("OkGoster", ButonResmi("GorevOkuGosterGizle", GamePanelNesnesi).gameObject, "Hide");
		Baglar["GorevOkuHakiki"] = gk.GorevOkuHakiki = ok;
		Resim("GorevOkuUI", GamePanelNesnesi).gameObject.AddComponent<GorevOkuUI>();
		gk.GorevOkuKameraYardimci = Nesne("GorevOkuKameraYardimci");
		gk.GorevOkuKameraYardimci.AddComponent<GorevOkuKameraYardimci>();
		gk.GorevOkuYardimci_2 = Nesne("GorevOkuYardimci_2", gk.GorevOkuKameraYardimci);

		// ---- the givers the seed data names (the skirmish has no quests: the scripts there find no database) ----
		if (Application.loadedLevelName == "Realm1")
		{
			GorevVeren("Eldrin", new Vector3(8, 0, 0));
			GorevVeren("Mira", new Vector3(40, 0, 10));
		}
		else if (Application.loadedLevelName == "Realm2") GorevVeren("Thalos", new Vector3(10, 0, 0));
	}

	/// <summary>A hidden HUD button (zero size) with its text child 0, as the code shows and hides it.</summary>
	static Image EtkilesimButonu(string ad, string metin)
	{
		var resim = Resim(ad, GamePanelNesnesi);
		((RectTransform)resim.transform).sizeDelta = Vector2.zero;
		Yazi(ad + "Text", resim.gameObject, metin, false);
		return resim;
	}

	/// <summary>A quest giver: child 0 the "!" marker, child 1 its name; the player comes back 3 units in front of it.</summary>
	static void GorevVeren(string ad, Vector3 konum)
	{
		var g = Nesne(ad, null, typeof(BoxCollider));
		g.transform.position = konum;
		g.GetComponent<BoxCollider>().size = new Vector3(1, 2, 1);
		g.GetComponent<BoxCollider>().center = new Vector3(0, 1, 0);
		Nesne("Isaret", g, typeof(TextMesh), typeof(MeshRenderer)).transform.localPosition = new Vector3(0, 3, 0);
		Nesne("Isim", g, typeof(TextMesh), typeof(MeshRenderer)).transform.localPosition = new Vector3(0, 2.4f, 0);
		var veren = g.AddComponent<GorevVerenManager>();
		veren.gorevVerenIsmi = ad;
		veren.gorevVereneDonmeKonumu = konum + new Vector3(0, 0, -3);
		g.AddComponent<MapMarker2>();
	}
}
