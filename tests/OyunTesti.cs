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

	/// <summary>Adds a one-step quest of its own chain to this realm's database, its name standing for every text in both languages.</summary>
	protected static void GorevEkle(int id, int zincir, string tip, string mesaj, string p1, string p2, string durum, string veren, string ad)
	{
		using (var baglanti = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + EntityGorev.BaglantiYolu + ";Pooling=False"))
		{
			baglanti.Open();
			var komut = baglanti.CreateCommand();
			komut.CommandText = "INSERT INTO Gorev VALUES ($id, $zincir, 1, 1, $tip, $mesaj, $p1, $p2, $durum, $veren);"
				+ "INSERT INTO GorevAdi VALUES ($id, $ad, $ad); INSERT INTO GorevKisaAciklama VALUES ($id, $ad, $ad); INSERT INTO GorevVerenAciklama VALUES ($id, $ad, $ad);";
			foreach (var (anahtar, deger) in new (string, object)[] { ("$id", id), ("$zincir", zincir), ("$tip", tip), ("$mesaj", mesaj),
				("$p1", p1), ("$p2", p2), ("$durum", durum), ("$veren", veren), ("$ad", ad) })
				komut.Parameters.AddWithValue(anahtar, deger);
			komut.ExecuteNonQuery();
		}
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
