/*
 * Exercises equipment, the magic market, loot and the bag, respawning collectables and the general
 * menu in Realm1 by pressing named buttons. Each test then checks UI state, Time.timeScale and the
 * values saved in ObscuredPrefs. Prefs written before Ac set the starting gold or bag contents. Ac
 * loads the realm and caches its OyuncuUI and LootManager, and tests call it again partway through
 * to check what survives a reload. LootBirak puts a loot down next to the player with chosen
 * items.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using TouchControlsKit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs G1-G5: equipment, the magic market, loot and the bag, chests/herbs/crates, the general menu.</summary>
public class EsyaTests : OyunTesti
{
	/// <summary>
	/// Set by Ac; after a reload they point to the old scene until Ac runs again.
	/// </summary>
	OyuncuUI oyuncuUI;
	LootManager lm;

	void Ac()
	{
		RealmAc("Realm1");
		oyuncuUI = Object.FindObjectOfType<OyuncuUI>();
		lm = Object.FindObjectOfType<LootManager>();
	}

	/// <summary>A loot where an enemy fell, filled the way HasarVer.AyarlaLoot fills it.</summary>
	Loot LootBirak(Vector3 yer, params int[] itemler)
	{
		var loot = ((GameObject)Object.Instantiate(lm.Loot, yer, Quaternion.identity)).GetComponent<Loot>();
		// Each index is written at dusenItemSayisi, which then goes up by one; items 0, 1, 3 fill
		// entries 0 to 2 and leave the count at 3.
		foreach (int i in itemler) loot.DusenItemler[loot.dusenItemSayisi++] = i;
		// The current count is set to match, so the loot starts out full.
		loot.suankiItemSayisi = loot.dusenItemSayisi;
		return loot;
	}

	[Fact]
	public void G1_ShopAsksBuysWearsAndWearsTheSavedPiecesAfterReload()
	{
		ObscuredPrefs.SetInt("SkorInt", 650);
		Ac();
		var ek = Object.FindObjectOfType<EquipmentKontrol>();
		var mek = Object.FindObjectOfType<OyuncuMekanikleriUI>();
		// With no weapon worn, melee damage is 10.
		Assert.Equal(10f, mek.GetirSilahHasari());
		float zirh = mek.GetirToplamEquipmentZirhi();

		Bas("btnEquipmentPanel1");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Gorunur(ek.EquipmentPanel.gameObject) && Gorunur(ek.EquipmentPanel.GetChild(0).gameObject));
		Assert.Equal("Buy: 2000 gold", ek.Weapons[2].GetComponent<EquipmentSELDENO>().SatinAlKusanText.text);
		// the harmless mistake: too little gold shows the warning and asks nothing
		Bas("btnSatinAlSilah3");
		Assert.True(ek.YetersizAltinText.enabled);
		Assert.False(ek.YesNoPanel.gameObject.activeSelf);
		Bas("btnSatinAlSilah2");
		Assert.True(ek.YesNoPanel.gameObject.activeSelf);
		Assert.Equal("(500 Gold)", ek.ItemFiyatiYesNoPanelText.text);
		Bas("SatinAlYesButton");
		// Weapon 2 costs 500: 650 - 500 leaves 150, and the pref holds the same amount.
		Assert.Equal(150, oyuncuUI.SkorInt);
		Assert.Equal(150, ObscuredPrefs.GetInt("SkorInt"));
		Assert.True(ObscuredPrefs.GetBool("Silah2SatinAlindiMi", false));
		// The button numbers count from 1 and the Weapons array from 0, so btnSatinAlSilah2 is
		// Weapons[1].
		Assert.Equal("Equip", ek.Weapons[1].GetComponent<EquipmentSELDENO>().SatinAlKusanText.text);
		// an owned piece is worn at a press
		Bas("btnSatinAlSilah1");
		// Saved as the 0-based index: pressing Silah1 stores 0 and pressing Silah2 stores 1.
		Assert.Equal(0, ObscuredPrefs.GetInt("indexKusanilmisSilah"));
		Bas("btnSatinAlSilah2");
		Assert.Equal(1, ObscuredPrefs.GetInt("indexKusanilmisSilah"));

		Bas("btnBirSonrakiEqPanel");
		Assert.True(Gorunur(ek.EquipmentPanel.GetChild(1).gameObject));
		Assert.False(ek.EquipmentPanel.GetChild(0).gameObject.activeSelf);
		Bas("btnSatinAlChest1");
		Bas("SatinAlYesButton");
		// The first chest costs 100, which takes 150 down to 50.
		Assert.Equal(50, oyuncuUI.SkorInt);

		// closing puts the pieces on: stitched to the player's bones; the weapon adds to melee damage, the chest to armour
		Bas("GenelMenudenGamePanele");
		Assert.Equal(1f, Time.timeScale);
		// 25 is the base 10 plus the 15 the bought weapon adds.
		Assert.Equal(25f, mek.GetirSilahHasari());
		Assert.Equal(zirh + 5f, mek.GetirToplamEquipmentZirhi());
		var deri = ek.kusanilmisChest.GetComponent<SkinnedMeshRenderer>();
		Assert.Equal(oyuncuUI.transform, ek.kusanilmisChest.transform.parent);
		// The chest's skinned mesh is bound to the player's own Chest and Spine bones, and its
		// root bone is the player's Chest.
		Assert.Equal(new[] { "Chest", "Spine" }, deri.bones.Select(b => b.name));
		Assert.True(deri.bones.All(b => b.IsChildOf(oyuncuUI.transform.Find("Armature"))));
		Assert.Equal(oyuncuUI.transform.Find("Armature/Hips/Spine/Chest"), deri.rootBone);

		// After the reload, the worn pieces and the damage are rebuilt from the saved prefs.
		Ac();
		ek = Object.FindObjectOfType<EquipmentKontrol>();
		Assert.Equal(1, ek.kusanilmisWeapon.GetComponent<EquipmentBilgileri>().ItemIndexi);
		Assert.Equal(0, ek.kusanilmisChest.GetComponent<EquipmentBilgileri>().ItemIndexi);
		Assert.True(ek.Chests[0].GetComponent<EquipmentSELDENO>().satinAlinmisMi);
		Assert.Equal(25f, Object.FindObjectOfType<OyuncuMekanikleriUI>().GetirSilahHasari());
	}

	[Fact]
	public void G2_MagicMarketSellsPotionsFor200GoldAndWarnsWhenShort()
	{
		// With 250 gold, one heal potion at 200 leaves 50, too little for the mana potion pressed
		// next.
		ObscuredPrefs.SetInt("SkorInt", 250);
		Ac();
		var market = Object.FindObjectOfType<BuyuluMarketKontrol>();
		Bas("MagicStoreButon");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Gorunur(market.BuyuluMarketPanel));
		Assert.Equal("200 Gold", market.HealPotFiyati.text);
		Bas("btnSatinAlHealPotu");
		Assert.Equal(50, oyuncuUI.SkorInt);
		Assert.Equal(1, oyuncuUI.healPotMiktari);
		Assert.Equal(1, ObscuredPrefs.GetInt("HealPotMiktari"));
		Bas("btnSatinAlManaPotu");
		Assert.True(market.YetersizAltinText.enabled);
		Assert.Equal(0, oyuncuUI.manaPotMiktari);
		Assert.Equal(50, oyuncuUI.SkorInt);
		Bas("BuyuluMarkettenGamePanele");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Gorunur(market.GamePanel));
		// The HUD's potion count shows the purchase once the game panel is back.
		Assert.Equal("1", oyuncuUI.HealPotMiktariText.text);
	}

	[Fact]
	public void G3_LootOpensAndTakesOneOrAllIntoTheSavedBagWhichShowsThem()
	{
		Ac();
		var loot = LootBirak(new Vector3(0, 0, 3), 0, 1, 3);
		Bekle(0.2f);
		// A loot 3 units away makes the interaction button show.
		Assert.True(lm.LootEtkilesimButonu.gameObject.activeSelf);
		Bas("btnLootEtkilesim");
		Assert.Equal(lm.LootEkraniImageBuyuklugu, lm.LootEkrani.sizeDelta);
		Assert.Equal(new[] { "Wolf Pelt", "Sharp Fang", "Healing Herb" }, lm.LootEkrani.GetComponentsInChildren<ItemBilgileri>().Select(i => i.GetComponentInChildren<Text>().text));
		// btnLootAl1 takes the loot's second item, index 1, into bag slot 0.
		Bas("btnLootAl1");
		Assert.Equal(1, lm.CantadakiItemler[0]);
		Bas("btnTumLootuAl");
		Bekle(0.1f);
		// Taking all appends the remaining items 0 and 3 after it; -1 marks the next empty slot.
		Assert.Equal(new[] { 1, 0, 3, -1 }, lm.CantadakiItemler.Take(4));
		// The loot is destroyed once it is emptied, and its screen shrinks to zero.
		Assert.False(loot);
		Assert.Equal(Vector2.zero, lm.LootEkrani.sizeDelta);

		Bas("btnInventoryPanel1");
		Assert.True(Gorunur(lm.InventoryPanel.gameObject));
		// The inventory lists the bag in slot order 1, 0, 3.
		Assert.Equal(new[] { "Sharp Fang", "Wolf Pelt", "Healing Herb" }, lm.InventoryPanel.GetComponentsInChildren<Text>().Select(t => t.text));
		Bas("btnInventoryPaneldenGamePanele");
		Assert.True(Gorunur(lm.GamePanel.gameObject));
		Assert.False(lm.InventoryPanel.gameObject.activeSelf);

		Ac();
		// The bag is read back from the saved prefs after the reload.
		Assert.Equal(new[] { 1, 0, 3, -1 }, lm.CantadakiItemler.Take(4));
	}

	[Fact]
	public void G4_ChestHerbAndCratePayGoldInTheirRangeAndComeBackAfterTheirInterval()
	{
		Ac();
		// Only the first item of each spawner is used.
		var spawnerlar = new[] { "SandikSpawner", "SifaliOtSpawner", "KutuSpawner" }.Select(ad => GameObject.Find(ad).GetComponent<CollectableSpawnerGorevsiz>()).ToArray();
		var esyalar = spawnerlar.Select(s => s.itemler[0]).ToArray();
		foreach (GameObject esya in esyalar)
		{
			int altin = oyuncuUI.SkorInt;
			// The player is placed directly on the item; each pickup must pay 50 to 100 gold and
			// show the matching popup.
			oyuncuUI.transform.position = esya.transform.position;
			Bekle(0.1f);
			int kazanilan = oyuncuUI.SkorInt - altin;
			Assert.InRange(kazanilan, 50, 100);
			Assert.Equal(oyuncuUI.SkorInt, ObscuredPrefs.GetInt("SkorInt"));
			Assert.Contains(Oyun.GorunenYazilar(), t => t.text == kazanilan + " Gold earned");
		}
		// Only the crate adds to the broken-crate count, and the count is 1.
		Assert.Equal(1, ObscuredPrefs.GetInt("KirilanKutuMiktari"));
		oyuncuUI.transform.position = Vector3.zero;
		// the chest stays open for 5 s; every slot fills again after its interval
		Bekle(5.1f);
		Assert.True(esyalar.All(e => !e));
		// The longest interval minus the 5 s already waited lets every slot refill.
		Bekle(spawnerlar.Max(s => s.olusmaAraligi) - 5f);
		Assert.True(spawnerlar.All(s => s.itemler[0] && s.olusturulabilirMi[0]));
	}

	[Fact]
	public void G5_GeneralMenuSwitchesItsFourScreensAndClosesBackToTheRunningGame()
	{
		Ac();
		var gm = Object.FindObjectOfType<GenelMenuManager>();
		GameObject oyunPaneli = gm.GamePanel;
		string[] butonlar = { "btnStatPanel1", "btnSkillPanel1", "btnEquipmentPanel2", "btnAchievementPanel3", "btnStatPanel4" };
		// The screen index each button should open, in order; for example btnEquipmentPanel2 opens
		// screen 2.
		int[] ekranlar = { 0, 1, 2, 3, 0 };
		for (int i = 0; i < butonlar.Length; i++)
		{
			Bas(butonlar[i]);
			Assert.Equal(0f, Time.timeScale);
			Assert.False(oyunPaneli.activeSelf);
			Assert.Equal(ekranlar[i], gm.seciliPanelIndexi);
			// Exactly the selected one of the four screens is active.
			for (int e = 0; e < 4; e++)
				Assert.Equal(e == ekranlar[i], gm.GenelMenuPanel.GetChild(e).gameObject.activeInHierarchy);
		}
		Assert.True(gm.StatEkraniKontrol.statEkraniAcikMi);
		Assert.False(gm.AchievementsManager.achiPaneliAcikMi);

		Bas("GenelMenudenGamePanele");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Gorunur(oyunPaneli));
		Assert.False(gm.GenelMenuPanel.gameObject.activeSelf);
		Assert.False(gm.StatEkraniKontrol.statEkraniAcikMi || gm.SkillSecmeEkraniKontrol.skillSecmeEkraniAcikMi || gm.EquipmentKontrol.equipmentEkraniAcikMi);
		// Closing the menu also turns the joystick's horizontal axis back on.
		Assert.True(InputManager.GetAxisEnable("Joystick", "Horizontal"));
	}

	[Fact]
	public void ALootThatGoesLetsGoOfThePromptAndLeavesAnotherLootsScreen()
	{
		Ac();
		// the game's clock runs five times faster; a loot lasts 30 s of it
		Time.timeScale = 5;
		var uzaktaki = LootBirak(new Vector3(0, 0, 30), 0);
		Bekle(4);
		var yakindaki = LootBirak(new Vector3(0, 0, 3), 1);
		Bekle(0.2f);
		Bas("btnLootEtkilesim");
		Bekle(2.2f);
		// By now the far loot has existed for 4 + 0.2 + 2.2 = 6.4 s and has expired. The near loot
		// is still the selected one, and its screen stays open.
		Assert.False(uzaktaki);
		Assert.Equal(yakindaki, lm.SeciliLoot);
		Assert.Equal(lm.LootEkraniImageBuyuklugu, lm.LootEkrani.sizeDelta);
		// a loot taken to the last item does not take the prompt back before it goes
		Bas("btnTumLootuAl");
		Bekle(0.1f);
		Assert.False(yakindaki);
		Assert.False(lm.LootEtkilesimButonu.gameObject.activeSelf);

		// a loot that expires while its prompt shows takes the prompt with it
		var son = LootBirak(new Vector3(0, 0, 3), 2);
		Bekle(0.2f);
		Assert.Equal(son, lm.SeciliLoot);
		// 0.2 + 6.2 = 6.4 s is past the loot's 6 s, so it expires while its prompt is showing.
		Bekle(6.2f);
		Assert.False(son);
		Assert.False(lm.LootEtkilesimButonu.gameObject.activeSelf);
		Assert.Null(lm.SeciliLoot);
		// The global time scale is put back to normal for whatever runs next.
		Time.timeScale = 1;
	}

	[Fact]
	public void AFullBagLeavesWhatDoesNotFitInTheLoot()
	{
		// Bag slots 0 to 8 are filled with item 2, which leaves only slot 9 free.
		for (int j = 0; j < 9; j++) ObscuredPrefs.SetInt("CantadakiItem" + j, 2);
		Ac();
		var loot = LootBirak(new Vector3(0, 0, 3), 0, 1, 4);
		Bekle(0.2f);
		Bas("btnLootEtkilesim");
		Bas("btnTumLootuAl");
		Bekle(0.1f);
		Assert.Equal(0, lm.CantadakiItemler[9]);
		Assert.True(loot);
		// Item 0 went into slot 9, so its entry in the loot became -1, while items 1 and 4 stay in
		// the loot, whose screen remains open.
		Assert.Equal(new[] { -1, 1, 4 }, loot.DusenItemler.Take(3));
		Assert.Equal(lm.LootEkraniImageBuyuklugu, lm.LootEkrani.sizeDelta);

		// picking an item's image with the bag full keeps the image
		Bas("btn4");
		Bekle(0.1f);
		// The image of item 4 is still on the loot screen.
		Assert.Contains(lm.LootEkrani.GetComponentsInChildren<ItemImage>(), i => i.itemIndex == 4);
	}
}
