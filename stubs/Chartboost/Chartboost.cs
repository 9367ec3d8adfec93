// Stand-in for the Chartboost SDK (ChartboostSDK): no rewarded video is ever available; cache requests are recorded and logged; only a test's call completes a video.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        readonly string ad;
        CBLocation(string ad) { this.ad = ad; }
        public override string ToString() { return ad; }
    }

    public enum CBMediation { AdMob }
    public enum CBClickError { }
    public enum CBImpressionError { }

    public static class Chartboost
    {
        static readonly List<CBLocation> istekler = new List<CBLocation>();

        /// <summary>Every cacheRewardedVideo request made so far, in order.</summary>
        public static IReadOnlyList<CBLocation> CacheRequests { get { return istekler; } }

        // No ad exists here, so nothing raises these but didCompleteRewardedVideo (through a test's RaiseCompleteRewardedVideo).
#pragma warning disable CS0067
        public static event Action<bool> didInitialize;
        public static event Action<CBLocation, CBClickError> didFailToRecordClick;
        public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
        public static event Action<CBLocation> didDismissRewardedVideo;
        public static event Action<CBLocation> didCloseRewardedVideo;
        public static event Action<CBLocation> didClickRewardedVideo;
        public static event Action<CBLocation> didCacheRewardedVideo;
        public static event Func<CBLocation, bool> shouldDisplayRewardedVideo;
        public static event Action<CBLocation, int> didCompleteRewardedVideo;
        public static event Action<CBLocation> didDisplayRewardedVideo;
        public static event Action<CBLocation> willDisplayVideo;
#pragma warning restore CS0067

        public static void setAutoCacheAds(bool autoCacheAds) { Debug.Log("[Chartboost] setAutoCacheAds " + autoCacheAds); }
        public static void setMediation(CBMediation mediation, string version) { Debug.Log("[Chartboost] setMediation " + mediation + " " + version); }

        /// <summary>Always false: no video is ever cached.</summary>
        public static bool hasRewardedVideo(CBLocation location) { return false; }

        public static void cacheRewardedVideo(CBLocation location)
        {
            istekler.Add(location);
            Debug.Log("[Chartboost] cacheRewardedVideo " + location + " (no video will come)");
        }

        /// <summary>Shows nothing, as no video is ever cached.</summary>
        public static void showRewardedVideo(CBLocation location) { }

        /// <summary>A watched-to-the-end video: only a test calls this.</summary>
        public static void RaiseCompleteRewardedVideo(CBLocation location, int reward) { didCompleteRewardedVideo?.Invoke(location, reward); }
    }
}
