using System;
using System.Globalization;
using System.IO;
using System.Threading;
using TouchControlsKit;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the engine afresh with its own save folder, and fails on any error the game raised.</summary>
public abstract class OyunTesti : IDisposable
{
	protected readonly string kayitKlasoru = Path.Combine(Path.GetTempPath(), "oyun-test-" + Guid.NewGuid().ToString("N"));

	protected OyunTesti()
	{
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		Directory.CreateDirectory(kayitKlasoru);
		Application.persistentDataPath = kayitKlasoru;
		Debug.Quiet = true;
		Oyun.Hazirla();
	}

	/// <summary>Loads a realm the way the menu does (its scene builder), with consent given, and runs a few frames.</summary>
	protected static void RealmAc(string ad = "Realm1")
	{
		PlayerPrefs.SetInt("privacyKabulEdildiMi", 1);
		EngineHost.LoadScene(ad);
		Bekle(0.2f);
	}

	protected static void Bas(string buton) { InputManager.PressButton(buton); EngineHost.Frame(); }
	protected static void Bekle(float saniye) { EngineHost.RunSeconds(saniye); }
	protected static bool Gorunur(GameObject g) { return g.activeInHierarchy && g.transform.localPosition == Vector3.zero; }

	public virtual void Dispose()
	{
		Assert.Empty(EngineHost.Errors);
		Directory.Delete(kayitKlasoru, true);
	}
}
