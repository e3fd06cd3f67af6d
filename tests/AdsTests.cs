/*
 * Checks that the ad object survives the trip from a level back to the menu, and that each ad
 * button reaches its network, by the order of the lines the example prints.
 */
using System.Linq;
using Xunit;

public class AdsTests
{
    [Fact]
    public void AdsStayOneThroughSceneLoadsAndEachNetworkShowsWhatIsAsked()
    {
        var output = Game.Play(Game.InLevel + ", click homebutton, wait 0.1, click _ADBannerShow, click _ADbannerHide, click _ADInterstitialShow"
            + ", click _ADshowrewadedvideo, click _ADShowAdColony, click _adRevmobBannerShow, click _ADChartboostInterstialShow");
        // InLevel prints five screens, 0 to 4; homebutton prints the sixth and the wait the
        // seventh, where the menu is loaded again.
        var menu = Game.Screens(output)[6];
        // Ads appears once here, even though Menu() builds a new Ads on each menu load.
        Assert.Equal("screen 0 | Ads | Menu | MenuButtons | soundOnButton sprite SoundOn", menu);
        // Keeps the lines after log: working main, without screens or blank lines, and drops the
        // first of them.
        var lines = output.Split('\n').SkipWhile(l => l != "log: working main").Where(l => !l.StartsWith("screen ") && l != "").Skip(1);
        Assert.Equal(new[]
        {
            "Google Mobile Ads: destroy banner sample-banner (Banner, Bottom)",
            "Google Mobile Ads: load banner sample-banner (Banner, Bottom)",
            "log: HandleAdLoaded event received.",
            "Google Mobile Ads: show banner sample-banner (Banner, Bottom)",
            "log: Working with ads",
            "Google Mobile Ads: hide banner sample-banner (Banner, Bottom)",
            "Google Mobile Ads: destroy banner sample-banner (Banner, Bottom)",
            "Google Mobile Ads: show interstitial sample-interstitial",
            "log: HandleInterstitialOpened event received",
            "Google Mobile Ads: load interstitial sample-interstitial",
            "log: HandleInterstitialLoaded event received.",
            "Unity Ads: show rewardedVideo of game sample-game",
            "log: Video completed. User rewarded  credits.",
            "AdColony: show ad for zone sample-zone",
            "log: AdColony.Ads.OnOpened called",
            "log: AdColony.Ads.OnClosed called, expired: False",
            "AdColony: request interstitial for zone sample-zone",
            "log: AdColony.Ads.OnRequestInterstitial called",
            "RevMob: show banner of session YOUR_REVMOB_APP_ID",
            "Chartboost: show interstitial at Default",
        }, lines);
    }
}
