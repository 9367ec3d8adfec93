using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>Companions (job I1): hire, follow, fight, die, rehire, return on load, call.</summary>
public class YoldasTests : OyunTesti
{
	static GameObject Arlie { get { return GameObject.Find("Arlie"); } }

	/// <summary>Stands the player at a point (as walking there would).</summary>
	static void Git(float x, float z) { Sahneler.Oyuncu.transform.position = new Vector3(x, 0, z); Bekle(0.1f); }

	[Fact]
	public void I1_HireFollowFightDieRehireReloadCall()
	{
		RealmAc("Realm1");
		var oyuncuUI = Sahneler.Oyuncu.GetComponent<OyuncuUI>();
		oyuncuUI.SkorInt = 3000;
		var yoldas = Arlie.GetComponent<Yoldas>();
		GameObject panel = Sahneler.ArayuzRealm.YoldasPanel;

		// hire: talk, ask, pay (a second press pays nothing), goodbye
		Git(10, -3);
		Bas("btnYoldasEtkilesim");
		Assert.True(Gorunur(panel));
		Bas("OyuncudanYoldasa_1");
		Assert.Contains("2500", yoldas.OyuncudanYoldasaText_2.text);
		Bas("OyuncudanYoldasa_2");
		Bas("OyuncudanYoldasa_2");
		Assert.Equal(500, oyuncuUI.SkorInt);
		Assert.Equal(500, ObscuredPrefs.GetInt("SkorInt"));
		Bas("YoldasGoodbye");
		Assert.False(Gorunur(panel));
		Assert.True(Gorunur(Sahneler.GamePanelNesnesi));
		Assert.True(yoldas.oyuncuylaBirlikteMi);
		Assert.Same(Arlie, Sahneler.Oyuncu.GetComponent<OyuncuMekanikleriUI>().yoldaslar[0]);

		// follow
		Git(0, 8);
		Bekle(2);
		Assert.InRange(Vector3.Distance(Arlie.transform.position, Sahneler.Oyuncu.transform.position), 0f, yoldas.yoldasTakipMesafesi + 0.5f);

		// fight the player's target: the wolves by the forest come for the player
		Git(-12, 16);
		Bekle(6);
		Assert.NotNull(Sahneler.Oyuncu.GetComponent<OyuncuMekanikleriUI>().suAnkiDusman);
		Assert.Equal("Kurt", yoldas.suAnkiDusman.tag);
		Assert.True(yoldas.suAnkiDusman.GetComponent<HasarVer>().Can < yoldas.suAnkiDusman.GetComponent<HasarVer>().azamiCan);

		// die in the fight (a wolf's last bite): her death cry, leaves the party, waits to be rehired, back at its post after a while
		int sesler = EngineHost.PlayedSounds.Count;
		yoldas.yoldasCani = 0f;
		Bekle(2);
		Assert.Contains(EngineHost.PlayedSounds.Skip(sesler), s => s.StartsWith("OlmeSesleri"));
		Assert.True(yoldas.oldumu);
		Assert.False(yoldas.oyuncuylaBirlikteMi);
		Assert.Equal(1, ObscuredPrefs.GetInt("IlkYoldasTekrarKiralanabilirMi"));
		Git(10, 0);
		Bekle(yoldas.yoldasTekrarCikmaSuresi - 1.5f);
		Assert.False(yoldas.oldumu);
		Assert.InRange(Vector3.Distance(new Vector3(12, 0, -4), Arlie.transform.position), 0f, 0.01f);

		// rehire for the lower price
		Git(10, -3);
		Bas("btnYoldasEtkilesim");
		Bas("OyuncudanYoldasa_1");
		Assert.Contains("500", yoldas.YoldasAciklamaText.text);
		Bas("OyuncudanYoldasa_2");
		Bas("YoldasGoodbye");
		Assert.Equal(0, oyuncuUI.SkorInt);
		Assert.True(yoldas.oyuncuylaBirlikteMi);

		// a reload puts the hired companion next to the player
		EngineHost.LoadScene("Realm1");
		Bekle(0.2f);
		yoldas = Arlie.GetComponent<Yoldas>();
		Assert.True(yoldas.oyuncuylaBirlikteMi);
		Assert.Same(Arlie, Sahneler.Oyuncu.GetComponent<OyuncuMekanikleriUI>().yoldaslar[0]);
		Assert.InRange(Vector3.Distance(Arlie.transform.position, Sahneler.Oyuncu.transform.position), 0f, yoldas.yoldasTakipMesafesi);

		// the call brings followers to the player at once
		Git(-40, 40);
		Assert.True(Vector3.Distance(Arlie.transform.position, Sahneler.Oyuncu.transform.position) > 50f);
		Bas("btnYoldasCagir");
		Assert.InRange(Vector3.Distance(Arlie.transform.position, Sahneler.Oyuncu.transform.position), 0f, yoldas.yoldasTakipMesafesi);
		Assert.True(Sahneler.Oyuncu.GetComponent<OyuncuMekanikleriUI>().EkranKararmasi.enabled);
	}

	[Fact]
	public void TooLittleGoldIsRefusedAndTheCallSaysNoneAreWithYou()
	{
		RealmAc("Realm1");
		var oyuncuUI = Sahneler.Oyuncu.GetComponent<OyuncuUI>();
		oyuncuUI.SkorInt = 100;
		var yoldas = Arlie.GetComponent<Yoldas>();

		Git(10, -3);
		Bas("btnYoldasEtkilesim");
		Bas("OyuncudanYoldasa_1");
		Assert.Equal(KALocalization.Get("YoldasIcinYetersizAltin"), yoldas.OyuncudanYoldasaText_2.text);
		Bas("OyuncudanYoldasa_2");
		Assert.Equal(KALocalization.Get("YoldasYetersizAltin"), yoldas.YoldasAciklamaText.text);
		Assert.Equal(100, oyuncuUI.SkorInt);
		Bas("YoldasGoodbye");
		Assert.False(yoldas.oyuncuylaBirlikteMi);
		Assert.Equal(0, ObscuredPrefs.GetInt("IlkYoldasAlindiMi"));

		Bas("btnYoldasCagir");
		Assert.True(Sahneler.Oyuncu.GetComponent<OyuncuMekanikleriUI>().AktifYoldasYokText.enabled);
		Assert.InRange(Vector3.Distance(new Vector3(12, 0, -4), Arlie.transform.position), 0f, 0.01f);
	}
}
