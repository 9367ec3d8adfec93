using UnityEngine;
using UnityEngine.UI;

/// <summary>Enemy spawners, enemies, friendly NPCs and the skirmish tower (jobs E1-E5).</summary>
public static partial class Sahneler
{
	/// <summary>
	/// The holder of this part's prefabs: inactive, so the prefabs in it never run but their copies (active roots) do;
	/// under an active root so that Doldur reaches them.
	/// </summary>
	static GameObject dusmanPrefablari;

	static void KurDusmanlar()
	{
		BosKalanlar.UnionWith(new[] { "saldirilanKisi" });
		dusmanPrefablari = Nesne("DusmanPrefablari", Nesne("DusmanPrefabKoku"));
		dusmanPrefablari.SetActive(false);

		// the current enemy's health bar on the HUD (CurrentEnemyHealth finds it by name)
		var saglikUI = Nesne("CurrentEnemyHealthUI", GamePanelNesnesi, typeof(RectTransform), typeof(Slider));
		saglikUI.GetComponent<Slider>().maxValue = 60;
		saglikUI.AddComponent<CurrentEnemyHealth>();

		// the gold pickup and the two popups the kill shows
		var altinYazisi = Nesne("AltinKazandinYazisi", dusmanPrefablari, typeof(RectTransform), typeof(Text), typeof(YaziyiAsagiKaydir));
		var tecrubeYazisi = Nesne("TecrubeKazandinYazisi", dusmanPrefablari, typeof(RectTransform), typeof(Text), typeof(YaziyiAsagiyaKaydirTecrube));
		var altin = Nesne("ToplanabilirAltin", dusmanPrefablari, typeof(BoxCollider));
		altin.GetComponent<BoxCollider>().isTrigger = true;
		altin.GetComponent<BoxCollider>().size = new Vector3(1.5f, 2, 1.5f);
		altin.AddComponent<ToplanabilirAltin>().AltinKazandinText = altinYazisi;

		switch (Application.loadedLevelName)
		{
			case "Realm1":
				KurSpawner("KurtBolgesi", "Kurt", 16, new Vector3(-30, 0, 30), false, altin, tecrubeYazisi);
				KurNpcler(new Vector3(15, 0, 15));
				break;
			case "Realm2":
				KurSpawner("HaydutBolgesi", "Haydut", 15, new Vector3(30, 0, 50), true, altin, tecrubeYazisi);
				KurNpcler(new Vector3(10, 0, 12));
				break;
			case "RealmSkirmish":
				KurKule(new Vector3(0, 0, 30), altin, tecrubeYazisi);
				break;
		}
	}

	/// <summary>
	/// An enemy prefab: its scripts, the clips they name, an agent and controller; child 0 is the health canvas
	/// with the slider as its child 0, the last child carries the body's box collider.
	/// </summary>
	static GameObject DusmanPrefabi(string tur, int dusmanIndexi, bool dolan2yle, GameObject tecrubeYazisi)
	{
		var mob = Nesne(tur, dusmanPrefablari, typeof(Animation), typeof(NavMeshAgent), typeof(CharacterController), typeof(AudioSource));
		mob.tag = tur;
		var anim = mob.GetComponent<Animation>();
		foreach (var (ad, sure, dongu) in new[] { ("idle", 2f, true), ("walk", 1f, true), ("run", 0.8f, true), ("combat_idle", 1.5f, true),
			("attack1", 0.7f, false), ("attack2", 0.9f, false), ("hit", 0.4f, false), ("death", 1f, false) })
			anim.AddClip(new AnimationClip { length = sure, wrapMode = dongu ? WrapMode.Loop : WrapMode.Once }, tur + "_" + ad);
		var canvas = Nesne("DusmanCanvas", mob, typeof(RectTransform), typeof(Canvas));
		canvas.transform.localPosition = new Vector3(0, 2.5f, 0);
		Nesne("DusmanCanBari", canvas, typeof(RectTransform), typeof(Slider));
		Nesne("Govde", mob, typeof(BoxCollider)).transform.localPosition = new Vector3(0, 0.5f, 0);

		var hasarVer = mob.AddComponent<HasarVer>();
		hasarVer.dusmanIndexi = dusmanIndexi;
		hasarVer.TecrubeKazandinText = tecrubeYazisi;
		hasarVer.olmeAnimasyonu = tur + "_death"; hasarVer.hitAnimasyonu = tur + "_hit"; hasarVer.kosmaAnimasyonu = tur + "_run";
		hasarVer.sakinIdleAnimasyonuIsmi = tur + "_idle"; hasarVer.dovusIdleAnimasyonuIsmi = tur + "_combat_idle";
		hasarVer.hitAnimasyonSuresi = 0.4f; hasarVer.olmeAnimasyonuSuresi = 1f;
		var saldir = mob.AddComponent<Saldir>();
		saldir.saldiriAnimasyonuIsmi_1 = tur + "_attack1"; saldir.saldiriAnimasyonuIsmi_2 = tur + "_attack2";
		saldir.kosmaAnimasyonu = tur + "_run"; saldir.sakinIdleAnimasyonuIsmi = tur + "_idle";
		saldir.dovusIdleAnimasyonuIsmi = tur + "_combat_idle"; saldir.hitAnimasyonu = tur + "_hit";
		saldir.slottanAzamiUzaklik = 20f;
		saldir.idleSuresi = 1f;
		var hasarAl = mob.AddComponent<OyuncuHasarAl>();
		hasarAl.saldiriAnimasyonuIsmi_1 = saldir.saldiriAnimasyonuIsmi_1; hasarAl.saldiriAnimasyonuIsmi_2 = saldir.saldiriAnimasyonuIsmi_2;
		hasarAl.hitAnimasyonuGecikme_1 = 0.2f; hasarAl.hitAnimasyonuGecikme_2 = 0.3f;
		mob.AddComponent<SkillHasarVer>();
		if (dolan2yle)
		{
			var d = mob.AddComponent<dolan2>();
			d.idleIsmi = tur + "_idle"; d.yurumeAnimasyonuIsmi = tur + "_walk";
		}
		else
		{
			var d = mob.AddComponent<dolan>();
			d.yurumeAnimasyonu = tur + "_walk"; d.idleAnimasyonu = tur + "_idle";
		}
		return mob;
	}

	/// <summary>A slot (spawn point) with the waypoints dolan and NpcDolan walk: the given ones, or a small square beside it.</summary>
	static GameObject Slot(string ad, GameObject ebeveyn, Vector3 konum, params Vector3[] noktalar)
	{
		var slot = Nesne(ad, ebeveyn);
		slot.transform.position = konum;
		slot.AddComponent<DolanmaBilgileri>().dolanmaNoktalari = noktalar.Length > 0 ? noktalar : new[] {
			konum + new Vector3(4, 0, 0), konum + new Vector3(4, 0, 4), konum + new Vector3(0, 0, 4), konum };
		return slot;
	}

	/// <summary>
	/// A region (SpawnerKontrol) holding one Spawner with three slots around the centre; the slots are tagged
	/// DefeatableSlot so despawning keeps them. Bandits walk dolan2's named points (BosAraNoktaYardimcisi_0..24).
	/// </summary>
	static void KurSpawner(string ad, string tur, int dusmanIndexi, Vector3 merkez, bool dolan2yle, GameObject altin, GameObject tecrubeYazisi)
	{
		var bolge = Nesne(ad);
		bolge.transform.position = merkez;
		bolge.AddComponent<SpawnerKontrol>();
		var spawnerNesnesi = Nesne(tur + "Spawner", bolge);
		var spawner = spawnerNesnesi.AddComponent<Spawner>();
		spawner.Mob = DusmanPrefabi(tur, dusmanIndexi, dolan2yle, tecrubeYazisi);
		spawner.Altin = altin;
		spawner.spawnerOlusmaMesafesi = 40;
		spawner.mobCani = 60;
		spawner.mobHasari = 8;
		spawner.mobAltinDegeri = 40;
		spawner.mobTecrubeDegeri = 25;
		spawner.mobTipi = tur;
		spawner.mobAdi = tur;
		spawner.olusmaAraligi = 5;
		spawner.dusebilecekItemler = tur == "Kurt" ? new[] { 0, 1 } : new[] { 2, 4 };
		spawner.dusebilecekItemIhtimalleri = new[] { 100, 50 };
		// slot 0 patrols to and fro on the line from the start (the way toward the village), the others walk a square
		Vector3[] yerler = { merkez * 0.8f, merkez + new Vector3(-4, 0, -2), merkez + new Vector3(2, 0, 6) };
		spawner.SpawnerKonumu = new GameObject[yerler.Length];
		for (int i = 0; i < yerler.Length; i++)
		{
			spawner.SpawnerKonumu[i] = i == 0 ? Slot("SpawnerKonumu0", spawnerNesnesi, yerler[0], merkez, yerler[0]) : Slot("SpawnerKonumu" + i, spawnerNesnesi, yerler[i]);
			spawner.SpawnerKonumu[i].tag = "DefeatableSlot";
		}
		spawner.moblar = new GameObject[yerler.Length];
		spawner.olusturulabilirMi = new[] { true, true, true };
		spawner.olusturmaSayaclari = new float[yerler.Length];

		if (dolan2yle)
		{
			// dolan2's route: 25 named points on a ring around the centre, each walker starting at point 0
			var noktalar = Nesne("AraNoktalar", bolge);
			var araNoktalar = new GameObject[25];
			for (int i = 0; i < 25; i++)
			{
				araNoktalar[i] = Nesne("BosAraNoktaYardimcisi_" + i, noktalar);
				float aci = i * Mathf.PI * 2 / 25;
				araNoktalar[i].transform.position = merkez + new Vector3(Mathf.Cos(aci) * 12, 0, Mathf.Sin(aci) * 12);
			}
			var d2 = spawner.Mob.GetComponent<dolan2>();
			d2.araNoktalar = araNoktalar;
			d2.oAnkiAranokta = araNoktalar[0];
		}
	}

	/// <summary>Villagers: an NpcSpawner with two slots and their waypoints; each villager greets (NpcDolan) and shows its name label (NPC).</summary>
	static void KurNpcler(Vector3 merkez)
	{
		var npcSpawnerNesnesi = Nesne("NpcSpawner");
		npcSpawnerNesnesi.transform.position = merkez;
		var npcSpawner = npcSpawnerNesnesi.AddComponent<NpcSpawner>();
		npcSpawner.NpcSlotlari = new[] { Slot("NpcSlotu0", npcSpawnerNesnesi, merkez + new Vector3(-6, 0, 0)), Slot("NpcSlotu1", npcSpawnerNesnesi, merkez + new Vector3(6, 0, 2)) };
		string[] isimler = { "Villager Aren", "Villager Lysa" };
		npcSpawner.Npcler = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			var npc = Nesne("BasibosKoylu" + i, dusmanPrefablari, typeof(Animation), typeof(NavMeshAgent), typeof(AudioSource));
			npc.tag = "BasibosNpc";
			var anim = npc.GetComponent<Animation>();
			anim.AddClip(new AnimationClip { length = 2f, wrapMode = WrapMode.Loop }, "idle");
			anim.AddClip(new AnimationClip { length = 1f, wrapMode = WrapMode.Loop }, "walk");
			anim.AddClip(new AnimationClip { length = 1.5f }, "salute");
			var konusma = Nesne("NPCCanvas", npc, typeof(RectTransform), typeof(Canvas));
			konusma.transform.localPosition = new Vector3(0, 2.5f, 0);
			Yazi("NPCKonusmaText", konusma);
			konusma.SetActive(false);
			var etiket = Nesne("IsimEtiketi", npc, typeof(RectTransform), typeof(Canvas));
			etiket.transform.localPosition = new Vector3(0, 2.2f, 0);
			Yazi("IsimText", etiket, isimler[i]);
			etiket.SetActive(false);
			var dolanNpc = npc.AddComponent<NpcDolan>();
			dolanNpc.idleAnimasyonuIsmi = "idle";
			dolanNpc.yurumeAnimasyonuIsmi = "walk";
			dolanNpc.NPCKonusmaTextleri = new[] { "NpcSelam1", "NpcSelam2" };
			dolanNpc.selamSesleri = new[] { Ses("NpcSelam1", 1f), Ses("NpcSelam2", 1f) };
			npc.AddComponent<NPC>().Text = etiket;
			npcSpawner.Npcler[i] = npc;
		}
	}

	/// <summary>The skirmish tower: its children are the slots, five per bolum (three waves), then the mobs it spawns.</summary>
	static void KurKule(Vector3 konum, GameObject altin, GameObject tecrubeYazisi)
	{
		var kule = Nesne("BuyuluKule");
		kule.transform.position = konum;
		for (int b = 0; b < 3; b++)
			for (int i = 0; i < 5; i++)
			{
				float aci = i * Mathf.PI * 2 / 5;
				Slot("KuleSlotu" + (b * 5 + i), kule, konum + new Vector3(Mathf.Cos(aci) * 8, 0, Mathf.Sin(aci) * 8));
			}
		var kuleSpawner = kule.AddComponent<BuyuluKuleSpawner>();
		// the tower sets no stats on what it spawns: its wolves carry their own
		kuleSpawner.Mob = DusmanPrefabi("Kurt", 16, false, tecrubeYazisi);
		var hasarVer = kuleSpawner.Mob.GetComponent<HasarVer>();
		hasarVer.Can = hasarVer.azamiCan = 40;
		hasarVer.Skor = 40;
		hasarVer.TecrubeDegeri = 30;
		kuleSpawner.Mob.GetComponent<OyuncuHasarAl>().dusmanHasari = 3;
		kuleSpawner.Altin = altin;
	}
}
