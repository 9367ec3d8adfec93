/*
 * Builds the equipment shop, the general menu, the magic market, loot and the world pickups once
 * at setup, filling each controller's fields from the static tables above. Those tables share one
 * category number (0-7) and, inside a category, one piece index. For every piece KurEsyalar makes
 * a shop button carrying an EquipmentSELDENO and a hidden wearable prefab whose bones are named
 * after the player skeleton it builds first. Prefabs, loot images and pickups sit under the
 * inactive EsyaPrefablari holder. ToplanacakPrefab and EsyaSpawner are the helpers for the world
 * pickups.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Equipment, the magic market, loot, crates and the general menu (jobs G1-G5).</summary>
public static partial class Sahneler
{
	/// <summary>The equipment categories in the order of EquipmentPanel's children and itemTuru (0 weapon ... 7 glove), with the name the code builds the button texts' keys from.</summary>
	public static readonly string[] EsyaTurleri = { "Silah", "Chest", "Pant", "Boot", "Belt", "Shoulder", "Head", "Glove" };
	/// <summary>Each category's pieces: price (0 = the starter piece, always owned) and the weapon damage or armour it adds.</summary>
	public static readonly int[][] EsyaFiyatlari = { new[] { 0, 500, 2000 }, new[] { 100, 1500 }, new[] { 150, 1200 }, new[] { 0, 400 },
		new[] { 80, 600 }, new[] { 200, 900 }, new[] { 120, 800 }, new[] { 90, 700 } };
	/// <summary>
	/// Indexed like EsyaFiyatlari. Each inner array must be at least as long as its price array,
	/// because the piece loop reads it by the price array's length. For example, Silah3 costs 2000
	/// and adds 50.
	/// </summary>
	public static readonly float[][] EsyaHasarlari = { new[] { 10f, 25f, 50f }, new[] { 5f, 12f }, new[] { 4f, 10f }, new[] { 2f, 6f },
		new[] { 2f, 5f }, new[] { 3f, 8f }, new[] { 3f, 7f }, new[] { 2f, 5f } };
	/// <summary>The bones of the player's skeleton each category hangs on (the root bone) and the bones its skin follows.</summary>
	static readonly string[][] EsyaKemikleri = { new[] { "RightHand" }, new[] { "Chest", "Spine" }, new[] { "Hips", "LeftLeg", "RightLeg" }, new[] { "Hips", "LeftFoot", "RightFoot" },
		new[] { "Hips" }, new[] { "Chest", "LeftShoulder", "RightShoulder" }, new[] { "Head" }, new[] { "Chest", "LeftHand", "RightHand" } };
	/// <summary>What can lie in a loot or the bag, by item index (ItemImagelari).</summary>
	public static readonly string[] LootEsyalari = { "Wolf Pelt", "Sharp Fang", "Iron Ore", "Healing Herb", "Silver Ring" };

	/// <summary>The satin-al button a piece of a category listens to, e.g. btnSatinAlChest2 for the second chest.</summary>
	public static string EsyaButonu(int tur, int i) { return "btnSatinAl" + EsyaTurleri[tur] + (i + 1); }

	/// <summary>
	/// Reads Oyuncu, Arayuz, ArayuzRealm and GamePanelNesnesi, so these must already be set when it
	/// is called.
	/// </summary>
	static void KurEsyalar()
	{
		// UnionWith is a set union, so names already in BosKalanlar are not added twice.
		BosKalanlar.UnionWith(new[] { "kusanilmisWeapon", "kusanilmisChest", "kusanilmisPant", "kusanilmisBoot", "kusanilmisBelt", "kusanilmisShoulder",
			"kusanilmisHead", "kusanilmisGlove", "SatinAlinmakUzereOlanItem" });
		// what the scripts instantiate, kept under a switched-off holder
		var prefablar = Nesne("EsyaPrefablari");
		// Children of an inactive object run no Update. A copy made from one of those children
		// keeps its own active flag, so the copy starts active.
		prefablar.SetActive(false);

		// ---- the general menu (on the interface); its four screens are GenelMenuPanel's children 0-3 (put there in KurBasarimlar) ----
		var genelMenu = Arayuz.AddComponent<GenelMenuManager>();
		genelMenu.GenelMenuPanel = ArayuzRealm.GenelMenuPanel.transform;
		ArayuzRealm.GenelMenuManager = genelMenu;
		ButonResmi("GenelMenudenGamePanele", ArayuzRealm.GenelMenuPanel);
		// Each AddComponent result is stored both in the GenelMenuManager field and in a local,
		// which the next lines fill in.
		var stat = genelMenu.StatEkraniKontrol = ArayuzRealm.StatEkraniKontrol.AddComponent<StatEkraniKontrol>();
		var skill = genelMenu.SkillSecmeEkraniKontrol = ArayuzRealm.SkillEkraniKontrol.AddComponent<SkillSecmeEkraniKontrol>();
		stat.GetMore = ButonResmi("btnGetMoreStat", ArayuzRealm.StatPanel);
		skill.GetMore = ButonResmi("btnGetMoreSkill", ArayuzRealm.SkillSecmeEkrani);
		Yazi("StatBaslik", ArayuzRealm.StatPanel, "Stats");
		Yazi("SkillBaslik", ArayuzRealm.SkillSecmeEkrani, "Skills");
		stat.YetersizAltinText = Yazi("StatYetersizAltinText", ArayuzRealm.StatPanel, "Not enough gold!", false);
		skill.YetersizSkorText = Yazi("SkillYetersizSkorText", ArayuzRealm.SkillSecmeEkrani, "Not enough gold!", false);
		// the skills in the three slots (the spell buttons on the HUD) and every skill at level 1; costs and powers by level 1-6
		skill.SecilmisSkiller = new[] { "spellButtonHealing", "spellButtonThunderStorm", "spellButtonFireFissure" }
			.Select(b => GamePanelNesnesi.transform.Find(b)).Select(t => t != null ? t.gameObject : null).ToArray();
		// All nine skill levels start at 1.
		skill.HealingLeveli = skill.ThunderStormLeveli = skill.FireFissureLeveli = skill.IceArrowLeveli = skill.MeteorLeveli = 1;
		skill.FirePhoenixLeveli = skill.FireSwordLeveli = skill.MagicShieldLeveli = skill.BuyuluKanatLeveli = 1;
		// Each table has six entries, one per level.
		skill.healManaCostlari = new[] { 20f, 24f, 28f, 32f, 36f, 40f };
		skill.healSkillPowerlari = new[] { 40f, 60f, 80f, 100f, 125f, 150f };
		// ThunderStorm gets two power tables, _1 and _2. BuyuluKanat, further down, gets only a
		// mana-cost table here.
		skill.thunderStormManaCostlari = new[] { 30f, 35f, 40f, 45f, 50f, 55f };
		skill.thunderStormSkillPowerlari_1 = new[] { 15f, 20f, 25f, 30f, 35f, 40f };
		skill.thunderStormSkillPowerlari_2 = new[] { 30f, 40f, 50f, 60f, 70f, 80f };
		skill.fireFissureManaCostlari = new[] { 25f, 30f, 35f, 40f, 45f, 50f };
		skill.fireFissureSkillPowerlari = new[] { 25f, 35f, 45f, 55f, 65f, 75f };
		skill.iceArrowManaCostlari = new[] { 15f, 18f, 21f, 24f, 27f, 30f };
		skill.iceArrowSkillPowerlari = new[] { 20f, 28f, 36f, 44f, 52f, 60f };
		skill.meteorManaCostlari = new[] { 40f, 46f, 52f, 58f, 64f, 70f };
		skill.meteorSkillPowerlari = new[] { 50f, 70f, 90f, 110f, 130f, 150f };
		skill.firePhoenixManaCostlari = new[] { 35f, 40f, 45f, 50f, 55f, 60f };
		skill.firePhoenixSkillPowerlari = new[] { 35f, 50f, 65f, 80f, 95f, 110f };
		skill.fireSwordManaCostlari = new[] { 20f, 24f, 28f, 32f, 36f, 40f };
		skill.fireSwordSkillPowerlari = new[] { 5f, 8f, 11f, 14f, 17f, 20f };
		skill.magicShieldManaCostlari = new[] { 25f, 30f, 35f, 40f, 45f, 50f };
		skill.magicShieldSkillPowerlari = new[] { 20f, 30f, 40f, 50f, 60f, 70f };
		skill.buyuluKanatManaCostlari = new[] { 15f, 18f, 21f, 24f, 27f, 30f };

		// ---- the player's skeleton (after the player's other children): the bones the worn pieces are stitched to ----
		var kemikler = new System.Collections.Generic.Dictionary<string, Transform>();
		// Creates the bone as a child of its parent and records its Transform by name. A repeated
		// name would overwrite the earlier entry.
		System.Func<string, GameObject, GameObject> kemik = (ad, ebeveyn) => { var k = Nesne(ad, ebeveyn); kemikler[ad] = k.transform; return k; };
		var kalca = kemik("Hips", Nesne("Armature", Oyuncu));
		// Hips sit 1 unit above the armature's origin.
		kalca.transform.localPosition = new Vector3(0, 1, 0);
		// Hips, then Spine, then Chest.
		var gogus = kemik("Chest", kemik("Spine", kalca));
		// Head, shoulders and hands all hang straight off Chest.
		foreach (string ad in new[] { "Head", "LeftShoulder", "RightShoulder", "LeftHand", "RightHand" }) kemik(ad, gogus);
		// Legs and feet are siblings directly under Hips, so the feet do not follow the legs.
		foreach (string ad in new[] { "LeftLeg", "RightLeg", "LeftFoot", "RightFoot" }) kemik(ad, kalca);

		// ---- the equipment shop: EquipmentPanel's children 0-7 are the category pages, then the yes/no prompt, the gold and the warning ----
		var ekNesne = Nesne("EquipmentKontrol", Arayuz, typeof(RectTransform), typeof(AudioSource));
		var ek = ekNesne.AddComponent<EquipmentKontrol>();
		GameObject eqPanel = ArayuzRealm.EquipmentPanel.gameObject;
		ek.EquipmentPanel = ArayuzRealm.EquipmentPanel;
		ek.avatar = Oyuncu;
		// One page per EsyaTurleri entry, in the same order, so a page's index is its category
		// number. For example, EqSilahPanel is page 0.
		var sayfalar = EsyaTurleri.Select(t => Panel("Eq" + t + "Panel", eqPanel, true)).ToArray();
		var yesNo = Panel("YesNoPanel", eqPanel, true);
		ek.YesNoPanel = yesNo.AddComponent<Image>();
		Yazi("YesNoSoru", yesNo, "Buy this item?");
		ek.ItemFiyatiYesNoPanelText = Yazi("ItemFiyatiYesNoPanelText", yesNo);
		Yazi("Evet", ButonResmi("SatinAlYesButton", yesNo).gameObject, "Yes");
		Yazi("Hayir", ButonResmi("SatinAlNoButton", yesNo).gameObject, "No");
		var altin = Nesne("EqAltinMiktari", eqPanel, typeof(RectTransform));
		ek.AltinMiktariText = Yazi("AltinMiktariText", altin);
		// The gold text lives inside this holder, so it stays hidden until the holder is switched
		// on.
		altin.SetActive(false);
		ek.YetersizAltinText = Yazi("EqYetersizAltinText", eqPanel, "Not enough gold!", false);
		ek.KusanilanItemCercevesi = Nesne("KusanilanItemCercevesi", eqPanel, typeof(RectTransform));
		// These three get only an image button; no listener is added here.
		foreach (string ad in new[] { "btnBirOncekiEqPanel", "btnBirSonrakiEqPanel", "EquipmentPaneldenGamePanele" }) ButonResmi(ad, eqPanel);

		// Five jagged arrays indexed [category][piece], all sized from EsyaFiyatlari. They are
		// handed to EquipmentKontrol one category at a time below.
		var esyalar = new GameObject[8][];
		var prefabDizileri = new GameObject[8][];
		var kokKemikler = new Transform[8][];
		var cerceveler = new Vector3[8][];
		var butonlar = new string[8][];
		for (int tur = 0; tur < 8; tur++)
		{
			int n = EsyaFiyatlari[tur].Length;
			esyalar[tur] = new GameObject[n];
			prefabDizileri[tur] = new GameObject[n];
			kokKemikler[tur] = new Transform[n];
			cerceveler[tur] = new Vector3[n];
			butonlar[tur] = new string[n];
			for (int i = 0; i < n; i++)
			{
				// Category name plus a 1-based number. For example, tur 1 with i 1 gives "Chest2",
				// which names the prefab, the text "Chest2Text" and the key "Chest2SatinAlindiMi".
				// Weapons use "Silah".
				string ad = EsyaTurleri[tur] + (i + 1);
				// Pieces are 100 apart: i 0, 1, 2 give x -100, 0, 100. The same positions go to
				// the CerceveKonumlari fields, so the frame lines up with a button.
				cerceveler[tur][i] = new Vector3(-100 + 100 * i, 0, 0);
				butonlar[tur][i] = EsyaButonu(tur, i);
				// The button goes on its category's page. Its GameObject fills the category's
				// button array.
				var esya = esyalar[tur][i] = ButonResmi(butonlar[tur][i], sayfalar[tur]).gameObject;
				esya.transform.localPosition = cerceveler[tur][i];
				var seldeno = esya.AddComponent<EquipmentSELDENO>();
				seldeno.fiyat = EsyaFiyatlari[tur][i];
				// One key per piece, built from the name above, so no two pieces share one.
				seldeno.keyPlayerPrefs = ad + "SatinAlindiMi";
				seldeno.itemTuru = tur;
				seldeno.itemIndexi = i;
				seldeno.SatinAlKusanText = Yazi(ad + "Text", esya);

				// the wearable: a skinned piece with its own skeleton named like the player's
				var prefab = prefabDizileri[tur][i] = Nesne(ad, prefablar);
				var bilgi = prefab.AddComponent<EquipmentBilgileri>();
				bilgi.ItemTuru = tur;
				bilgi.ItemIndexi = i;
				bilgi.hasar = EsyaHasarlari[tur][i];
				var iskelet = Nesne("Armature", prefab);
				var deri = prefab.AddComponent<SkinnedMeshRenderer>();
				// The renderer gets a new, empty Mesh.
				deri.sharedMesh = new Mesh();
				// The prefab's bones are flat children of its own Armature, in EsyaKemikleri
				// order. For example, a pant piece gets Hips, LeftLeg and RightLeg.
				deri.bones = EsyaKemikleri[tur].Select(k => Nesne(k, iskelet).transform).ToArray();
				// The root is the player's bone named by the category's first bone name; a glove,
				// for example, maps to the player's Chest. Every first name in EsyaKemikleri is
				// created above, so the lookup finds each one.
				kokKemikler[tur][i] = kemikler[EsyaKemikleri[tur][0]];
			}
		}
		// Index 0 is the Silah category, so it fills the Weapon fields; the other indices follow
		// EsyaTurleri.
		ek.Weapons = esyalar[0]; ek.Chests = esyalar[1]; ek.Pants = esyalar[2]; ek.Boots = esyalar[3];
		ek.Belts = esyalar[4]; ek.Shoulders = esyalar[5]; ek.Heads = esyalar[6]; ek.Gloves = esyalar[7];
		ek.WeaponPrefabs = prefabDizileri[0]; ek.ChestPrefabs = prefabDizileri[1]; ek.PantPrefabs = prefabDizileri[2]; ek.BootPrefabs = prefabDizileri[3];
		ek.BeltPrefabs = prefabDizileri[4]; ek.ShoulderPrefabs = prefabDizileri[5]; ek.HeadPrefabs = prefabDizileri[6]; ek.GlovePrefabs = prefabDizileri[7];
		ek.WeaponRootBones = kokKemikler[0]; ek.ChestRootBones = kokKemikler[1]; ek.PantRootBones = kokKemikler[2]; ek.BootRootBones = kokKemikler[3];
		ek.BeltRootBones = kokKemikler[4]; ek.ShoulderRootBones = kokKemikler[5]; ek.HeadRootBones = kokKemikler[6]; ek.GloveRootBones = kokKemikler[7];
		ek.CerceveKonumlariWeapons = cerceveler[0]; ek.CerceveKonumlariChests = cerceveler[1]; ek.CerceveKonumlariPants = cerceveler[2]; ek.CerceveKonumlariBoots = cerceveler[3];
		ek.CerceveKonumlariBelts = cerceveler[4]; ek.CerceveKonumlariShoulders = cerceveler[5]; ek.CerceveKonumlariHeads = cerceveler[6]; ek.CerceveKonumlariGloves = cerceveler[7];
		ek.SilahSatinAlButonIsimleri = butonlar[0]; ek.ChestSatinAlButonIsimleri = butonlar[1]; ek.PantSatinAlButonIsimleri = butonlar[2]; ek.BootSatinAlButonIsimleri = butonlar[3];
		ek.BeltSatinAlButonIsimleri = butonlar[4]; ek.ShoulderSatinAlButonIsimleri = butonlar[5]; ek.HeadSatinAlButonIsimleri = butonlar[6]; ek.GloveSatinAlButonIsimleri = butonlar[7];

		// ---- the magic market: its controller stays on the interface (the panel is switched off while closed) ----
		var bm = ArayuzRealm.BuyuluMarketKontrol;
		// Passing false keeps the local position, rotation and scale instead of the world ones.
		bm.transform.SetParent(Arayuz.transform, false);
		bm.AddComponent<AudioSource>();
		var market = bm.AddComponent<BuyuluMarketKontrol>();
		GameObject mPanel = market.BuyuluMarketPanel = ArayuzRealm.BuyuluMarketPanel;
		market.ToplamAltinText = Yazi("ToplamAltinText", mPanel);
		market.HealPotFiyati = Yazi("HealPotFiyati", mPanel);
		market.ManaPotFiyati = Yazi("ManaPotFiyati", mPanel);
		market.SuAnkiHealPotMiktari = Yazi("SuAnkiHealPotMiktari", mPanel);
		market.SuAnkiManaPotMiktari = Yazi("SuAnkiManaPotMiktari", mPanel);
		market.YetersizAltinText = Yazi("MarketYetersizAltinText", mPanel, "Not enough gold!", false);
		foreach (string ad in new[] { "btnSatinAlHealPotu", "btnSatinAlManaPotu", "BuyuluMarkettenGamePanele" }) ButonResmi(ad, mPanel);
		ButonResmi("MagicStoreButon", GamePanelNesnesi);

		// ---- loot: the prompt on the game panel, the loot screen (shown by its size; buttons: take all, then take 0-4), the bag ----
		var lootNesne = Nesne("LootManager", Arayuz, typeof(RectTransform));
		// Unity throws on a tag that is not defined in the project's tag list.
		lootNesne.tag = "LootManager";
		var lm = lootNesne.AddComponent<LootManager>();
		// The cast needs the button's Transform to be a RectTransform.
		lm.LootEtkilesimButonu = (RectTransform)ButonResmi("btnLootEtkilesim", GamePanelNesnesi).transform;
		Yazi("LootEtkilesimText", lm.LootEtkilesimButonu.gameObject, "Open loot");
		var lootEkrani = ArayuzRealm.LootEkrani;
		lootEkrani.transform.localPosition = new Vector3(300, 0, 0);
		lm.LootEkrani = (RectTransform)lootEkrani.transform;
		Yazi("TumunuAlText", Resim("btnTumLootuAl", lootEkrani).gameObject, "Take all");
		// btnLootAl0 to btnLootAl4 give five single-take buttons, one per slot in DusenItemler
		// below.
		for (int k = 0; k < 5; k++) Resim("btnLootAl" + k, lootEkrani);
		lm.InventoryPanel = Panel("InventoryPanel", Arayuz).transform;
		ButonResmi("btnInventoryPanel1", GamePanelNesnesi);
		ButonResmi("btnInventoryPaneldenGamePanele", lm.InventoryPanel.gameObject);
		// The ten bag slots start at -1. No LootEsyalari index takes that value, since those run
		// from 0 to 4.
		lm.CantadakiItemler = Enumerable.Repeat(-1, 10).ToArray();
		// Runs parallel to CantadakiItemler, with one object per bag slot.
		lm.CantadakiItemlerGO = new GameObject[10];
		lm.inventorySizeOffset = 50;
		// One image prefab per loot item. Index i ties ItemImage, ItemBilgileri and the label to
		// LootEsyalari[i]; index 2, for example, is "Iron Ore".
		lm.ItemImagelari = new GameObject[LootEsyalari.Length];
		for (int i = 0; i < LootEsyalari.Length; i++)
		{
			var resim = Resim("ItemImage" + i, prefablar).gameObject;
			var itemImage = resim.AddComponent<ItemImage>();
			itemImage.itemIndex = i;
			itemImage.LootManager = lm;
			resim.AddComponent<ItemBilgileri>().itemIndexi = i;
			Yazi("ItemAdi", resim, LootEsyalari[i]);
			lm.ItemImagelari[i] = resim;
		}
		var loot = Nesne("Loot", prefablar);
		var lootBileseni = loot.AddComponent<Loot>();
		// Five drop slots, starting at -1 like the bag.
		lootBileseni.DusenItemler = Enumerable.Repeat(-1, 5).ToArray();
		lootBileseni.DusenItemlerGO = new GameObject[5];
		lm.Loot = loot;

		// ---- chests, herbs and crates around the start: a spawner each, paying 50-100 gold, respawning after its interval ----
		var altinYazisi = Yazi("AltinKazandinText", prefablar);
		// All three spawners below share this one text prefab.
		altinYazisi.gameObject.AddComponent<YaziyiAsagiKaydir>();
		// Name and tag are the same string.
		var sandik = ToplanacakPrefab("Sandik", "Sandik", prefablar);
		Nesne("SandikKapagi", sandik);
		sandik.AddComponent<ToplanabilirItem>();
		var bitki = ToplanacakPrefab("SifaliOt", "SifaliOt", prefablar);
		bitki.AddComponent<ToplanabilirItem>();
		var kutu = ToplanacakPrefab("KirilabilirKutu", "KirilabilirKutu", prefablar);
		kutu.AddComponent<KirilabilirKutu>();
		// Every spawner gets an interval of 10 and two positions. The first position is also where
		// the spawner itself stands.
		EsyaSpawner("SandikSpawner", sandik, 10f, altinYazisi.gameObject, new Vector3(-10, 0, -10), new Vector3(-13, 0, -10));
		EsyaSpawner("SifaliOtSpawner", bitki, 10f, altinYazisi.gameObject, new Vector3(10, 0, -12), new Vector3(12, 0, -12));
		EsyaSpawner("KutuSpawner", kutu, 10f, altinYazisi.gameObject, new Vector3(-10, 0, -20), new Vector3(-13, 0, -20));
	}

	/// <summary>A world pickup: tagged, with a trigger the player walks into.</summary>
	static GameObject ToplanacakPrefab(string ad, string etiket, GameObject ebeveyn)
	{
		var g = Nesne(ad, ebeveyn);
		// The tag must exist in the project's tag list, or Unity throws.
		g.tag = etiket;
		var kutu = g.AddComponent<BoxCollider>();
		kutu.isTrigger = true;
		// The box is 1.5 on a side. Centred at y 0.75, its bottom sits at the object's origin:
		// 0.75 - 0.75 = 0.
		kutu.size = new Vector3(1.5f, 1.5f, 1.5f);
		kutu.center = new Vector3(0, 0.75f, 0);
		return g;
	}

	static void EsyaSpawner(string ad, GameObject item, float aralik, GameObject altinYazisi, params Vector3[] yerler)
	{
		var s = Nesne(ad);
		// yerler needs at least one element; an empty call throws here.
		s.transform.position = yerler[0];
		var spawner = s.AddComponent<CollectableSpawnerGorevsiz>();
		spawner.Item = item;
		spawner.AltinKazandinText = altinYazisi;
		spawner.olusmaAraligi = aralik;
		// One marker per position, named with the spawner's name, "Konumu" and the index. For
		// example, SandikSpawner gets SandikSpawnerKonumu0 and SandikSpawnerKonumu1.
		spawner.SpawnerKonumu = yerler.Select((y, i) => { var k = Nesne(ad + "Konumu" + i); k.transform.position = y; return k; }).ToArray();
		// Item slots, flags and counters are all as long as yerler, one of each per position.
		spawner.itemler = new GameObject[yerler.Length];
		// Every slot starts as able to spawn.
		spawner.olusturulabilirMi = Enumerable.Repeat(true, yerler.Length).ToArray();
		// All counters start at 0.
		spawner.olusturmaSayaclari = new float[yerler.Length];
	}
}
