/*
 * Wraps several ad networks (Google Mobile Ads, AdColony, Unity Ads, Chartboost and RevMob) in one
 * component that survives scene loads. Its public methods show or hide each kind of ad. Awake
 * keeps a single instance. Start then starts RevMob, configures AdColony and requests an ad,
 * initializes Unity Ads, turns the inspector's banner settings into a static size and position,
 * loads an AdMob interstitial and caches a Chartboost interstitial. The show methods that use up
 * an ad (the AdMob interstitial and AdColony) request the next one straight away. Most SDK
 * callbacks only log; the AdColony handlers also keep the current AdColony ad in the field that
 * _ADShowAdColony shows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AdColony;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
/// <summary>
/// The IRevMobListener members are the methods in the RevMob callbacks region at the end, and each
/// of them only writes a log line.
/// </summary>
public class AdsScript : MonoBehaviour, IRevMobListener
{
    /// <summary>
    /// Set by InstantiateController to the first instance that wakes. Later instances destroy their
    /// GameObject, so this points to the one that is kept across scene loads.
    /// </summary>
    public static AdsScript Instance;
    /// <summary>
    /// Read only by SetAdSizeAndPosition, which runs in Start, so changing this later has no effect
    /// on banners built afterwards.
    /// </summary>
    public ADSIZE BannerType = ADSIZE.Banner;
    /// <summary>
    /// Static, so it is shared by every instance; SetAdSizeAndPosition writes it and RequestBanner1
    /// reads it for each new BannerView, as it does _adPosition below.
    /// </summary>
    private static AdSize _adSize;
    private static AdPosition _adPosition;
    private BannerView bannerView;
    private GoogleMobileAds.Api.InterstitialAd interstitial;
    /// <summary>
    /// Each member is mapped in SetAdSizeAndPosition to the AdSize of the same name.
    /// </summary>
    public enum ADSIZE
    {
        Banner = 0,
        MediumRectangle = 1,
        IABBanner = 2,
        Leaderboard = 3,
        SmartBanner = 4,
    }
    /// <summary>
    /// Built once without test devices and reused to load again an interstitial that is not loaded.
    /// </summary>
    AdRequest request = new AdRequest.Builder().Build();
    /// <summary>
    /// Placement checked with IsReady and then shown by _ADshowrewadedvideo.
    /// </summary>
    public string unityZoneId = "rewardedVideo";
    public BannerPosition bannerposition = BannerPosition.BOTTOM_CENTER;
    /// <summary>
    /// Mapped in SetAdSizeAndPosition to AdPosition values; the two CENTER members become
    /// AdPosition.Top and AdPosition.Bottom.
    /// </summary>
    public enum BannerPosition
    {
        TOP_LEFT = 0,
        TOP_CENTER = 1,
        TOP_RIGHT = 2,
        BOTTOM_LEFT = 3,
        BOTTOM_CENTER = 4,
        BOTTOM_RIGHT = 5,
    }
    public string _BannerID = string.Empty;
    public string _InterstitialID = string.Empty;
    public string _adColonyAppId;
    public string _adColonyZoneId;
    public string _UnityID = string.Empty;
    /// <summary>
    /// Holds the latest AdColony interstitial delivered to OnRequestInterstitial; OnExpiring sets
    /// it back to null, so it can be null when _ADShowAdColony runs.
    /// </summary>
    private AdColony.InterstitialAd Ad;
    private RevMobFullscreen fullscreen;
    private RevMobFullscreen video;
    private RevMobFullscreen rewardedVideo;
    private RevMobBanner banner;
    public GameObject chartboostprefeb;
    /// <summary>
    /// Maps a platform name to a RevMob app id and is passed to RevMob.Start.
    /// </summary>
    public static readonly Dictionary<string, string> appIds = new Dictionary<string, string>
    {
        { "Android", "YOUR_REVMOB_APP_ID" }
    };
    private RevMob revmob;
    /// <summary>
    /// For example, if the kept instance from an earlier scene exists and a new scene brings
    /// another copy, the copy's Awake finds Instance set to a different object and destroys its own
    /// whole GameObject.
    /// </summary>
    void InstantiateController()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            if (this != Instance)
            {
                Destroy(this.gameObject);
            }
        }
    }
    void Awake()
    {
        // The prefab is instantiated before the singleton check, so every instance that wakes
        // creates one, including an instance that is destroyed right after.
        if (chartboostprefeb != null)
        {
            Instantiate(chartboostprefeb, transform.position, transform.rotation);
        }
        InstantiateController();
    }
    // Use this for initialization
    void Start()
    {
        revmob = RevMob.Start(appIds, "GameObject");
        // Handlers are attached before configuring and requesting, so the OnRequestInterstitial
        // handler is in place to store the ad in Ad when the request completes.
        AdColonyAttachHandlers();
        AdColonyConfigureAds();
        AdColonyRequestAd();
        // The second argument turns off Unity Ads test mode.
        UnityEngine.Advertisements.Advertisement.Initialize(_UnityID, false);
        // Must run before any banner is built, because RequestBanner1 uses the static size and
        // position set here.
        SetAdSizeAndPosition();
        RequestInterstitial();
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void RequestBanner1()
    {
        string adUnitId = _BannerID;
        // Only the previous view is destroyed; the handlers below are attached to the new view,
        // which replaces it in the field.
        if (bannerView != null)
        {
            bannerView.Destroy();
        }
        bannerView = new BannerView(adUnitId, _adSize, _adPosition);
        this.bannerView.OnAdLoaded += this.HandleAdLoaded;
        this.bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        this.bannerView.OnAdOpening += this.HandleAdOpened;
        this.bannerView.OnAdClosed += this.HandleAdClosed;
        this.bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;

        // Uses a fresh request with test devices, not the shared request field.
        this.bannerView.LoadAd(createAdRequest());
    }
    private void RequestInterstitial()
    {
        string adUnitId = _InterstitialID;

        // Each call replaces the field with a new InterstitialAd and attaches the handlers to that
        // new object.
        this.interstitial = new GoogleMobileAds.Api.InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        this.interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        this.interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        this.interstitial.OnAdOpening += this.HandleInterstitialOpened;
        // Called when the user returns from the app after an ad click.
        this.interstitial.OnAdClosed += this.HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        this.interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

        // Load the interstitial with the request.
        this.interstitial.LoadAd(createAdRequest());
    }
    /// <summary>
    /// Builds a new request that registers the simulator and one fixed device id as test devices.
    /// </summary>
    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
            .Build();
    }
    private void SetAdSizeAndPosition()
    {
        // Example: BannerType set to Leaderboard gives AdSize.Leaderboard. A value outside the
        // five members matches no branch and leaves _adSize as it was.
        if (BannerType == ADSIZE.Banner)
        {
            _adSize = AdSize.Banner;

        }
        else if (BannerType == ADSIZE.MediumRectangle)
        {
            _adSize = AdSize.MediumRectangle;

        }
        else if (BannerType == ADSIZE.IABBanner)
        {
            _adSize = AdSize.IABBanner;

        }
        else if (BannerType == ADSIZE.Leaderboard)
        {
            _adSize = AdSize.Leaderboard;

        }
        else if (BannerType == ADSIZE.SmartBanner)
        {
            _adSize = AdSize.SmartBanner;
        }

        // Separate ifs rather than else-if, but only one can match because the field holds a
        // single value; BOTTOM_CENTER, the default, gives AdPosition.Bottom.
        if (bannerposition == BannerPosition.TOP_LEFT)
        {
            _adPosition = AdPosition.TopLeft;
        }
        if (bannerposition == BannerPosition.TOP_CENTER)
        {
            _adPosition = AdPosition.Top;

        }
        if (bannerposition == BannerPosition.TOP_RIGHT)
        {
            _adPosition = AdPosition.TopRight;
        }

        if (bannerposition == BannerPosition.BOTTOM_LEFT)
        {
            _adPosition = AdPosition.BottomLeft;
        }
        if (bannerposition == BannerPosition.BOTTOM_CENTER)
        {
            _adPosition = AdPosition.Bottom;
            // Only this branch also marks the GameObject to survive scene loads.
            DontDestroyOnLoad(transform.gameObject);
        }
        if (bannerposition == BannerPosition.BOTTOM_RIGHT)
        {
            _adPosition = AdPosition.BottomRight;

        }

    }

    public void _ADInterstitialShow()
    {
        // The interstitial field is created in Start, so this needs Start to have run first.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            // A shown interstitial is used up, so a new one is made and loaded.
            RequestInterstitial();

        }
        else
        {
            // Loads the existing interstitial again with the shared request field, and shows
            // nothing on this call.
            this.interstitial.LoadAd(request);
        }
    }
    public void _ADshowrewadedvideo()
    {
        // When the placement isn't ready, nothing is shown and HandleShowResult is not called.
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;

        if (UnityEngine.Advertisements.Advertisement.IsReady(unityZoneId))
            UnityEngine.Advertisements.Advertisement.Show(unityZoneId, options);
    }
    /// <summary>
    /// LoadAd is asynchronous, so Show runs before the banner has loaded; each call builds a new
    /// BannerView, destroying the previous one, and attaches its handlers again.
    /// </summary>
    public void _ADBannerShow()
    {
        RequestBanner1();
        bannerView.Show();
    }
    public void _ADChartboostInterstialShow()
    {
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
    }
    public void _ADShowAdColony()
    {
        // Shows the stored ad and then requests the next one, which arrives through
        // OnRequestInterstitial and replaces Ad.
        AdColony.Ads.ShowAd(Ad);
        AdColonyRequestAd();
    }
    public void _adRevmoveInterstialShow()
    {
        // Uses the RevMob session created in Start.
        revmob.ShowFullscreen();
    }
    public void _adRevmobBannerShow()
    {
        revmob.ShowBanner();
    }
    public void _ADbannerHide()
    {
        Debug.Log("Working with ads");
        // The field still refers to the destroyed view until _ADBannerShow builds a new one
        // through RequestBanner1.
        bannerView.Hide();
        bannerView.Destroy();
    }
    public void _ADUnityShow()
    {
        // Called with no placement id, so Unity Ads uses its default placement.
        UnityEngine.Advertisements.Advertisement.Show();
    }
    #region admob

    /// <summary>
    /// RequestBanner1 attaches this and the other banner handlers below to each BannerView; each
    /// one only prints.
    /// </summary>
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }


    // InterstitialAd Event Handler

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }
    #endregion
    #region RewardVideo
    /// <summary>
    /// Each result only writes a log line at a matching level (info for Finished, warning for
    /// Skipped, error for Failed); no reward state is changed here.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                UnityEngine.Debug.Log("Video completed. User rewarded  credits.");
                break;
            case ShowResult.Skipped:
                UnityEngine.Debug.LogWarning("Video was skipped.");
                break;
            case ShowResult.Failed:
                UnityEngine.Debug.LogError("Video failed to show.");
                break;
        }
    }
    #endregion

    private void AdColonyRequestAd()
    {
        // Asks AdColony to show its popups before and after the ad.
        var options = new AdOptions
        {
            ShowPrePopup = true,
            ShowPostPopup = true
        };

        // Request an interstitial ad from Ad Colony
        AdColony.Ads.RequestInterstitialAd(_adColonyZoneId, options);
    }
    private void AdColonyConfigureAds()
    {
        // Configure AdColony App
        var appOptions = new AppOptions
        {
            AdOrientation = AdOrientationType.AdColonyOrientationAll
        };
        // The zone list holds the same zone that AdColonyRequestAd requests from.
        AdColony.Ads.Configure(_adColonyAppId, appOptions, new[] { _adColonyZoneId }); // Application ID, app options, app zone IDs
    }
    private void AdColonyAttachHandlers()
    {

        // These are static events, so the handlers stay attached to AdColony.Ads and are not tied
        // to this component.
        AdColony.Ads.OnConfigurationCompleted += delegate (List<AdColony.Zone> zones_)
        {
            UnityEngine.Debug.Log("AdColony.Ads.OnConfigurationCompleted called");
        };
        AdColony.Ads.OnRequestInterstitial += delegate (AdColony.InterstitialAd ad_)
        {
            UnityEngine.Debug.Log("AdColony.Ads.OnRequestInterstitial called");
            // Replaces any earlier ad, so _ADShowAdColony always shows the most recently delivered
            // one.
            Ad = ad_;
        };
        AdColony.Ads.OnRequestInterstitialFailedWithZone += delegate (string zoneId)
        {
            UnityEngine.Debug.Log("AdColony.Ads.OnRequestInterstitialFailedWithZone called, zone: " + zoneId);
        };

        AdColony.Ads.OnOpened += delegate (AdColony.InterstitialAd ad_)
        {
            UnityEngine.Debug.Log("AdColony.Ads.OnOpened called");
        };
        AdColony.Ads.OnClosed += delegate (AdColony.InterstitialAd ad_)
        {
            // Logs whether the closed ad had expired.
            UnityEngine.Debug.Log("AdColony.Ads.OnClosed called, expired: " + ad_.Expired);
        };
        AdColony.Ads.OnExpiring += delegate (AdColony.InterstitialAd ad_)
        {
            UnityEngine.Debug.Log("AdColony.Ads.OnExpiring called");
            // Clears the stored ad when AdColony reports that it is expiring.
            Ad = null;
        };
        AdColony.Ads.OnIAPOpportunity += delegate (AdColony.InterstitialAd ad_, string iapProductId_, AdColony.AdsIAPEngagementType engagement_)
        {
            UnityEngine.Debug.Log("AdColony.Ads.OnIAPOpportunity called");
        };
        // Logs the zone, success flag, reward name and amount, and grants nothing here.
        AdColony.Ads.OnRewardGranted += delegate (string zoneId, bool success, string name, int amount)
    {
        UnityEngine.Debug.Log(
            String.Format(
                "AdColony.Ads.OnRewardGranted called\n\tzoneId: {0}\n\tsuccess: {1}\n\tname: {2}\n\tamount: {3}",
                zoneId,
                success,
                name,
                amount)
        );
    };
        AdColony.Ads.OnCustomMessageReceived += delegate (string type, string message)
        {
            UnityEngine.Debug.Log(
                String.Format("AdColony.Ads.OnCustomMessageReceived called\n\ttype: {0}\n\tmessage: {1}", type, message)
            );
        };
    }
    #region RevMob callbacks
    public void SessionIsStarted()
    {
        UnityEngine.Debug.Log(">>> Session Started");
    }

    /// <summary>
    /// The message argument is not logged.
    /// </summary>
    public void SessionNotStarted(string message)
    {
        UnityEngine.Debug.Log(">>> Session not started");
    }

    /// <summary>
    /// The RevMob ad callbacks below log the ad type they receive, and the video ones log only
    /// their own name.
    /// </summary>
    public void AdDidReceive(string revMobAdType)
    {
        UnityEngine.Debug.Log(">>> AdDidReceive: " + revMobAdType);
    }

    public void AdDidFail(string revMobAdType)
    {
        UnityEngine.Debug.Log(">>> AdDidFail: " + revMobAdType);
    }

    public void AdDisplayed(string revMobAdType)
    {
        UnityEngine.Debug.Log(">>> AdDisplayed: " + revMobAdType);
    }

    public void UserClickedInTheAd(string revMobAdType)
    {
        UnityEngine.Debug.Log(">>> AdClicked: " + revMobAdType);
    }

    public void UserClosedTheAd(string revMobAdType)
    {
        UnityEngine.Debug.Log(">>> AdClosed: " + revMobAdType);
    }

    public void VideoLoaded()
    {
        UnityEngine.Debug.Log(">>> VideoLoaded");
    }

    public void VideoNotCompletelyLoaded()
    {
        UnityEngine.Debug.Log(">>> VideoNotCompletelyLoaded");
    }

    public void VideoStarted()
    {
        UnityEngine.Debug.Log(">>> VideoStarted");
    }

    public void VideoFinished()
    {
        UnityEngine.Debug.Log(">>> VideoFinished");
    }

    public void RewardedVideoLoaded()
    {
        UnityEngine.Debug.Log(">>> RewardedVideoLoaded");
    }

    public void RewardedVideoNotCompletelyLoaded()
    {
        UnityEngine.Debug.Log(">>> RewardedVideoNotCompletelyLoaded");
    }

    public void RewardedVideoStarted()
    {
        UnityEngine.Debug.Log(">>> RewardedVideoStarted");
    }

    public void RewardedVideoFinished()
    {
        UnityEngine.Debug.Log(">>> RewardedVideoFinished");
    }

    public void RewardedVideoCompleted()
    {
        UnityEngine.Debug.Log(">>> RewardedVideoCompleted");
    }

    public void RewardedPreRollDisplayed()
    {
        UnityEngine.Debug.Log(">>> RewardedPreRollDisplayed");
    }
    #endregion

}
