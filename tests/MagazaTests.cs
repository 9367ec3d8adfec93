/*
 * Drives the realm's store, rewarded-video and sharing code by pressing buttons and raising store
 * and Chartboost events directly, then checks the player's live stats against what ObscuredPrefs
 * saved. Each realm test starts through Ac, which seeds gold and experience before the realm loads
 * and keeps the player's OyuncuUI and the ad manager for the asserts. A purchase or video counts
 * only once its completion event is raised, so the tests first show that nothing is granted before
 * that. The last test needs no scene: it round-trips the data helpers and probes a local HTTP
 * listener.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using ChartboostSDK;
using CodeStage.AntiCheat.ObscuredTypes;
using Soomla.Store;
using Soomla.Store.CrimsonWarden;
using UnityEngine;
using Xunit;

/// <summary>Jobs K1-K3: the real-money store, rewarded video, sharing and the data helpers, in a realm started from the menu.</summary>
public class MagazaTests : OyunTesti
{
	OyuncuUI ui;
	SELDENOAdMediationManager reklam;

	/// <summary>
	/// Writes the starting gold and experience before RealmAc, because the player reads them from
	/// the prefs when the realm starts; K2's death test starts from 1000 and 250.
	/// </summary>
	void Ac(int altin = 0, int tecrube = 0)
	{
		ObscuredPrefs.SetInt("SkorInt", altin);
		ObscuredPrefs.SetInt("OyuncuTecrubesi", tecrube);
		RealmAc("Realm1");
		ui = GameObject.FindGameObjectWithTag("Player").GetComponent<OyuncuUI>();
		reklam = Object.FindObjectOfType<SELDENOAdMediationManager>();
	}

	[Fact]
	public void K1_BuyButtonsStartUnpaidPurchasesAndOnlyACompletedOneGrantsAndSaves()
	{
		Ac();
		var baslayanlar = new List<string>();
		int servis = 0;
		// Both handlers only record, so the asserts below see every purchase started and each
		// start of the billing service.
		StoreEvents.OnMarketPurchaseStarted += pvi => baslayanlar.Add(pvi.ID);
		StoreEvents.OnIabServiceStarted += () => servis++;
		Bas("MagicStoreButon");
		Assert.Equal(1, servis);
		foreach (string buton in Sahneler.SatinAlButonlari) Bas(buton);
		// Pressing every buy button must start one purchase per good, in the same order as the
		// goods list.
		Assert.Equal(new MMDEIAPAssets().GetGoods().Select(g => g.ItemId), baslayanlar);
		// A second passes with purchases only started: gold and both potion counts must still be
		// zero.
		Bekle(1f);
		Assert.Equal((0, 0, 0), (ui.SkorInt, ui.healPotMiktari, ui.manaPotMiktari));

		// Raising the purchased event completes the purchase; from the empty start this pack
		// leaves 6000 gold and 24 of each potion.
		StoreEvents.RaiseItemPurchased(MMDEIAPAssets.SIFA60_MANA60_ALTIN3000, "");
		Assert.Equal((6000, 24, 24), (ui.SkorInt, ui.healPotMiktari, ui.manaPotMiktari));
		Assert.Equal((6000, 24, 24), (ObscuredPrefs.GetInt("SkorInt"), ObscuredPrefs.GetInt("HealPotMiktari"), ObscuredPrefs.GetInt("ManaPotMiktari")));
	}

	[Fact]
	public void K1_TheStoreKeptAcrossRealmLoadsGrantsOnceToTheNewPlayer()
	{
		Ac();
		// Reloading the realm replaces the player but must leave a single store manager, so the
		// grant below reaches the new player once.
		EngineHost.LoadScene("Realm1");
		Bekle(0.2f);
		var yeni = GameObject.FindGameObjectWithTag("Player").GetComponent<OyuncuUI>();
		Assert.NotSame(ui, yeni);
		Assert.Single(Object.FindObjectsOfType<MMDEIAPManager>());
		StoreEvents.RaiseItemPurchased(MMDEIAPAssets.ALTIN5000, "");
		Assert.Equal(10000, yeni.SkorInt);
		Assert.Equal(10000, ObscuredPrefs.GetInt("SkorInt"));
	}

	[Fact]
	public void K2_NoVideoTurnsTheButtonRedAndAsksForOneAWatchedVideoGivesGoldAndXp()
	{
		Ac();
		// Before any video is cached, the button is red and its scale tween is off.
		Assert.Equal(Color.red, reklam.txtRewardsButon.color);
		Assert.False(reklam.txtRewardsButon.GetComponent<XTweenScale>().enabled);
		int istekler = Chartboost.CacheRequests.Count;
		Bas("RewardsButon");
		// Pressing the button with no video asks for exactly one more cache.
		Assert.Equal(istekler + 1, Chartboost.CacheRequests.Count);
		Assert.Equal((0, 0), (ui.SkorInt, ui.TecrubeInt));

		Chartboost.RaiseCacheRewardedVideo(CBLocation.Default);
		EngineHost.Frame();
		// One frame after the cache event, the button takes this green and starts its tween.
		Assert.Equal(new Color(0f, 1f, 22f / 102f, 1f), reklam.txtRewardsButon.color);
		Assert.True(reklam.txtRewardsButon.GetComponent<XTweenScale>().enabled);
		Bas("RewardsButon");
		// Sound is muted while the video plays and set back to 1 when it completes.
		Assert.Equal(0f, AudioListener.volume);
		Chartboost.RaiseCompleteRewardedVideo(CBLocation.Default, 0);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal((200, 15), (ui.SkorInt, ui.TecrubeInt));
		Assert.Equal((200, 15), (ObscuredPrefs.GetInt("SkorInt"), ObscuredPrefs.GetInt("OyuncuTecrubesi")));
		Assert.Equal("200 Gold and 15 XP Reward given", reklam.txtOdulVerBilgiText.text);
		Assert.True(reklam.txtOdulVerBilgiText.enabled);
		// A second completion with no new press must not pay again, so gold stays at 200.
		Chartboost.RaiseCompleteRewardedVideo(CBLocation.Default, 0);
		Assert.Equal(200, ui.SkorInt);
		// The notice hides after about five seconds, and the spent video turns the button red
		// again.
		Bekle(5.1f);
		Assert.False(reklam.txtOdulVerBilgiText.enabled);
		Assert.Equal(Color.red, reklam.txtRewardsButon.color);
	}

	[Fact]
	public void K2_AVideoWatchedFromTheFailedPanelGivesBackWhatDeathCost()
	{
		Ac(1000, 250);
		// Negative health kills the player on the next frame; from 1000 gold and 250 experience,
		// death leaves 900 and 235.
		ui.OyuncuCani = -10f;
		EngineHost.Frame();
		Assert.True(Gorunur(Object.FindObjectOfType<InterfaceRealm>().FailedMenuPanel));
		Assert.Equal((900, 235), (ui.SkorInt, ui.TecrubeInt));
		Chartboost.RaiseCacheRewardedVideo(CBLocation.Default);
		EngineHost.Frame();
		Bas("btnKaybedilenleriGeriKazan");
		Chartboost.RaiseCompleteRewardedVideo(CBLocation.Default, 0);
		Assert.Equal((1000, 250), (ui.SkorInt, ui.TecrubeInt));
		Assert.Equal((1000, 250), (ObscuredPrefs.GetInt("SkorInt"), ObscuredPrefs.GetInt("OyuncuTecrubesi")));
		// The offer image is moved out to x 4000, so Gorunur no longer counts it as shown.
		Assert.Equal(4000f, reklam.imgKaybedilenleriGeriKazan.transform.localPosition.x);
		Assert.Equal("What you lost is recovered", reklam.txtKaybedilenleriGeriKazan.text);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void K3_ShareSendsTheLanguagesLinkAndRateOpensTheStorePage()
	{
		Ac();
		// Share and Rate are clicked from the pause menu, so it is opened first.
		Bas("PauseMenuButonu");
		var paylasim = Object.FindObjectOfType<SELDENOSharingHelper>();
		Assert.True(Oyun.Tikla("Share"));
		EngineHost.Frame();
		// With no language saved, the English link goes into the intent and the chooser is started
		// last.
		Assert.Contains("android.content.Intent.putExtra(\"android.content.Intent.EXTRA_TEXT\", \"" + paylasim.paylasimBaglantisiENG + "\")", AndroidJavaObject.Calls);
		Assert.Equal("com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent.createChooser())", AndroidJavaObject.Calls.Last());
		// Clearing the recorded calls lets the Turkish check see only the next share's calls.
		AndroidJavaObject.Calls.Clear();
		PlayerPrefs.SetString("DilSecenegi", "TURKISH");
		Assert.True(Oyun.Tikla("Share"));
		EngineHost.Frame();
		Assert.Contains(AndroidJavaObject.Calls, c => c.Contains("EXTRA_TEXT\", \"" + paylasim.paylasimBaglantisiTR));
		Assert.Contains("static android.content.Intent.createChooser(android.content.Intent, \"Paylaşım Platformu\")", AndroidJavaObject.Calls);
		Assert.True(Oyun.Tikla("Rate"));
		Assert.StartsWith("market://details?id=", EngineHost.OpenedUrls.Last());
	}

	[Fact]
	public void K3_DataHelpersRoundTripAndCheckALocalPage()
	{
		string metin = "Muhafız: 1250 altın";
		string sifreli = SELDENOVeriGuvenlikAraclari.Encrypt_AES128BitWithoutIV(metin);
		// AES must change the text and decrypt it back exactly, non-ASCII letters included.
		Assert.NotEqual(metin, sifreli);
		Assert.Equal(metin, SELDENOVeriGuvenlikAraclari.Decrypt_AES128BitWithoutIV(sifreli));
		Assert.NotEqual(metin, SELDENOVeriGuvenlikAraclari.EncryptDecrypt_SimpleXOR(metin));
		// XOR is its own inverse: applied twice, it returns the input.
		Assert.Equal(metin, SELDENOVeriGuvenlikAraclari.EncryptDecrypt_SimpleXOR(SELDENOVeriGuvenlikAraclari.EncryptDecrypt_SimpleXOR(metin)));

		int port = BosPort();
		using (var sunucu = new HttpListener())
		{
			sunucu.Prefixes.Add("http://127.0.0.1:" + port + "/");
			sunucu.Start();
			// A worker thread blocks in GetContext and answers the single request with 200, so
			// CheckConnection sees a live page.
			Task.Run(() => { var baglam = sunucu.GetContext(); baglam.Response.StatusCode = 200; baglam.Response.Close(); });
			Assert.True(YardimciOperasyonlar.CheckConnection("http://127.0.0.1:" + port + "/"));
		}
		// A port just freed by BosPort has no listener, so the check must report false.
		Assert.False(YardimciOperasyonlar.CheckConnection("http://127.0.0.1:" + BosPort() + "/"));
	}

	/// <summary>A local port nothing listens on.</summary>
	static int BosPort()
	{
		// Port 0 lets the system pick a free loopback port; the port is read, then the listener is
		// stopped to free it.
		var dinleyici = new TcpListener(IPAddress.Loopback, 0);
		dinleyici.Start();
		int port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
		dinleyici.Stop();
		return port;
	}
}
