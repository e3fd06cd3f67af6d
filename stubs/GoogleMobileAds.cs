// Stand-in for the Google Mobile Ads SDK, which needs a device and Google's ad service: no ad is
// fetched or shown, each call prints what was asked, and a load succeeds at once but for an
// interstitial already shown.
using System;

#pragma warning disable 67 // events the scripts attach to but no stand-in call raises

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        readonly string name;

        AdSize(string name)
        {
            this.name = name;
        }

        public static readonly AdSize Banner = new AdSize("Banner");
        public static readonly AdSize MediumRectangle = new AdSize("MediumRectangle");
        public static readonly AdSize IABBanner = new AdSize("IABBanner");
        public static readonly AdSize Leaderboard = new AdSize("Leaderboard");
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

        public override string ToString()
        {
            return name;
        }
    }

    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder
        {
            /// <summary>
            /// The device id is ignored here, whereas the SDK's builder records it so that the
            /// device is served test ads.
            /// </summary>
            public Builder AddTestDevice(string deviceId)
            {
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class BannerView
    {
        readonly string id;
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            id = adUnitId + " (" + size + ", " + position + ")";
        }

        public void LoadAd(AdRequest request)
        {
            Say("load");
            // OnAdLoaded is raised within this call, whereas the SDK loads over the network and
            // reports success or failure later.
            if (OnAdLoaded != null)
                OnAdLoaded(this, EventArgs.Empty);
        }

        public void Show()
        {
            Say("show");
        }

        public void Hide()
        {
            Say("hide");
        }

        public void Destroy()
        {
            Say("destroy");
        }

        void Say(string what)
        {
            Console.WriteLine("Google Mobile Ads: " + what + " banner " + id);
        }
    }

    public class InterstitialAd
    {
        readonly string id;
        bool loaded, shown;
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public InterstitialAd(string adUnitId)
        {
            id = adUnitId;
        }

        /// <summary>Fails for an ad already shown, as each interstitial is used once.</summary>
        public void LoadAd(AdRequest request)
        {
            Console.WriteLine("Google Mobile Ads: load interstitial " + id);
            if (shown)
            {
                if (OnAdFailedToLoad != null)
                    OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "this ad was shown already" });
                return;
            }
            loaded = true;
            if (OnAdLoaded != null)
                OnAdLoaded(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>Shows the loaded ad and uses it up.</summary>
        public void Show()
        {
            Console.WriteLine("Google Mobile Ads: show interstitial " + id);
            loaded = false;
            shown = true;
            // OnAdClosed never follows here, whereas the SDK raises it when the viewer closes the
            // ad.
            if (OnAdOpening != null)
                OnAdOpening(this, EventArgs.Empty);
        }
    }
}
