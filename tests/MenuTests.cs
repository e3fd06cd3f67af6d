using Xunit;

public class MenuTests
{
    [Fact]
    public void LoadingBarFillsInFiveSecondsThenATapShowsTheMenuAndAsksForABanner()
    {
        var output = Game.Play("wait 4.9, wait 0.1, tap");
        var screens = Game.Screens(output);
        Assert.Equal("screen 0 | Ads | Menu | LoadingScreen value 9.8", screens[0]);
        Assert.Equal("screen 0 | Ads | Menu | TapToContinue", screens[1]);
        Assert.Equal("screen 0 | Ads | Menu | MenuButtons | soundOnButton sprite SoundOn", screens[2]);
        Assert.Equal(1, Game.Count(output, "Google Mobile Ads: load banner sample-banner"));
    }
}
