// Stand-ins for the Google Mobile Ads plug-in (GoogleMobileAds.Api) and Unity Ads
// (UnityEngine.Advertisements). No ad network is reached: no video is ever loaded or ready, a load
// raises nothing, and a banner only keeps where it was asked to show. Only a test's own call
// (the ...ForTest members) makes a video ready or a load fail, and picks what showing it reports.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class RewardBasedVideoAd
    {
        static RewardBasedVideoAd instance;
        bool loaded;

        public static RewardBasedVideoAd Instance { get { return instance ?? (instance = new RewardBasedVideoAd()); } }

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>How many loads were asked for.</summary>
        public int LoadRequests { get; private set; }

        public void LoadAd(AdRequest request, string adUnitId) { LoadRequests++; }
        public bool IsLoaded() { return loaded; }
        public void Show() { loaded = false; }

        public void LoadForTest() { loaded = true; }
        public void FailLoadForTest(string message)
        {
            OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = message });
        }
    }

    public enum AdPosition { Top, Bottom, BottomLeft }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class BannerView
    {
        public AdPosition Position { get; private set; }
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { Position = position; }
        public void LoadAd(AdRequest request) { }
        public void Destroy() { }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static ShowResult? video;

        public static bool IsReady(string placementId) { return video != null; }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            if (video == null) return;
            var result = video.Value;
            video = null;
            showOptions?.resultCallback?.Invoke(result);
        }

        /// <summary>Makes a video ready, whose showing reports the given result.</summary>
        public static void ReadyForTest(ShowResult result) { video = result; }
    }
}
