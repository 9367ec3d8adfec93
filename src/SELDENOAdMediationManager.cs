/*
 * Shows rewarded video ads through the Chartboost SDK (with AdMob mediation) and grants the
 * in-game reward when a video is watched to the end. Each frame, Update colours the rewards button
 * by whether a video is cached, starts playback on a button press, and requests a new video when
 * none is ready. The "which screen" string set at the press is read by VerOdul when the SDK's
 * completion event fires, then cleared. Chartboost callbacks are attached in OnEnable and detached
 * in OnDisable, and the global audio volume is muted before a show and restored by the close,
 * dismiss and completion handlers.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using Fabric.Answers;
using TouchControlsKit;
using CodeStage.AntiCheat.ObscuredTypes;
public class SELDENOAdMediationManager : MonoBehaviour
{

    [Header("Diğer Ayarlar")]
	private IEnumerator rewardedVideoGosterCoroutine;
	/// <summary>
	/// Records which button started the current video, as "GamePanel" or "FailedMenuPanel"; VerOdul
	/// picks the reward branch from it and resets it to empty, so a later completion with no press
	/// grants nothing.
	/// </summary>
	private string videoyuHangiEkrandaIzledi = string.Empty;
    public GameObject Oyuncu;
	public Text txtRewardsButon;
	public Image imgKaybedilenleriGeriKazan;
	public Text txtKaybedilenleriGeriKazan;
	public Text txtOdulVerBilgiText;
	/// <summary>
	/// Seconds the reward info text has been visible; Update hides the text once this passes 5.
	/// </summary>
	private float sayacOdulVerBilgi;
	private bool odulVerBilgiGosteriliyorMu;
	/// <summary>
	/// Seconds spent without a cached rewarded video; when it passes 15, Update requests another
	/// video and starts counting again.
	/// </summary>
	private float odulluVideo15SaniyeSayaci;

    [Header("Ad Unit ID'ler")]
    public string rewardedVideoID = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";

    [Header("Test Modu")]
	public string testDeviceIDKemal = "YOUR_TEST_DEVICE_ID_1";
	public string testDeviceIDAli = "YOUR_TEST_DEVICE_ID_2";
    /// <summary>
    /// Passed to setAutoCacheAds in Start.
    /// </summary>
    private bool autocache = true;
	/// <summary>
	/// Returned to the SDK by shouldDisplayRewardedVideo; nothing in this class changes it, so
	/// display is always allowed.
	/// </summary>
	private bool showRewardedVideo = true;

	/// <summary>
	/// Set by every Awake, so the last component to wake becomes the instance; the static request
	/// method and Start both check it.
	/// </summary>
	static SELDENOAdMediationManager instance = null;

	//ChartBoost
	void OnEnable(){SetupDelegates();}
	void OnDisable(){RemoveEventHandlers();}
	void Awake(){instance = this;}
	void Start ()
	{
		// Only the registered instance configures the SDK; any other copy of this component skips
		// setup.
		if (!this.Equals(instance))return;
		//ChartBoost AutoCache
		ChartboostSDK.Chartboost.setAutoCacheAds(autocache);
		//ChartBoost Mediation setting to 'AdMob'
		ChartboostSDK.Chartboost.setMediation(ChartboostSDK.CBMediation.AdMob,"1.0");
	}
	void Update()
	{
		// All per-frame work, including the 5-second timer for the info text, runs only while the
		// rewards button text is assigned.
		if (txtRewardsButon != null)
		{
			if (ChartboostSDK.Chartboost.hasRewardedVideo(ChartboostSDK.CBLocation.Default))
			{
				// A cached video is ready, so the retry timer restarts from zero.
				odulluVideo15SaniyeSayaci = 0f;
				txtRewardsButon.color = new Color(0f, 1f, 22f / 102f, 1f);
				txtRewardsButon.GetComponent<XTweenScale>().enabled = true;
				// The in-game rewards button works only while the game is not paused (timeScale
				// above 0); the recover-losses button on the failed menu has no such check.
				if (Time.timeScale > 0f && InputManager.GetButtonDown("RewardsButon"))
				{
					videoyuHangiEkrandaIzledi = "GamePanel";
					this.GosterRewardedVideoChartboost();
				}
				else if (InputManager.GetButtonDown("btnKaybedilenleriGeriKazan"))
				{
					videoyuHangiEkrandaIzledi = "FailedMenuPanel";
					this.GosterRewardedVideoChartboost();
				}
			}
			else
			{
				txtRewardsButon.color = new Color(1f, 0f, 0f, 1f);
				txtRewardsButon.GetComponent<XTweenScale>().enabled = false;
				if (Time.timeScale > 0f && InputManager.GetButtonDown("RewardsButon"))
				{
					// Pressing the button while no video is ready asks the SDK to cache one.
					GetirRewardedVideoChartboost();
				}

			}
			// Requests a new video every 15 seconds while none is cached; for example, after 15.02
			// s without a video the counter resets and one cache request is sent.
			if (!ChartboostSDK.Chartboost.hasRewardedVideo(ChartboostSDK.CBLocation.Default))
			{
				odulluVideo15SaniyeSayaci += Time.deltaTime;
				if (odulluVideo15SaniyeSayaci > 15f)
				{
					odulluVideo15SaniyeSayaci = 0f;
					GetirRewardedVideoChartboost();
				}
			}
			// Hides the reward message 5 seconds after VerOdul shows it.
			if (odulVerBilgiGosteriliyorMu)
			{
				sayacOdulVerBilgi += Time.deltaTime;
				if (sayacOdulVerBilgi > 5f)
				{
					txtOdulVerBilgiText.enabled = false;
					sayacOdulVerBilgi = 0f;
					odulVerBilgiGosteriliyorMu = false;
				}
			}
		}
	}
    private void HandleRewardBasedVideoFailedToLoad(object sender, System.EventArgs e)
    {
    }
	public void GosterRewardedVideoChartboost()
	{
		// Mutes all game audio before the ad; the dismiss, close and complete handlers set the
		// volume back to 1.
		AudioListener.volume = 0f;
		if (instance == null)
		{
			AudioListener.volume = 1f;
			return;
		}
		if (ChartboostSDK.Chartboost.hasRewardedVideo(ChartboostSDK.CBLocation.Default))
		{
			ChartboostSDK.Chartboost.showRewardedVideo(ChartboostSDK.CBLocation.Default);
		}
	}
	/// <summary>
	/// Static so other code can request a video without a reference; it does nothing when there is
	/// no instance or when a video is already cached.
	/// </summary>
	public static void GetirRewardedVideoChartboost()
	{
		if (instance == null)
		{
			return;
		}
		if (ChartboostSDK.Chartboost.hasRewardedVideo(ChartboostSDK.CBLocation.Default))
		{
			return;
		}
		ChartboostSDK.Chartboost.cacheRewardedVideo(ChartboostSDK.CBLocation.Default);
	}
	/// <summary>
	/// Called from the completion handler; grants gold and experience based on which button started
	/// the video, saves both values with ObscuredPrefs, and updates the matching UI.
	/// </summary>
	void VerOdul()
	{
		if (videoyuHangiEkrandaIzledi == "GamePanel")
		{
			Oyuncu.transform.GetChild(2).audio.clip = null;
			Oyuncu.transform.GetChild(2).audio.clip = Oyuncu.GetComponent<OyuncuUI>().seviyeAtlamaSesi;
			Oyuncu.transform.GetChild(2).audio.Play();
			int oyuncuLeveli = Oyuncu.GetComponent<OyuncuUI>().OyuncuLeveli;
			// Gold grows by 20 per level from 200 and is capped at 500: level 1 gives 200, level
			// 10 gives 380, level 16 and above give 500.
			int altin = 200 + 20 * (oyuncuLeveli - 1);
			if (altin > 500)
			{
				altin = 500;
			}
			Oyuncu.GetComponent<OyuncuUI>().SkorInt += altin;
			ObscuredPrefs.SetInt("SkorInt", Oyuncu.GetComponent<OyuncuUI>().SkorInt);
			// Experience is 15 per level, truncated to int: level 3 gives 45, level 10 gives 150.
			float tecrube = 100 * oyuncuLeveli * 0.15f;
			Oyuncu.GetComponent<OyuncuUI>().TecrubeInt += (int)tecrube;
			ObscuredPrefs.SetInt("OyuncuTecrubesi", Oyuncu.GetComponent<OyuncuUI>().TecrubeInt);
			txtOdulVerBilgiText.enabled = true;
			// Builds a message such as "380 <gold> <and> 150 <experience> <reward given>", where
			// each bracketed word is a localized string.
			txtOdulVerBilgiText.text = string.Concat(new object[]{altin, " ",KALocalization.Get("Altin")," ",KALocalization.Get("Ve")," ", (int)tecrube, " ",KALocalization.Get("Tecrube")," ",KALocalization.Get("OdulVerildi")});
			odulVerBilgiGosteriliyorMu = true;
		}
		else if (videoyuHangiEkrandaIzledi == "FailedMenuPanel")
		{
			// Gives back the gold and experience recorded as lost on the failed screen, then saves
			// both.
			Oyuncu.GetComponent<OyuncuUI>().SkorInt += Oyuncu.GetComponent<OyuncuUI>().kaybedilenAltin;
			Oyuncu.GetComponent<OyuncuUI>().TecrubeInt += Oyuncu.GetComponent<OyuncuUI>().kaybedilenTecrube;
			ObscuredPrefs.SetInt("SkorInt", Oyuncu.GetComponent<OyuncuUI>().SkorInt);
			ObscuredPrefs.SetInt("OyuncuTecrubesi", Oyuncu.GetComponent<OyuncuUI>().TecrubeInt);
			// Moves the recover button image and its text to fixed local positions and swaps the
			// text for the localized "recovered" message.
			imgKaybedilenleriGeriKazan.transform.localPosition = new Vector3(4000f, -254.1f, 0f);
			txtKaybedilenleriGeriKazan.transform.localPosition = new Vector3(-2f, -41.25f, 0f);
			txtKaybedilenleriGeriKazan.text = KALocalization.Get("KaybedilenlerKurtarildi");
		}
		// Clearing the source ensures each button press rewards at most once.
		videoyuHangiEkrandaIzledi = string.Empty;
	}

	/// <summary>
	/// Any handler added here must also be removed in RemoveEventHandlers, or it stays attached to
	/// the static SDK events after this component is disabled.
	/// </summary>
	private void SetupDelegates ()
	{
		// Listen to all impression-related events
		ChartboostSDK.Chartboost.didInitialize += didInitialize;
		ChartboostSDK.Chartboost.didFailToRecordClick += didFailToRecordClick;
		ChartboostSDK.Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
		ChartboostSDK.Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
		ChartboostSDK.Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
		ChartboostSDK.Chartboost.didClickRewardedVideo += didClickRewardedVideo;
		ChartboostSDK.Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
		ChartboostSDK.Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
		ChartboostSDK.Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
		ChartboostSDK.Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
		ChartboostSDK.Chartboost.willDisplayVideo += willDisplayVideo;
	}

	private void RemoveEventHandlers()
	{
		ChartboostSDK.Chartboost.didInitialize -= didInitialize;
		ChartboostSDK.Chartboost.didFailToRecordClick -= didFailToRecordClick;
		ChartboostSDK.Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
		ChartboostSDK.Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
		ChartboostSDK.Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
		ChartboostSDK.Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
		ChartboostSDK.Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
		ChartboostSDK.Chartboost.shouldDisplayRewardedVideo -= shouldDisplayRewardedVideo;
		ChartboostSDK.Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
		ChartboostSDK.Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;
		ChartboostSDK.Chartboost.willDisplayVideo -= willDisplayVideo;
	}

	void didInitialize (bool status)
	{
	}

	void didFailToRecordClick (ChartboostSDK.CBLocation location, ChartboostSDK.CBClickError error)
	{
	}

	void didFailToLoadRewardedVideo (ChartboostSDK.CBLocation location, ChartboostSDK.CBImpressionError error)
	{
		// Sends the load error to Fabric Answers as a custom event.
		Answers.LogCustom("(CHARTBOOST)Ödüllü video yüklenemedi: " + error.ToString(), null);
	}

	void didDismissRewardedVideo (ChartboostSDK.CBLocation location)
	{
		// Restores the volume muted before the show.
		AudioListener.volume = 1f;
	}

	void didCloseRewardedVideo (ChartboostSDK.CBLocation location)
	{
		AudioListener.volume = 1f;
	}

	void didClickRewardedVideo (ChartboostSDK.CBLocation location)
	{
	}

	void didCacheRewardedVideo (ChartboostSDK.CBLocation location)
	{
	}

	/// <summary>
	/// The SDK asks this before showing a video; returning false would block the display.
	/// </summary>
	bool shouldDisplayRewardedVideo (ChartboostSDK.CBLocation location)
	{
		return showRewardedVideo;
	}

	void didCompleteRewardedVideo (ChartboostSDK.CBLocation location, int reward)
	{
		// The reward is granted only on completion, not on close or dismiss.
		Answers.LogCustom("(CHARTBOOST)Ödüllü Video izlendi", null);
		AudioListener.volume = 1f;
		VerOdul();
	}

	void didDisplayRewardedVideo (ChartboostSDK.CBLocation location)
	{
	}

	void willDisplayVideo (ChartboostSDK.CBLocation location)
	{
	}
}
