using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>What the host and the tests share: setting up the game's folders and scenes, and reading what is in view.</summary>
public static class Oyun
{
	/// <summary>Points the game at its resources, registers the scenes and clears the engine for a new run.</summary>
	public static void Hazirla()
	{
		Application.streamingAssetsPath = Path.Combine(System.AppContext.BaseDirectory, "StreamingAssets");
		VeritabanlariniKur();
		EngineHost.Reset();
		// a fresh start of the program: the game reads its language from the saved choice again
		KALocalization.language = null;
		Sahneler.Kaydet();
	}

	/// <summary>
	/// Unity's build step for the bundled data: each readable .sql shipped in StreamingAssets becomes the .db file
	/// the game opens there (made again when the .sql is newer).
	/// </summary>
	static void VeritabanlariniKur()
	{
		foreach (string sql in Directory.GetFiles(Application.streamingAssetsPath, "*.sql"))
		{
			string db = Path.ChangeExtension(sql, ".db");
			if (File.Exists(db) && File.GetLastWriteTimeUtc(db) >= File.GetLastWriteTimeUtc(sql)) continue;
			File.Delete(db);
			using (var baglanti = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + db + ";Pooling=False"))
			{
				baglanti.Open();
				var komut = baglanti.CreateCommand();
				komut.CommandText = File.ReadAllText(sql);
				komut.ExecuteNonQuery();
			}
		}
	}

	static bool Gorunur(Transform t)
	{
		for (; t != null; t = t.parent)
			if (!t.gameObject.activeSelf || t.localPosition.y >= 3000f || t.localPosition.y <= -3000f) return false;
		return true;
	}

	/// <summary>The panels in view: active, and not parked 4000 units away (the game's way of hiding them).</summary>
	public static IEnumerable<string> GorunenPaneller()
	{
		return Object.FindObjectsOfType<Transform>().Where(t => (t.name.EndsWith("Panel") || t.name.EndsWith("Paneli")) && Gorunur(t)).Select(t => t.name);
	}

	/// <summary>The texts in view: enabled, not empty, and not parked away.</summary>
	public static IEnumerable<Text> GorunenYazilar()
	{
		return Object.FindObjectsOfType<Text>().Where(t => t.enabled && !string.IsNullOrEmpty(t.text) && Gorunur(t.transform));
	}

	/// <summary>Extra state lines of the scene in view: in a realm the player's stats and the tracked quest.</summary>
	public static IEnumerable<string> DurumSatirlari()
	{
		GameObject oyuncu = GameObject.FindGameObjectWithTag("Player");
		OyuncuUI ui = oyuncu != null ? oyuncu.GetComponent<OyuncuUI>() : null;
		if (ui == null) yield break;
		Vector3 p = oyuncu.transform.position;
		yield return string.Format(System.Globalization.CultureInfo.InvariantCulture,
			"player: at ({0:0.0}, {1:0.0}, {2:0.0})  health {3:0}/{4:0}  mana {5:0}/{6:0}  stamina {7:0}/{8:0}  level {9}  xp {10}  gold {11}  potions {12}/{13}{14}",
			p.x, p.y, p.z, ui.OyuncuCani, ui.OyuncuAzamiCani, ui.OyuncuManasi, ui.OyuncuAzamiManasi, ui.OyuncuStaminasi, ui.OyuncuAzamiStaminasi,
			ui.OyuncuLeveli, ui.TecrubeInt, ui.SkorInt, ui.healPotMiktari, ui.manaPotMiktari, ui.olduMu ? "  DEAD" : "");
		var gunluk = GameObject.FindGameObjectWithTag("GorevGunlukPanelButonu");
		int izlenen = gunluk != null && gunluk.GetComponent<GorevGunlukEkraniKontrol>() != null ? gunluk.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID : 0;
		DTOGorev gorev = izlenen > 0 ? EntityGorev.OkuGorevGorevIDIle(izlenen) : null;
		var verenler = Object.FindObjectsOfType<GorevVerenManager>().Where(v => v.transform.childCount > 0 && v.transform.GetChild(0).GetComponent<TextMesh>() != null).ToList();
		if (verenler.Count > 0)
			yield return "givers: " + string.Join(", ", verenler.Select(v => v.name + " \"" + v.transform.GetChild(0).GetComponent<TextMesh>().text + "\""));
		var dusmanlar = Object.FindObjectsOfType<HasarVer>().Where(d => Vector3.Distance(d.transform.position, oyuncu.transform.position) < 60f).ToList();
		if (dusmanlar.Count > 0)
			yield return "enemies near: " + string.Join(", ", dusmanlar.Select(d => string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{0} at ({1:0.0}, {2:0.0}) health {3:0}/{4:0}", d.tag, d.transform.position.x, d.transform.position.z, d.Can, d.azamiCan)));
		var yoldaslar = Object.FindObjectsOfType<Yoldas>().ToList();
		if (yoldaslar.Count > 0)
			yield return "companions: " + string.Join(", ", yoldaslar.Select(y => string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{0} at ({1:0.0}, {2:0.0}, {3:0.0}) health {4:0}/{5:0} {6}", y.name, y.transform.position.x, y.transform.position.y, y.transform.position.z,
				y.yoldasCani, y.yoldasAzamiCani, y.oldumu ? "dead" : y.oyuncuylaBirlikteMi ? "following" : "at post")));
		var harita = Object.FindObjectOfType<HaritaKontrol>();
		var haritaKamera = Object.FindObjectOfType<TouchCamera>();
		if (harita != null && haritaKamera != null && Gorunur(harita.HaritaPanel.transform))
			yield return string.Format(System.Globalization.CultureInfo.InvariantCulture, "map camera: at ({0:0.0}, {1:0.0}, {2:0.0})  rotation ({3:0.0}, {4:0.0}, {5:0.0})  zoom {6:0.0}",
				haritaKamera.transform.position.x, haritaKamera.transform.position.y, haritaKamera.transform.position.z, haritaKamera.transform.eulerAngles.x,
				haritaKamera.transform.eulerAngles.y, haritaKamera.transform.eulerAngles.z, haritaKamera.GetComponent<Camera>().orthographicSize);
		yield return "tracked quest: " + (gorev == null || gorev.GorevAdi == null ? "none" : izlenen + " \"" + gorev.GorevAdi + "\" (" + gorev.GorevTipi + ", status " + gorev.GorevDurum + ")");
	}

	/// <summary>Clicks a UI button in view whose name, or whose child text, is the given one.</summary>
	public static bool Tikla(string ad)
	{
		Button b = Object.FindObjectsOfType<Button>().FirstOrDefault(x => x.name == ad || x.GetComponentsInChildren<Text>().Any(t => t.text == ad));
		if (b == null) return false;
		b.onClick.Invoke();
		return true;
	}

	/// <summary>A short tap on the screen point where the main camera sees the named object.</summary>
	public static bool Dokun(string ad)
	{
		GameObject g = GameObject.Find(ad);
		Camera kamera = Camera.main;
		if (g == null || kamera == null) return false;
		Vector3 ekran = kamera.WorldToScreenPoint(g.GetComponent<Collider>() != null ? g.GetComponent<Collider>().bounds.center : g.transform.position);
		if (ekran.z <= 0) return false;
		IT_Gesture.RaiseShortTap(new Vector2(ekran.x, ekran.y));
		return true;
	}
}
