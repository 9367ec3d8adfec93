using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs C1-C2: the first-launch copy of the realm databases and the quest readers on the shipped data.</summary>
public class QuestDataTests : OyunTesti
{
	[Fact]
	public void C1_FirstLaunchCopiesBothDatabasesAndKeepsProgressAfterwards()
	{
		string db1 = Path.Combine(kayitKlasoru, "CrimsonWardenGame.db"), db2 = Path.Combine(kayitKlasoru, "CrimsonWardenGame2.db");
		Assert.False(File.Exists(db1));
		// a bundled database that can't be read leaves no file, so the next launch copies it
		string paket = Application.streamingAssetsPath;
		Application.streamingAssetsPath = Path.Combine(kayitKlasoru, "yok");
		EngineHost.LoadScene("MainMenu");
		Assert.False(File.Exists(db1));
		Application.streamingAssetsPath = paket;
		EngineHost.LoadScene("MainMenu");
		Assert.True(File.Exists(db1));
		Assert.True(File.Exists(db2));

		EngineHost.LoadScene("Realm1");
		EntityGorev.GuncelleGorevDurum(271, '3');
		EngineHost.LoadScene("MainMenu");
		EngineHost.LoadScene("Realm1");
		Assert.Equal("3", EntityGorev.OkuGorevGorevIDIle(271).GorevDurum);
	}

	[Fact]
	public void C2_QuestReadsAndWritesPerRealmAndLanguage()
	{
		EngineHost.LoadScene("Realm1");
		Assert.Equal(new[] { 271, 301, 302, 303 }, EntityGorev.OkuNPCdenAlinabilirGorevler("Eldrin").Select(g => g.GorevID));
		Assert.Equal("The Old Well", EntityGorev.OkuGorevGorevIDIle(271).GorevAdi);
		PlayerPrefs.SetString("DilSecenegi", "TURKISH");
		Assert.Equal("Eski Kuyu", EntityGorev.OkuAnaGorevAvailable().GorevAdi);

		// accept, then the chain's next sub-step, then the next step
		EntityGorev.GuncelleGorevDurum(271, '3');
		Assert.Equal(271, EntityGorev.OkuInProgressGorevler().Single().GorevID);
		Assert.Equal(2, EntityGorev.OkuZincirAltSiraIDSonGorev(1, 1)[0].ZincirAltSiraID);
		EntityGorev.GuncelleGorevDurum(271, '4');
		EntityGorev.YapBirSonrakiGorevInProgress(1, 1, 1);
		Assert.Equal(272, EntityGorev.OkuNPCyeTeslimEdilebilirGorevler("Eldrin").Single().GorevID);
		EntityGorev.GuncelleGorevDurum(272, '4');
		EntityGorev.YapBirSonrakiGorevAvailable(1, 1);
		Assert.Equal(273, EntityGorev.OkuAnaGorevAvailable().GorevID);
		Assert.Equal(new[] { 271, 272 }, EntityGorev.OkuTamamlananGorevler().Select(g => g.GorevID));

		// a kill counts toward the defeat quest of that tag
		EntityGorev.GuncelleGorevDurum(275, '3');
		DTOGorev kurt = EntityGorev.OkuTagaGoreInProgressDefeatGorevler("Kurt").Single();
		string[] p = kurt.GorevParametresi2.Split('|');
		EntityGorev.GuncelleMiktarGorev(kurt.GorevID, p[0], p[1], p[2], p[3], p[4], p[5], p[6]);
		Assert.Equal("2|1|-30|0|30|0|0", EntityGorev.OkuInProgressDefeatGorevler().Single().GorevParametresi2);
		Assert.Empty(EntityGorev.OkuTagaGoreInProgressDefeatGorevler("Haydut"));

		// the other realm reads its own tables
		EngineHost.LoadScene("Realm2");
		Assert.Equal("Thalos", EntityGorev.OkuAnaGorevAvailable().GorevVerenNPC);
		Assert.Empty(EntityGorev.OkuInProgressGorevler());
	}
}
