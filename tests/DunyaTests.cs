/*
 * Plays each world feature through OyunTesti's helpers. RealmAc opens a realm, Bas presses a
 * button by its name, joystick axes and keys move the player, and Bekle runs the game forward by
 * the given seconds. The checks then read scene objects through Sahneler. Sounds are read from
 * EngineHost.PlayedSounds filtered by name prefix, so other sounds in the same run don't disturb
 * the order under test. Positions that come from movement are compared within a tolerance.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TouchControlsKit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs J1-J6: the world map, minimap, music, camera, effects and debug helpers, in a realm started as the menu starts it.</summary>
public class DunyaTests : OyunTesti
{
	static Transform OyuncuT { get { return Sahneler.Oyuncu.transform; } }
	static AudioSource Kaynak(int cocuk) { return Sahneler.Kamera.transform.GetChild(cocuk).GetComponent<AudioSource>(); }
	/// <summary>
	/// Passes when the points are closer than pay, which is 0.01 unless given; on failure the
	/// message shows both vectors.
	/// </summary>
	static void YakinMi(Vector3 beklenen, Vector3 olan, float pay = 0.01f) { Assert.True(Vector3.Distance(beklenen, olan) < pay, beklenen + " != " + olan); }

	[Fact]
	public void J1_MapPausesWithMarkersTeleportsWithTheCompanionAndFadeThenCloses()
	{
		RealmAc("Realm1");
		var harita = Object.FindObjectOfType<HaritaKontrol>();
		var oyuncuUI = Sahneler.Oyuncu.GetComponent<OyuncuUI>();
		// hire Arlie the way the player does: talk to her by the village, pay, say goodbye
		oyuncuUI.SkorInt = 3000;
		OyuncuT.position = new Vector3(10, 0, -3);
		Bekle(0.1f);
		foreach (string b in new[] { "btnYoldasEtkilesim", "OyuncudanYoldasa_1", "OyuncudanYoldasa_2", "YoldasGoodbye" }) Bas(b);
		Transform arlie = GameObject.Find("Arlie").transform;
		Assert.True(arlie.GetComponent<Yoldas>().oyuncuylaBirlikteMi);

		OyuncuT.position = new Vector3(51, 0, 60);
		Sahneler.Oyuncu.GetComponent<OyuncuMekanikleriUI>().oyuncuKavgadaMi = true;
		Bas("HaritaButonu");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Gorunur(harita.HaritaPanel));
		Assert.False(harita.GamePanel.activeSelf);
		// For the player at (51, 0, 60), the marker sits at (-x / 5.1, -z / 6, 0) = (-10, -10, 0),
		// the same mapping checked below for the HolyShine marker.
		YakinMi(new Vector3(-10, -10, 0), harita.haritaOyuncuIsareti.transform.localPosition);
		Vector3 isaret = Sahneler.Baglar["HolyShine"].transform.position;
		Assert.True(harita.HaritaHolyShineIsareti.GetComponent<Image>().enabled);
		YakinMi(new Vector3(-isaret.x / 5.1f, -isaret.z / 6f, 0), harita.HaritaHolyShineIsareti.transform.localPosition);

		Bas("btnKoy3Teleport");
		YakinMi(Sahneler.Realm1Koyleri[2], OyuncuT.position);
		YakinMi(Sahneler.Realm1Koyleri[2] + new Vector3(2.5f, 0, 0), arlie.position, 0.5f);
		Assert.False(Sahneler.Oyuncu.GetComponent<OyuncuMekanikleriUI>().oyuncuKavgadaMi);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Gorunur(harita.GamePanel));
		Assert.False(harita.HaritaPanel.activeSelf);
		Assert.True(harita.EkranKararmasi.enabled);
		// At 1.5 s the fade is part way, with alpha between 0.4 and 0.6; by 3.1 s it has ended and
		// the image is disabled.
		Bekle(1.5f);
		Assert.InRange(harita.EkranKararmasi.color.a, 0.4f, 0.6f);
		Bekle(1.6f);
		Assert.False(harita.EkranKararmasi.enabled);
		// Only the map button sound and then the teleport sound match these prefixes, so no sound
		// is repeated.
		Assert.Equal(new[] { "HaritaButonSesi", "IsinlanmaSesi" }, EngineHost.PlayedSounds.Where(s => s.StartsWith("Harita") || s.StartsWith("Isinlanma")));

		Bas("HaritaButonu");
		Assert.True(Gorunur(harita.HaritaPanel));
		Bas("HaritaPaneldenGamePanele");
		Assert.True(Gorunur(harita.GamePanel));
		Assert.Equal(1f, Time.timeScale);
		YakinMi(Sahneler.Realm1Koyleri[2], OyuncuT.position);
		Assert.False(harita.EkranKararmasi.enabled);
	}

	[Fact]
	public void J1_MapStaysShutOverAPauseHidesAHiddenMarkerAndRealm2HasThreeVillages()
	{
		RealmAc("Realm1");
		var harita = Object.FindObjectOfType<HaritaKontrol>();
		Bas("btnKoy1Teleport");
		YakinMi(Vector3.zero, OyuncuT.position);
		// While the pause menu is open the map button does nothing; after resuming it works again.
		Bas("PauseMenuButonu");
		Bas("HaritaButonu");
		Assert.False(harita.HaritaPanel.activeSelf);
		Bas("ResumeGameButton");
		Sahneler.Baglar["HolyShine"].GetComponent<MapMarker2>().markerGizlensinMi = true;
		Bas("HaritaButonu");
		Assert.False(harita.HaritaHolyShineIsareti.GetComponent<Image>().enabled);
		Bas("HaritaPaneldenGamePanele");

		RealmAc("Realm2");
		harita = Object.FindObjectOfType<HaritaKontrol>();
		Assert.Equal(3, harita.koyIsinlanmaKonumlari.Length);
		Bas("HaritaButonu");
		Bas("btnKoy3Teleport");
		YakinMi(Sahneler.Realm2Koyleri[2], OyuncuT.position);
	}

	[Fact]
	public void J2_MinimapCameraFollowsThePlayerFromAbove()
	{
		RealmAc("Realm1");
		Transform minimap = Object.FindObjectOfType<MinimapKameraKontrol>().transform;
		InputManager.SetAxis("Joystick", "Vertical", 1f);
		InputManager.SetAxis("Joystick", "Horizontal", 0.5f);
		Bekle(1f);
		Assert.True(OyuncuT.position.z > 5f);
		// Stays 100 units above the player's x and z and looks straight down with 180 degrees of
		// yaw.
		YakinMi(new Vector3(OyuncuT.position.x, 100f, OyuncuT.position.z), minimap.position);
		YakinMi(new Vector3(90, 180, 0), minimap.eulerAngles, 0.1f);
	}

	[Fact]
	public void J3_VillageTracksInOrderFightMusicFadesBackAndDeathMusic()
	{
		RealmAc("Realm1");
		AudioSource koy = Sahneler.Kamera.GetComponent<AudioSource>(), kavga = Kaynak(0), olum = Kaynak(2);
		var mekanik = Sahneler.Oyuncu.GetComponent<OyuncuMekanikleriUI>();
		// The village tracks follow their numbers, changing every 3 s; the first plays at volume
		// 0.05 and the fourth at 0.5.
		Assert.Equal("KoyMuzigi0", koy.clip.name);
		Bekle(3f);
		Assert.Equal("KoyMuzigi1", koy.clip.name);
		Assert.Equal(0.05f, koy.volume);

		mekanik.oyuncuKavgadaMi = true;
		Bekle(0.1f);
		Assert.False(koy.isPlaying);
		Assert.True(kavga.isPlaying);
		Assert.StartsWith("KavgaMuzigi", kavga.clip.name);
		Assert.Equal(0.25f, kavga.volume);
		// The fight track fades to between 0.1 and 0.2 two seconds later while the village stays
		// silent. Once the fight track stops, the village music carries on with the next track
		// rather than the first.
		mekanik.oyuncuKavgadaMi = false;
		Bekle(2f);
		Assert.InRange(kavga.volume, 0.1f, 0.2f);
		Assert.False(koy.isPlaying);
		Bekle(3.1f);
		Assert.False(kavga.isPlaying);
		Assert.Equal("KoyMuzigi2", koy.clip.name);
		Bekle(3f);
		Assert.Equal("KoyMuzigi3", koy.clip.name);
		Assert.Equal(0.5f, koy.volume);
		Assert.Equal(new[] { "KoyMuzigi0", "KoyMuzigi1", "KoyMuzigi2", "KoyMuzigi3" }, EngineHost.PlayedSounds.Where(s => s.StartsWith("KoyMuzigi")));

		// Health below zero kills the player: the village clip is cleared, and the death music
		// starts and is still playing 3.5 s later.
		Sahneler.Oyuncu.GetComponent<OyuncuUI>().OyuncuCani = -1f;
		Bekle(0.1f);
		Assert.True(Sahneler.Oyuncu.GetComponent<OyuncuUI>().olduMu);
		Assert.Null(koy.clip);
		Assert.True(olum.isPlaying);
		Assert.Equal("OlumMuzigi", olum.clip.name);
		Bekle(3.5f);
		Assert.True(olum.isPlaying);
	}

	[Fact]
	public void J4_CameraFollowsThePlayerShakesOnFireSwordAndKeepsOutOfTheHill()
	{
		RealmAc("Realm1");
		var kamera = Sahneler.Kamera.GetComponent<SELDENOKamera>();
		Assert.True(kamera.enabled);
		Assert.Same(kamera, KameraEfekti.CameraFX);
		InputManager.SetAxis("Joystick", "Vertical", 1f);
		Bekle(1f);
		InputManager.SetAxis("Joystick", "Vertical", 0f);
		Bekle(0.1f);
		// The follow point is 5 up and 8 behind the player, and the camera looks at a point 1.5
		// above the player's position.
		Vector3 takip = OyuncuT.position + new Vector3(0, 5, -8);
		YakinMi(takip, kamera.transform.position);
		Assert.True(Vector3.Angle(kamera.transform.forward, OyuncuT.position + Vector3.up * 1.5f - kamera.transform.position) < 0.1f);

		// The fire sword shakes the camera more than 0.1 off the follow point; by 0.6 s the shake
		// is over and the camera is back on it.
		Bas("spellButtonFireSword");
		Bekle(0.1f);
		Assert.True(kamera.kameraSarsilsinMi);
		Assert.True(Vector3.Distance(takip, kamera.transform.position) > 0.1f);
		Bekle(0.5f);
		Assert.False(kamera.kameraSarsilsinMi);
		YakinMi(takip, kamera.transform.position);

		// north of the hill the camera behind the player would sit inside it; it rises until it is out
		OyuncuT.position = Sahneler.TepeKonumu + new Vector3(0, 0, 14);
		Bekle(2f);
		var sensor = kamera.GetComponentInChildren<TerraineGirmeyiEngeller>();
		// Beside the hill the camera rises above its usual height of 5, to between 6 and 7.
		Assert.True(kamera.transform.position.y > 6f);
		Assert.True(kamera.transform.position.y < 7f);
		// Three seconds after the player moves away, the sensor no longer reports contact and the
		// camera is back at its usual offset.
		OyuncuT.position = new Vector3(0, 0, 30);
		Bekle(3f);
		Assert.False(sensor.KameraZemineDegiyorMu);
		YakinMi(OyuncuT.position + new Vector3(0, 5, -8), kamera.transform.position);
	}

	[Fact]
	public void J5_TweenGradientLocalisedLabelPopupsAndBillboards()
	{
		RealmAc("Realm1");
		// the realm name's colour tween runs from its start colour to its end colour in its 2 s, and back (it loops)
		GameObject bolgeAdi = GameObject.Find("BolgeAdi");
		// Colours are compared as Color32, so values that round to the same 8-bit channels count
		// as equal.
		var renk = bolgeAdi.GetComponent<XTweenColor>();
		Bekle(0.8f);
		Assert.Equal((Color32)Color.Lerp(renk.from, renk.to, 0.5f), (Color32)renk.value);
		Bekle(1f);
		Assert.Equal((Color32)renk.to, (Color32)renk.value);
		Assert.Equal((Color32)renk.to, (Color32)bolgeAdi.GetComponent<Text>().color);
		Bekle(2f);
		Assert.Equal((Color32)renk.from, (Color32)renk.value);

		// the text's mesh, built each frame its colour changes: the gradient's top takes the tween's value, the bottom keeps its own
		Bekle(0.3f);
		// Corners are picked by the sign of their position: the top-left one carries the tween's
		// colour and the bottom-left one stays black.
		List<UIVertex> koseler = bolgeAdi.GetComponent<Text>().BuiltVertices;
		Assert.Equal((Color32)renk.value, koseler.Single(k => k.position.y > 0 && k.position.x < 0).color);
		Assert.Equal((Color32)Color.black, koseler.Single(k => k.position.y < 0 && k.position.x < 0).color);

		Assert.Equal("World Map", Sahneler.ArayuzRealm.HaritaPanel.transform.Find("HaritaBasligi").GetComponent<Text>().text);

		// the gold popup of a chest the player walks into, and a wolf kill's XP popup made as HasarVer makes it: both
		// show their amounts, drift down 30 a second and fade 0.2 a second, and go after 5 s
		var sandik = GameObject.Find("SandikSpawner").GetComponent<CollectableSpawnerGorevsiz>();
		int altin = Sahneler.Oyuncu.GetComponent<OyuncuUI>().SkorInt;
		OyuncuT.position = sandik.itemler[0].transform.position;
		Bekle(0.1f);
		int kazanilan = Sahneler.Oyuncu.GetComponent<OyuncuUI>().SkorInt - altin;
		Text altinYazisi = Sahneler.GamePanelNesnesi.GetComponentsInChildren<YaziyiAsagiKaydir>().Single().GetComponent<Text>();
		OyuncuT.position = new Vector3(-4, 0, 4);
		Bekle(0.1f);
		var tecrube = (GameObject)Object.Instantiate(Object.FindObjectOfType<HasarVer>().TecrubeKazandinText, Vector3.zero, Quaternion.identity);
		Object.Destroy(tecrube, 5f);
		tecrube.transform.SetParent(Sahneler.GamePanelNesnesi.transform);
		tecrube.transform.localPosition = new Vector3(0, 200, 0);
		tecrube.GetComponent<YaziyiAsagiyaKaydirTecrube>().tecrubeMiktari = 40;
		Bekle(2.3f);
		Assert.Equal(kazanilan + " Gold earned", altinYazisi.text);
		Assert.Equal("40 XP earned", tecrube.GetComponent<Text>().text);
		Assert.InRange(altinYazisi.transform.localPosition.y, 122f, 128f);
		Assert.InRange(altinYazisi.color.a, 0.48f, 0.52f);
		// Set at y 200 and falling 30 a second, the XP text is at about 200 − 30 × 2.3 = 131 after
		// 2.3 s.
		Assert.InRange(tecrube.transform.localPosition.y, 129f, 133f);
		Bekle(2.7f);
		// Assert.False uses UnityEngine.Object's bool conversion, which is false once an object is
		// destroyed; 2.3 + 2.7 = 5 s have passed since the XP popup was made.
		Assert.False(altinYazisi);
		Assert.False(tecrube);

		// the first village's sign turns to the camera, the second keeps the camera's facing without roll, and the
		// preview keeps its name canvas hidden
		Transform tabela1 = GameObject.Find("Koy1Tabelasi").transform, kamera = Sahneler.Kamera.transform;
		Assert.True(Vector3.Angle(tabela1.forward, kamera.position - tabela1.position) < 1f);
		Transform tabela2 = GameObject.Find("Koy2Tabelasi").transform;
		// The second sign faces the same way as the camera within 0.1 degree, and its z rotation
		// stays 0 to three decimal places.
		Assert.True(Vector3.Angle(tabela2.forward, kamera.forward) < 0.1f);
		Assert.Equal(0f, tabela2.eulerAngles.z, 3);
		Transform canvas = GameObject.Find("OyuncuOnizleme").transform.Find("OyuncuCanvas");
		canvas.gameObject.SetActive(true);
		Bekle(0.05f);
		Assert.False(canvas.gameObject.activeSelf);
	}

	[Fact]
	public void J6_DebugKeysSaveThePngToggleTheMeshAndMoveTheKeyboardPlayers()
	{
		// The platform is changed for this test only; the finally block sets it back to Android
		// even when an assert fails.
		Application.platform = RuntimePlatform.WindowsPlayer;
		try
		{
			RealmAc("Realm1");
			Input.PressKey(KeyCode.A);
			EngineHost.Frame();
			// One A press and one frame write render.png into kayitKlasoru, whose first four bytes
			// must be the PNG signature.
			byte[] png = File.ReadAllBytes(Path.Combine(kayitKlasoru, "render.png"));
			Assert.Equal(new byte[] { 137, 80, 78, 71 }, png.Take(4));

			var mesh = GameObject.Find("GorunurlukDenemesi").GetComponent<MeshRenderer>();
			Input.PressKey(KeyCode.X);
			EngineHost.Frame();
			Assert.False(mesh.enabled);
			Input.PressKey(KeyCode.C);
			EngineHost.Frame();
			Assert.True(mesh.enabled);

			Transform klavye = GameObject.Find("KlavyeOyuncusu").transform;
			Vector3 basla = klavye.position;
			// Held because the second argument is true, until ReleaseKey: W for 1 s moves about 5
			// units along z, which is about 5 a second.
			Input.PressKey(KeyCode.W, true);
			Bekle(1f);
			Input.ReleaseKey(KeyCode.W);
			Assert.InRange(klavye.position.z - basla.z, 4.9f, 5.1f);
			float yon = klavye.eulerAngles.y;
			// D held for 0.9 s turns about 90 degrees, about 100 a second; DeltaAngle keeps the
			// difference correct across the wrap at 360.
			Input.PressKey(KeyCode.D, true);
			Bekle(0.9f);
			Input.ReleaseKey(KeyCode.D);
			Assert.InRange(Mathf.DeltaAngle(yon, klavye.eulerAngles.y), 89f, 91f);
			// One Space press lifts the player above 4 units within a frame, and the player is
			// back on the ground within 2 s.
			Input.PressKey(KeyCode.Space);
			EngineHost.Frame();
			Assert.False(klavye.GetComponent<Player>().yerdemi);
			Assert.True(klavye.position.y > 4f);
			Bekle(2f);
			Assert.True(klavye.GetComponent<Player>().yerdemi);

			var mekanik = GameObject.Find("MekanikDenemesi").GetComponent<OyuncuMekanikleri>();
			Input.PressKey(KeyCode.R);
			EngineHost.Frame();
			Assert.True(mekanik.GetComponent<Animation>().IsPlaying("attack1"));
			Bekle(0.7f);
			Assert.False(mekanik.saldiriyorMu);
			// Holding F raises the shield and holds block at speed 0; letting go plays it
			// backwards at speed -1 and clears the flag.
			Input.PressKey(KeyCode.F, true);
			Bekle(0.5f);
			Assert.True(mekanik.kalkanTutuyorMu);
			Assert.Equal(0f, mekanik.GetComponent<Animation>()["block"].speed);
			Input.ReleaseKey(KeyCode.F);
			Bekle(0.3f);
			Assert.False(mekanik.kalkanTutuyorMu);
			Assert.Equal(-1f, mekanik.GetComponent<Animation>()["block"].speed);
			// lowered, the shield rises forward again at the next F
			Bekle(0.4f);
			Input.PressKey(KeyCode.F);
			EngineHost.Frame();
			Assert.True(mekanik.kalkanTutuyorMu);
			Assert.Equal(1f, mekanik.GetComponent<Animation>()["block"].speed);
		}
		finally
		{
			Application.platform = RuntimePlatform.Android;
		}
	}
}
