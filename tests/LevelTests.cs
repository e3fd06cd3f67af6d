/*
 * Plays levels through the built example and checks the screens it prints, picking each screen by
 * its index. There is one screen per action, so after InLevel the level's first screen is
 * screens[4].
 */
using System.Linq;
using Xunit;

public class LevelTests
{
    [Fact]
    public void PlayerWalksInTouchingTheEntranceSwingsTheDoorsAndAfterEightSecondsControlsAndZombieComeOn()
    {
        // Entered after more than eight seconds in the menu, the level keeps its own eight seconds.
        var screens = Game.Screens(Game.Play("wait 10, tap, click PlayButtonClick, click level_1, wait 0.1"
            + ", wait 2, touch, wait 1, wait 5, wait 1"));
        // screens[5] comes after 2 s, or 20 frames, of the walk, with the player halfway at z 2
        // and the doors not yet turned until the touch.
        Assert.Contains("| Player at (0, 1, 0) |", screens[4]);
        Assert.Contains("| Player at (0, 1, 2) |", screens[5]);
        Assert.Contains("| DoorLeft | DoorRight | Gameplay |", screens[5]);
        Assert.Contains("| DoorLeft angles (0, -22.68, 0) | DoorRight angles (0, 22.68, 0) | Gameplay |", screens[6]);
        Assert.Contains("| DoorRight angles (0, 33.48, 0) | Gameplay |", screens[7]);
        Assert.Contains("| DoorRight angles (0, 87.48, 0) | Gameplay |", screens[8]);
        Assert.Contains("| Player at (0, 1, 4) |", screens[9]);
        // After the last wait the player stands at the end marker, and the three objects that
        // started inactive are on.
        Assert.Contains("| DoorRight angles (0, 87.48, 0) | PlayerControl | PlayerControl1 | Zombie | Gameplay |", screens[9]);
    }

    [Fact]
    public void HudFollowsHitPointsBulletsAndKills()
    {
        var screens = Game.Screens(Game.Play(Game.InLevel + ", hit 30, shoot, kill"));
        // Hit, shoot and kill are screens 5, 6 and 7, so screens[7] shows all three: 100 - 30 = 70
        // health, 30 - 1 = 29 bullets and 1 kill.
        Assert.EndsWith("| EnemiesText \"Enemies : 0 / 10\" | HealthBar value 100 | BulletsText \"Bults : 30 / 90\"", screens[4]);
        Assert.EndsWith("| EnemiesText \"Enemies : 1 / 10\" | HealthBar value 70 | BulletsText \"Bults : 29 / 90\"", screens[7]);
    }

    [Fact]
    public void ExtraWaveComesOnAtTheSixthKillAndStaysOn()
    {
        // The seven kills are screens 5 to 11, so screens[9] follows the fifth kill and
        // screens[10] the sixth.
        var screens = Game.Screens(Game.Play(Game.InLevel + ", kill, kill, kill, kill, kill, kill, kill"));
        Assert.DoesNotContain("Wave", screens[9]);
        Assert.Contains("| Gameplay | Wave |", screens[10]);
        Assert.Contains("| Gameplay | Wave |", screens[11]);
    }

    [Fact]
    public void EscapeOrPauseButtonPausesOnceWithAdsAndResumeUndoesIt()
    {
        var output = Game.Play(Game.InLevel + ", escape, wait 1, escape, click resumebutton, wait 1, click pausebutton");
        var screens = Game.Screens(output);
        // Escape is screens[5] and the wait is screens[6]; the two screens being equal shows that
        // nothing moved while paused.
        Assert.Contains("| Gameplay | PausePanel | EnemiesText", screens[5]);
        Assert.Equal(screens[5], screens[6]);
        Assert.Contains("| Gameplay | GameplayControls | GameButtons | EnemiesText", screens[8]);
        Assert.NotEqual(screens[8], screens[9]);
        Assert.Contains("| Gameplay | PausePanel | EnemiesText", screens[10]);
        Assert.Equal(1, Game.Count(output, "Unity Ads: show the default placement"));
        Assert.Equal(2, Game.Count(output, "Chartboost: show interstitial"));
    }

    [Fact]
    public void NoHitPointsFailsTheLevelRestartPlaysItAgainFromTheStartAndHomeGoesToTheMenu()
    {
        var output = Game.Play(Game.InLevel + ", kill, kill, hit 100, click restratbutton, wait 2, hit 100, click homebutton, wait 0.1");
        var screens = Game.Screens(output);
        // Two kills followed by a 100-point hit leave 0 health and fail the level in screens[7].
        Assert.Contains("| Gameplay | LevelFailed | EnemiesText \"Enemies : 2 / 10\" | HealthBar value 0 |", screens[7]);
        Assert.Equal(3, Game.Count(output, "AdColony: show ad for zone sample-zone"));
        // Restart is screens[8] and the 2 s wait is screens[9]: the walk has begun again, and
        // kills and health are back to their start.
        Assert.StartsWith("screen 1 | Ads | Player at (0, 1, 1.9) |", screens[9]);
        Assert.Contains("| GameplayControls | GameButtons | EnemiesText \"Enemies : 0 / 10\" | HealthBar value 100 |", screens[9]);
        Assert.Equal("screen 0 | Ads | Menu | MenuButtons | soundOnButton sprite SoundOn", screens[12]);
    }

    [Fact]
    public void TenthKillCompletesTheLevelAndNextOpensTheLevelAfterTheHighestCompleted()
    {
        var kills = string.Concat(Enumerable.Repeat(", kill", 10));
        // Starts with level=1 saved. The menu gives screens 0 and 1, level 2 gives screens 2 to 15
        // with the kills at 5 to 14, and next plus the wait land on the menu at 17.
        var output = Game.Play(Game.Menu + ", click PlayButtonClick, click level_2, wait 0.1" + kills + ", wait 1"
            + ", click nextbutton, wait 0.1, click PlayButtonClick, click level_1, wait 0.1, wait 1"
            + kills + ", click nextbutton, wait 0.1, click PlayButtonClick", "level=1");
        var screens = Game.Screens(output);
        Assert.DoesNotContain("LevelComplete", screens[13]);
        Assert.Contains("| Wave | LevelComplete | EnemiesText \"Enemies : 10 / 10\" |", screens[14]);
        Assert.Equal(4, Game.Count(output, "Unity Ads: show the default placement"));
        Assert.Equal("screen 0 | Ads | Menu | MenuButtons | soundOnButton sprite SoundOn", screens[17]);
        // Choosing play after level 2 is complete shows only locks 4 to 6, so levels 1 to 3 are
        // open.
        Assert.Equal("screen 0 | Ads | Menu | LevelScreen | LevelLock4 | LevelLock5 | LevelLock6", screens[18]);
        Assert.Contains("| GameplayControls | GameButtons | EnemiesText \"Enemies : 0 / 10\" |", screens[20]);
        Assert.Contains("| Player at (0, 1, 1) |", screens[21]);
        // The last screen, after level 1 is completed too, shows the same locks, so finishing a
        // lower level does not change what is open.
        Assert.Equal(screens[18], screens.Last());
    }
}
