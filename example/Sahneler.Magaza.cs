using Soomla.Store.CrimsonWarden;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The real-money store, rewarded video and sharing (jobs K1-K3).</summary>
public static partial class Sahneler
{
	/// <summary>The real-money buy buttons of the magic market, one per catalogue item (MMDEIAPManager reads them).</summary>
	public static readonly string[] SatinAlButonlari = { "btnSatinAlHealPotu25", "btnSatinAlManaPotu25", "btnSatinAlAltin2000", "btnSatinAlHealPotu50",
		"btnSatinAlManaPotu50", "btnSatinAlAltin5000", "btnSatinAlAltin20000", "btnSatinAlAltin100000", "btnSatinAlHP60MP60Altin3000", "btnSatinAlHP150MP150Altin10000" };

	static void KurMagaza()
	{
		// rewarded video: the rewards button's text on the game panel (red and still, or green and pulsing when a video is
		// ready), the reward notice, and the recover-losses button and text of the failed panel
		var reklam = Nesne("AdMediation", Arayuz, typeof(RectTransform), typeof(SELDENOAdBannerController), typeof(SELDENOAdMobContainer),
			typeof(SELDENOUnityAds)).AddComponent<SELDENOAdMediationManager>();
		reklam.txtRewardsButon = Yazi("txtRewardsButon", ButonResmi("RewardsButon", GamePanelNesnesi).gameObject, "FREE");
		var nabiz = reklam.txtRewardsButon.gameObject.AddComponent<XTweenScale>();
		nabiz.to = new Vector3(1.2f, 1.2f, 1f); nabiz.loop = true; nabiz.duration = 0.5f; nabiz.enabled = false;
		reklam.txtOdulVerBilgiText = Yazi("txtOdulVerBilgiText", GamePanelNesnesi, "", false);
		reklam.imgKaybedilenleriGeriKazan = ButonResmi("btnKaybedilenleriGeriKazan", ArayuzRealm.FailedMenuPanel);
		reklam.imgKaybedilenleriGeriKazan.transform.localPosition = new Vector3(0f, -254.1f, 0f);
		reklam.txtKaybedilenleriGeriKazan = Yazi("txtKaybedilenleriGeriKazan", ArayuzRealm.FailedMenuPanel, "Watch a video to recover your losses");
		reklam.txtKaybedilenleriGeriKazan.transform.localPosition = new Vector3(0f, -300f, 0f);

		// the real-money store: the billing manager (a root object, kept across scenes) and its buy buttons on the magic market
		Nesne("IAPManager", null, typeof(MMDEIAPInitializer)).AddComponent<MMDEIAPManager>();
		foreach (string b in SatinAlButonlari) ButonResmi(b, ArayuzRealm.BuyuluMarketPanel);

		// sharing and rating: two buttons of the pause menu
		var paylasim = Nesne("SharingHelper", Arayuz, typeof(RectTransform)).AddComponent<SELDENOSharingHelper>();
		GameObject pause = ArayuzRealm.PauseMenuPanel.transform.GetChild(0).gameObject;
		UIButonu("btnPaylas", pause, "Share").onClick.AddListener(paylasim.OnShareSimpleText);
		UIButonu("btnOyla", pause, "Rate").onClick.AddListener(paylasim.OnOyla);
	}

	/// <summary>A UI button with its label child.</summary>
	static Button UIButonu(string ad, GameObject ebeveyn, string yazi)
	{
		var b = Nesne(ad, ebeveyn, typeof(RectTransform), typeof(Image)).AddComponent<Button>();
		Yazi("Text", b.gameObject, yazi);
		return b;
	}
}
