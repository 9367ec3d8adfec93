// Stand-in for the Chartboost SDK (ChartboostSDK): no rewarded video is ever available unless a test's call caches one; cache requests are recorded and logged; only a test's call completes a video.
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
        static bool videoVar;

        /// <summary>Every cacheRewardedVideo request made so far, in order.</summary>
        public static IReadOnlyList<CBLocation> CacheRequests { get { return istekler; } }

        // No ad exists here, so nothing raises these but didCacheRewardedVideo and didCompleteRewardedVideo (through a test's Raise... calls).
#pragma warning disable CS0067, CS0414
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
#pragma warning restore CS0067, CS0414

        public static void setAutoCacheAds(bool autoCacheAds) { Debug.Log("[Chartboost] setAutoCacheAds " + autoCacheAds); }
        public static void setMediation(CBMediation mediation, string version) { Debug.Log("[Chartboost] setMediation " + mediation + " " + version); }

        /// <summary>False, unless a test's RaiseCacheRewardedVideo has cached a video that is not shown yet.</summary>
        public static bool hasRewardedVideo(CBLocation location) { return videoVar; }

        public static void cacheRewardedVideo(CBLocation location)
        {
            istekler.Add(location);
            Debug.Log("[Chartboost] cacheRewardedVideo " + location + " (no video will come)");
        }

        /// <summary>Shows the cached video, if a test cached one (it is used up); it completes only by a test's RaiseCompleteRewardedVideo.</summary>
        public static void showRewardedVideo(CBLocation location)
        {
            if (!videoVar) return;
            videoVar = false;
            Debug.Log("[Chartboost] showRewardedVideo " + location);
        }

        /// <summary>A video arrived and is cached: only a test calls this.</summary>
        public static void RaiseCacheRewardedVideo(CBLocation location) { videoVar = true; didCacheRewardedVideo?.Invoke(location); }

        /// <summary>A watched-to-the-end video: only a test calls this.</summary>
        public static void RaiseCompleteRewardedVideo(CBLocation location, int reward) { didCompleteRewardedVideo?.Invoke(location, reward); }

        /// <summary>A fresh start of the program: no requests, no video, no listeners.</summary>
        internal static void Sifirla()
        {
            istekler.Clear(); videoVar = false;
            didInitialize = null; didFailToRecordClick = null; didFailToLoadRewardedVideo = null; didDismissRewardedVideo = null; didCloseRewardedVideo = null;
            didClickRewardedVideo = null; didCacheRewardedVideo = null; shouldDisplayRewardedVideo = null; didCompleteRewardedVideo = null;
            didDisplayRewardedVideo = null; willDisplayVideo = null;
        }
    }
}
