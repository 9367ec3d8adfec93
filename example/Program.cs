/*
 * Boots the game without the Unity editor and drives it from standard input. Main picks the save
 * folder, prepares the game through Oyun.Hazirla, loads scene 0 and steps frames until the main
 * menu loads, printing each change in boot progress. It then runs each typed line through
 * Calistir, which injects one input and usually advances one frame. YazDurum keeps the previous
 * prefs and the counts of sounds and URLs already printed, so each print shows only what is new
 * since the last one. The exit code is 0 only when EngineHost recorded no errors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start of the program: plays Unity's part. It starts the boot scene, runs frames until the main menu
/// shows, then reads typed lines (see README) and runs the game frame by frame.
/// </summary>
public static class Program
{
	/// <summary>
	/// The prefs as of the last YazDurum print; sesSayisi and adresSayisi count the sounds and URLs
	/// already printed.
	/// </summary>
	static Dictionary<string, string> oncekiAyarlar = new Dictionary<string, string>();
	static int sesSayisi, adresSayisi;

	public static int Main(string[] args)
	{
		// Keeps '.' as the decimal separator in the typed numbers and the printed floats, whatever
		// the machine's locale.
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		// The first argument, if given, is the save folder; otherwise "persistent" beside the
		// executable is used.
		Application.persistentDataPath = args.Length > 0 ? Path.GetFullPath(args[0]) : Path.Combine(AppContext.BaseDirectory, "persistent");
		Directory.CreateDirectory(Application.persistentDataPath);
		Oyun.Hazirla();
		// Taken before boot, so the first YazDurum reports the prefs that boot wrote.
		oncekiAyarlar = AyarlariOku();

		Console.WriteLine("[host] boot scene");
		EngineHost.LoadScene(EngineHost.SceneName(0));
		string onceki = "";
		// Stops after 1000 frames even if MainMenu never loads, and carries on regardless.
		for (int i = 0; i < 1000 && Application.loadedLevelName != "MainMenu"; i++)
		{
			EngineHost.Frame();
			string simdi = BootDurumu();
			// Printed only when the status string differs from the last one, so identical frames
			// stay silent.
			if (simdi != onceki) { Console.WriteLine("[boot] " + simdi); onceki = simdi; }
		}
		EngineHost.RunSeconds(0.1f);
		YazDurum();

		string satir;
		while (!EngineHost.QuitRequested && (satir = Console.ReadLine()) != null)
		{
			satir = satir.Trim();
			if (satir.Length == 0 || satir.StartsWith("#")) continue;
			string sahne = Application.loadedLevelName;
			// The scene is captured before the command runs, so a load that the command triggers
			// is reported.
			if (!Calistir(satir)) break;
			if (Application.loadedLevelName != sahne) Console.WriteLine("[host] scene " + Application.loadedLevelName + " loaded");
		}
		Console.WriteLine("[host] quit");
		return EngineHost.Errors.Count == 0 ? 0 : 1;
	}

	/// <summary>Runs one typed line; false ends the run.</summary>
	static bool Calistir(string satir)
	{
		// The line is already trimmed and non-empty, so p[0] always exists.
		string[] p = satir.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (p[0])
		{
			case "quit": return false;
			case "state": YazDurum(); break;
			case "quests":
				foreach (DTOGorev g in EntityGorev.OkuTumGorevler())
					Console.WriteLine("quest " + g.GorevID + " chain " + g.ZincirID + "." + g.ZincirSiraID + "." + g.ZincirAltSiraID + " " + g.GorevTipi
						+ " status " + g.GorevDurum + " giver " + g.GorevVerenNPC + " [" + g.GorevParametresi1 + "] [" + g.GorevParametresi2 + "] \"" + g.GorevAdi + "\"");
				break;
			case "wait": EngineHost.RunSeconds(float.Parse(p[1], CultureInfo.InvariantCulture)); break;
			case "hold": TouchControlsKit.InputManager.PressButton(p[1], true); EngineHost.Frame(); break;
			case "release": TouchControlsKit.InputManager.ReleaseButton(p[1]); EngineHost.Frame(); break;
			case "key": Input.PressKey(Tus(p[1])); EngineHost.Frame(); break;
			case "holdkey": Input.PressKey(Tus(p[1]), true); EngineHost.Frame(); break;
			case "releasekey": Input.ReleaseKey(Tus(p[1])); EngineHost.Frame(); break;
			// Substring skips "click " in the raw line, so names with spaces survive: "click Play
			// Game" looks for "Play Game".
			case "click": if (!Oyun.Tikla(satir.Substring(6).Trim())) Console.WriteLine("[host] no button: " + satir.Substring(6)); EngineHost.Frame(); break;
			case "tap": if (!Oyun.Dokun(satir.Substring(4).Trim())) Console.WriteLine("[host] not in view: " + satir.Substring(4)); EngineHost.Frame(); break;
			case "joystick":
				TouchControlsKit.InputManager.SetAxis("Joystick", "Horizontal", float.Parse(p[1], CultureInfo.InvariantCulture));
				TouchControlsKit.InputManager.SetAxis("Joystick", "Vertical", float.Parse(p[2], CultureInfo.InvariantCulture));
				EngineHost.Frame();
				break;
			case "touch":
				// Numbers are read as x,y pairs with fingerId counting from 0. "touch 10 20 30 40"
				// gives two touches, and an unpaired last number is dropped by the integer
				// division.
				Input.SetTouches(Enumerable.Range(0, (p.Length - 1) / 2).Select(i => new Touch { fingerId = i,
					position = new Vector2(float.Parse(p[1 + 2 * i], CultureInfo.InvariantCulture), float.Parse(p[2 + 2 * i], CultureInfo.InvariantCulture)) }).ToArray());
				EngineHost.Frame();
				break;
			default:
				// A single unknown word is pressed as a TouchControlsKit button of that name, but
				// a word with arguments is rejected.
				if (p.Length > 1) { Console.WriteLine("[host] unknown command: " + satir); break; }
				TouchControlsKit.InputManager.PressButton(p[0]);
				EngineHost.Frame();
				break;
		}
		return true;
	}

	/// <summary>
	/// Matches case-insensitively, so "space" gives KeyCode.Space.
	/// </summary>
	static KeyCode Tus(string ad) { return (KeyCode)Enum.Parse(typeof(KeyCode), ad, true); }

	static string BootDurumu()
	{
		var panel = GameObject.Find("PreloaderPanel");
		if (panel == null) return "scene " + Application.loadedLevelName;
		var fill = panel.transform.Find("LoadingBar/Fill").GetComponent<Image>();
		return "fadeIn " + (panel.transform.Find("FadeIn").gameObject.activeSelf ? "on" : "off")
			+ ", bar " + fill.fillAmount.ToString("0.00")
			+ ", fadeOut " + (panel.transform.Find("FadeOut").gameObject.activeSelf ? "on" : "off");
	}

	static Dictionary<string, string> AyarlariOku()
	{
		// Each key is tried as an int first, using int.MinValue as the "not an int" marker, then
		// as a string, and finally as a float.
		return PlayerPrefs.Keys.ToDictionary(k => k, k => PlayerPrefs.GetInt(k, int.MinValue) != int.MinValue ? PlayerPrefs.GetInt(k).ToString()
			: PlayerPrefs.GetString(k, null) ?? PlayerPrefs.GetFloat(k).ToString(CultureInfo.InvariantCulture));
	}

	/// <summary>Prints the scene, the panels in view, the texts shown, prefs that changed, sounds and pages since the last print.</summary>
	public static void YazDurum()
	{
		Console.WriteLine("scene: " + Application.loadedLevelName + "  time: " + Time.time.ToString("0.0") + "s  timeScale: " + Time.timeScale
			+ "  volume: " + AudioListener.volume);
		Console.WriteLine("panels: " + string.Join(", ", Oyun.GorunenPaneller()));
		foreach (string s in Oyun.DurumSatirlari()) Console.WriteLine(s);
		Console.WriteLine("texts: " + string.Join(" | ", Oyun.GorunenYazilar().Select(t => t.name + "=\"" + t.text + "\"")));
		var ayarlar = AyarlariOku();
		// A change is a key that is new or has a different value, plus each earlier key now
		// missing, marked "deleted".
		var degisen = ayarlar.Where(kv => !oncekiAyarlar.TryGetValue(kv.Key, out var v) || v != kv.Value).Select(kv => kv.Key + "=" + kv.Value)
			.Concat(oncekiAyarlar.Keys.Where(k => !ayarlar.ContainsKey(k)).Select(k => k + " deleted")).ToList();
		if (degisen.Count > 0) Console.WriteLine("prefs changed: " + string.Join(", ", degisen));
		oncekiAyarlar = ayarlar;
		// Skips the entries printed last time, so only sounds played since then appear.
		if (EngineHost.PlayedSounds.Count > sesSayisi) Console.WriteLine("sounds: " + string.Join(", ", EngineHost.PlayedSounds.Skip(sesSayisi)));
		if (EngineHost.OpenedUrls.Count > adresSayisi) Console.WriteLine("opened: " + string.Join(", ", EngineHost.OpenedUrls.Skip(adresSayisi)));
		sesSayisi = EngineHost.PlayedSounds.Count; adresSayisi = EngineHost.OpenedUrls.Count;
	}
}
