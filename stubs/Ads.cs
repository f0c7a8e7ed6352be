// Stand-in for the ad networks the scripts call: Heyzap (banner, video, rewarded video,
// interstitial, test suite) and the GoogleMobileAds.Api types the loader interface names. No ad is
// ever ready; each kind of request is printed the first time it is asked and counted.
using System;
using System.Collections.Generic;

namespace Heyzap
{
    public static class HeyzapAds
    {
        /// <summary>How many times each request reached the network.</summary>
        public static readonly Dictionary<string, int> Requests = new Dictionary<string, int>();
        /// <summary>Only a test's own call sets this: no start or setting does.</summary>
        public static bool AdsReadyForTest;

        internal static void Ask(string request)
        {
            Requests.TryGetValue(request, out int n);
            Requests[request] = n + 1;
            if (n == 0 || request.EndsWith(".Show")) Console.WriteLine("Ads: " + request);
        }

        public static void Start(string publisherId, int options) { Ask("HeyzapAds.Start"); }
        public static void ShowMediationTestSuite() { Ask("HeyzapAds.ShowMediationTestSuite"); }
    }

    public class HZBannerShowOptions
    {
        public string Position;
    }

    public static class HZBannerAd
    {
        public static void ShowWithOptions(HZBannerShowOptions options) { HeyzapAds.Ask("HZBannerAd.ShowWithOptions " + options.Position); }
    }

    public static class HZVideoAd
    {
        public static void Fetch() { HeyzapAds.Ask("HZVideoAd.Fetch"); }
        public static bool IsAvailable() { HeyzapAds.Ask("HZVideoAd.IsAvailable"); return HeyzapAds.AdsReadyForTest; }
        public static void Show() { HeyzapAds.Ask("HZVideoAd.Show"); }
    }

    public static class HZIncentivizedAd
    {
        public static void Fetch() { HeyzapAds.Ask("HZIncentivizedAd.Fetch"); }
        public static bool IsAvailable() { HeyzapAds.Ask("HZIncentivizedAd.IsAvailable"); return HeyzapAds.AdsReadyForTest; }
        public static void Show() { HeyzapAds.Ask("HZIncentivizedAd.Show"); }
    }

    public static class HZInterstitialAd
    {
        public static bool IsAvailable() { return HeyzapAds.AdsReadyForTest; }
        public static void Show() { HeyzapAds.Ask("HZInterstitialAd.Show"); }
    }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
}
