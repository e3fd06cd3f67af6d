// Stand-in for the AdColony SDK, which needs a device and AdColony's ad service: no ad is fetched
// or shown, each call prints what was asked, and each request gets an ad for its zone at once.
using System;
using System.Collections.Generic;
using System.Linq;

#pragma warning disable 67 // events the scripts attach to but no stand-in call raises

namespace AdColony
{
    public enum AdOrientationType
    {
        AdColonyOrientationAll,
    }

    public enum AdsIAPEngagementType
    {
    }

    public class AppOptions
    {
        public AdOrientationType AdOrientation;
    }

    public class AdOptions
    {
        public bool ShowPrePopup;
        public bool ShowPostPopup;
    }

    public class Zone
    {
    }

    public class InterstitialAd
    {
        public string ZoneId;
        /// <summary>
        /// No call here sets Expired or raises OnExpiring.
        /// </summary>
        public bool Expired;
    }

    public static class Ads
    {
        public static event Action<List<Zone>> OnConfigurationCompleted;
        public static event Action<InterstitialAd> OnRequestInterstitial, OnOpened, OnClosed, OnExpiring;
        public static event Action<string> OnRequestInterstitialFailedWithZone;
        public static event Action<InterstitialAd, string, AdsIAPEngagementType> OnIAPOpportunity;
        public static event Action<string, bool, string, int> OnRewardGranted;
        public static event Action<string, string> OnCustomMessageReceived;

        public static void Configure(string appId, AppOptions options, string[] zoneIds)
        {
            Console.WriteLine("AdColony: configure app " + appId + " with zones " + string.Join(", ", zoneIds));
            if (OnConfigurationCompleted != null)
                OnConfigurationCompleted(zoneIds.Select(id => new Zone()).ToList());
        }

        public static void RequestInterstitialAd(string zoneId, AdOptions options)
        {
            Console.WriteLine("AdColony: request interstitial for zone " + zoneId);
            if (OnRequestInterstitial != null)
                OnRequestInterstitial(new InterstitialAd { ZoneId = zoneId });
        }

        public static void ShowAd(InterstitialAd ad)
        {
            if (ad == null)
            {
                Console.WriteLine("AdColony: no ad to show");
                return;
            }
            Console.WriteLine("AdColony: show ad for zone " + ad.ZoneId);
            // Opened and closed are raised back to back within this call, whereas the SDK raises
            // the close only when the viewer dismisses the ad.
            if (OnOpened != null)
                OnOpened(ad);
            if (OnClosed != null)
                OnClosed(ad);
        }
    }
}
