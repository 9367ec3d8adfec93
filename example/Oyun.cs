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
		return Object.FindObjectsOfType<Transform>().Where(t => t.name.EndsWith("Panel") && Gorunur(t)).Select(t => t.name);
	}

	/// <summary>The texts in view: enabled, not empty, and not parked away.</summary>
	public static IEnumerable<Text> GorunenYazilar()
	{
		return Object.FindObjectsOfType<Text>().Where(t => t.enabled && !string.IsNullOrEmpty(t.text) && Gorunur(t.transform));
	}

	/// <summary>Extra state lines of the scene in view (player, gold, quests in the realms).</summary>
	public static IEnumerable<string> DurumSatirlari()
	{
		yield break;
	}
}
