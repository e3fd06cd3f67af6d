/*
 * Each test runs Game.Play on a comma-separated script of waits, taps, escapes, pauses and clicks,
 * and gets back a text log. Game.Screens splits that log into an array of screen snapshots, and
 * Game.Count tallies matching log lines. The tests then check the visible widgets at chosen
 * snapshots, how often ads are requested or shown, and which application calls are made. An
 * optional second argument to Play sets saved state before the run starts.
 */
using Xunit;

public class MenuTests
{
    [Fact]
    public void LoadingBarFillsInFiveSecondsThenATapShowsTheMenuAndAsksForABanner()
    {
        // The two waits add up to five seconds; after the first 4.9 seconds the bar already reads
        // 9.8.
        var output = Game.Play("wait 4.9, wait 0.1, tap");
        var screens = Game.Screens(output);
        Assert.Equal("screen 0 | Ads | Menu | LoadingScreen value 9.8", screens[0]);
        Assert.Equal("screen 0 | Ads | Menu | TapToContinue", screens[1]);
        Assert.Equal("screen 0 | Ads | Menu | MenuButtons | soundOnButton sprite SoundOn", screens[2]);
        Assert.Equal(1, Game.Count(output, "Google Mobile Ads: load banner sample-banner"));
    }

    [Fact]
    public void EscapeOnceTheBarHasFilledAndExitOpenTheQuitDialogNoClosesItYesQuits()
    {
        // Escape during loading shows no quit dialog, while escapes after the bar fills do. No
        // closes the dialog, Exit opens it again, and Yes ends the run, so the quit call must be
        // the last log line.
        var output = Game.Play("escape, wait 5, escape, escape, tap, click Exit, click NoButtonClick, click YesButtonClick");
        var screens = Game.Screens(output);
        Assert.Equal("screen 0 | Ads | Menu | LoadingScreen value 0.2", screens[0]);
        Assert.Equal("screen 0 | Ads | Menu | TapToContinue | QuitDialog", screens[2]);
        Assert.Equal("screen 0 | Ads | Menu | TapToContinue | MenuButtons | soundOnButton sprite SoundOn", screens[3]);
        Assert.Equal("screen 0 | Ads | Menu | QuitDialog", screens[5]);
        // The whole run shows exactly one interstitial.
        Assert.Equal(1, Game.Count(output, "Google Mobile Ads: show interstitial"));
        Assert.Equal("screen 0 | Ads | Menu | MenuButtons | soundOnButton sprite SoundOn", screens[6]);
        Assert.Equal(7, screens.Length);
        Assert.EndsWith("Application: quit\n", output);
    }

    [Fact]
    public void SoundButtonTurnsSoundOffAndOnAndPauseAppliesTheSavedChoiceInMenuAndLevel()
    {
        // Game.Menu is the script prefix that reaches the menu. The pause between toggles checks
        // that the choice is kept. The final off state is then checked inside level 1 and again
        // after the home button.
        var screens = Game.Screens(Game.Play(Game.Menu + ", click SoundButtonClick, pause, click SoundButtonClick, click SoundButtonClick"
            + ", click PlayButtonClick, click level_1, wait 0.1, pause, click homebutton, wait 0.1"));
        Assert.EndsWith("| MenuButtons | soundOnButton sprite SoundOff | sound off", screens[2]);
        Assert.EndsWith("| MenuButtons | soundOnButton sprite SoundOff | sound off", screens[3]);
        Assert.EndsWith("| MenuButtons | soundOnButton sprite SoundOn", screens[4]);
        Assert.EndsWith("| sound off", screens[9]);
        Assert.Equal("screen 0 | Ads | Menu | MenuButtons | soundOnButton sprite SoundOff | sound off", screens[11]);
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        // Only the presence of each open line is asserted, not their order.
        var output = Game.Play("click MoreButtonClick, click rateus, click facebook, click tiwiter");
        Assert.Contains("Application: open https://play.google.com/store/apps/developer?id=SelleFen\n", output);
        Assert.Contains("Application: open market://details?id=com.SelleFen.ZombieHunterAssaultMission\n", output);
        Assert.Contains("Application: open https://www.facebook.com/elverex/?ref=nf\n", output);
        Assert.Contains("Application: open https://twitter.com/fenvelio\n", output);
    }

    [Fact]
    public void LevelScreenShowsTheSavedLocksBackLetsEscapeWorkAndALevelButtonLoadsItsScene()
    {
        // "level=5" is saved progress, so level_5 can be clicked. Back returns to the menu
        // buttons, where one escape opens the quit dialog and the next closes it.
        var output = Game.Play(Game.Menu + ", click PlayButtonClick, click backbuton, escape, escape, click PlayButtonClick, click level_5, wait 0.1", "level=5");
        var screens = Game.Screens(output);
        Assert.Equal("screen 0 | Ads | Menu | LevelScreen", screens[2]);
        Assert.Equal("screen 0 | Ads | Menu | MenuButtons | soundOnButton sprite SoundOn", screens[3]);
        Assert.Equal("screen 0 | Ads | Menu | QuitDialog", screens[4]);
        Assert.Equal("screen 0 | Ads | Menu | LoadingScreen value 0", screens[7]);
        Assert.StartsWith("screen 5 | Ads | Player", screens[8]);
        // Over this run there are three interstitial shows and one fullscreen show.
        Assert.Equal(3, Game.Count(output, "Google Mobile Ads: show interstitial"));
        Assert.Equal(1, Game.Count(output, "RevMob: show fullscreen"));
    }
}
