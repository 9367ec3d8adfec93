using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Camera follow and shake, music, the minimap, the world map, effects and debug helpers (jobs J1-J6).</summary>
public static partial class Sahneler
{
	/// <summary>Village teleport points of the world map (btnKoy1Teleport is index 0): five in Realm1, three in Realm2.</summary>
	public static readonly Vector3[] Realm1Koyleri = { new Vector3(2, 0, -3), new Vector3(36, 0, 6), new Vector3(56, 0, 56), new Vector3(-16, 0, -36), new Vector3(76, 0, -10) };
	public static readonly Vector3[] Realm2Koyleri = { new Vector3(6, 0, -3), new Vector3(-36, 0, -36), new Vector3(4, 0, 44) };
	/// <summary>A rocky hill (tag Zemin) the camera must keep out of: spans x -70..-50, y up to 6, z -10..10.</summary>
	public static readonly Vector3 TepeKonumu = new Vector3(-60, 0, 0);
	/// <summary>Where the debug helpers stand, away from the game's places.</summary>
	public static readonly Vector3 DenemeAlani = new Vector3(100, 0, 110);

	static void KurDunyaParcalari()
	{
		// the camera rig: the wheel stands on the player and turns (OyuncuHareket swings it behind the player); the
		// camera follows it, off until the music script's Start turns it on
		var cark = Nesne("KameraCark");
		Baglar["KameraCark"] = cark;
		Kamera.AddComponent<SELDENOKamera>().enabled = false;

		// music: the camera's own source plays the village tracks, child 0 the fight music, child 1 a second channel,
		// child 2 the death music; child 3 is the ground sensor (a small trigger that reports the hill)
		var muzik = Kamera.AddComponent<OyunIciMuzikDenetleyici>();
		Nesne("MuzikKaynagi3", Kamera, typeof(AudioSource));
		Nesne("OlumMuzigiKaynagi", Kamera, typeof(AudioSource));
		muzik.listArkaPlanMuzikVillage = Enumerable.Range(0, 6).Select(i => Ses("KoyMuzigi" + i, 3f)).ToArray();
		muzik.listArkaPlanMuzikFight = new[] { Ses("KavgaMuzigi0", 4f), Ses("KavgaMuzigi1", 4f) };
		muzik.olumMuzigi = Ses("OlumMuzigi", 3f);
		var sensor = Nesne("ZeminSensoru", Kamera, typeof(BoxCollider), typeof(Rigidbody));
		sensor.GetComponent<BoxCollider>().isTrigger = true;
		sensor.GetComponent<BoxCollider>().size = Vector3.one * 0.5f;
		sensor.GetComponent<Rigidbody>().isKinematic = true;
		sensor.AddComponent<TerraineGirmeyiEngeller>();
		var tepe = Nesne("Tepe", null, typeof(BoxCollider));
		tepe.tag = "Zemin";
		tepe.transform.position = TepeKonumu;
		tepe.GetComponent<BoxCollider>().size = new Vector3(20, 12, 20);

		// the minimap: a camera above the player drawing into a texture that the game panel shows
		var minimap = Nesne("MinimapKamera", null, typeof(Camera));
		minimap.transform.position = new Vector3(0, 100, 0);
		minimap.GetComponent<Camera>().orthographic = true;
		minimap.GetComponent<Camera>().targetTexture = new RenderTexture(256, 256, 16);
		minimap.AddComponent<MinimapKameraKontrol>();
		Nesne("Minimap", GamePanelNesnesi, typeof(RectTransform)).AddComponent<RawImage>().texture = minimap.GetComponent<Camera>().targetTexture;

		// the world map: its control sits beside the panels (the panels are switched off while hidden); the map
		// panel holds the markers, the village buttons, the close button and the title
		GameObject haritaPanel = ArayuzRealm.HaritaPanel;
		var harita = Nesne("HaritaKontrol", Arayuz, typeof(RectTransform), typeof(AudioSource)).AddComponent<HaritaKontrol>();
		harita.HaritaPanel = haritaPanel;
		harita.haritaOyuncuIsareti = Resim("HaritaOyuncuIsareti", haritaPanel).gameObject;
		harita.HaritaHolyShineIsareti = Resim("HaritaHolyShineIsareti", haritaPanel).gameObject;
		harita.HaritaHolyShineIsareti.GetComponent<Image>().enabled = false;
		harita.sfxButonlar = new[] { Ses("HaritaButonSesi", 0.2f), Ses("IsinlanmaSesi", 1f) };
		harita.koyIsinlanmaKonumlari = Application.loadedLevelName == "Realm2" ? Realm2Koyleri : Realm1Koyleri;
		ButonResmi("HaritaButonu", GamePanelNesnesi);
		ButonResmi("HaritaPaneldenGamePanele", haritaPanel);
		for (int i = 1; i <= harita.koyIsinlanmaKonumlari.Length; i++)
			ButonResmi("btnKoy" + i + "Teleport", haritaPanel);
		var baslik = Yazi("HaritaBasligi", haritaPanel);
		baslik.gameObject.AddComponent<XLocalize>().Key = "HaritaBasligi";

		// the realm's name on the game panel: gradient text whose top colour pulses with its colour tween
		var bolgeAdi = Yazi("BolgeAdi", GamePanelNesnesi, Application.loadedLevelName);
		bolgeAdi.transform.localPosition = new Vector3(0, 320, 0);
		var renk = bolgeAdi.gameObject.AddComponent<XTweenColor>();
		renk.from = new Color(1f, 0.84f, 0f); renk.to = new Color(1f, 0.4f, 0f); renk.duration = 2f; renk.loop = true;
		bolgeAdi.gameObject.AddComponent<XGradient>();

		// billboards: the first village's sign turns to the camera, the second keeps the camera's facing without roll;
		// the player's preview model keeps its name canvas hidden
		Vector3[] koyler = harita.koyIsinlanmaKonumlari;
		var tabela1 = Nesne("Koy1Tabelasi", null, typeof(RectTransform), typeof(Canvas));
		tabela1.transform.position = koyler[0] + new Vector3(0, 3, 4);
		tabela1.AddComponent<SmoothLookAtCanvas2>().target = Kamera;
		var tabela2 = Nesne("Koy2Tabelasi", null, typeof(RectTransform), typeof(Canvas));
		tabela2.transform.position = koyler[1] + new Vector3(0, 3, 4);
		tabela2.AddComponent<RotasyonSabitle>();
		var onizleme = Nesne("OyuncuOnizleme");
		onizleme.transform.position = DenemeAlani + new Vector3(0, 0, 10);
		Nesne("OyuncuCanvas", onizleme, typeof(RectTransform), typeof(Canvas));
		onizleme.AddComponent<ChildiKaldir>();

		// the debug helpers, each on its own object at the test ground: A saves the minimap's texture as a PNG
		// "render.png" in the save folder, X/C hide and show a mesh, the legacy keyboard player (WSQE move, A/D
		// turn, Space jumps off ground tagged Terrain) and the
		// legacy mechanics (on the stand-in's platform, Android, OyuncuMekanikleri takes its mobile branch, not R/Space/F)
		Nesne("RenderKaydedici").AddComponent<renderImage2d>()._cameraWithRendTexture = minimap.GetComponent<Camera>();
		var gorunurluk = Nesne("GorunurlukDenemesi", null, typeof(MeshRenderer));
		gorunurluk.transform.position = DenemeAlani + new Vector3(5, 0, 0);
		gorunurluk.AddComponent<visibleKontrol>();
		var zemin = Nesne("DenemeZemini", null, typeof(BoxCollider));
		zemin.tag = "Terrain";
		zemin.transform.position = DenemeAlani + new Vector3(0, -0.5f, 0);
		zemin.GetComponent<BoxCollider>().size = new Vector3(40, 1, 40);
		var klavyeOyuncusu = Nesne("KlavyeOyuncusu", null, typeof(BoxCollider), typeof(Rigidbody));
		klavyeOyuncusu.transform.position = DenemeAlani + new Vector3(0, 0.5f, 0);
		klavyeOyuncusu.AddComponent<Player>();
		var mekanik = Nesne("MekanikDenemesi", null, typeof(Animation));
		mekanik.transform.position = DenemeAlani + new Vector3(-5, 0, 0);
		var animasyon = mekanik.GetComponent<Animation>();
		animasyon.AddClip(new AnimationClip { length = 0.633f }, "attack1");
		animasyon.AddClip(new AnimationClip { length = 1.3f }, "jump");
		animasyon.AddClip(new AnimationClip { length = 0.33f }, "block");
		var mekanikleri = mekanik.AddComponent<OyuncuMekanikleri>();
		mekanikleri.butonKontrol = Nesne("ButonKontrol", mekanik);
		BosKalanlar.Add("suAnkiDusman");
	}
}
