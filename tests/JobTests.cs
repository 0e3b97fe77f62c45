/*
 * Drives the game end to end with host commands and checks the text the host writes back. The
 * tests cover main menu highlighting and quitting, level selection, the back key, the crash,
 * time-out and finish panels across all ten levels, camera switching, walking and jumping, and the
 * follow camera. Expected lines follow Host's show format, such as "color Play red" or a quoted
 * gui label.
 */
using System.Linq;
using Xunit;
using static Session;

public class JobTests
{
    [Fact]
    public void MainMenuHighlightsItemsPlaysAndQuits()
    {
        var lines = Play("hover Play", "show", "leave Play", "show", "click Play");
        Assert.Equal(new[] { "color Play red", "color Play white" }, lines.Where(line => line.StartsWith("color Play")));
        Assert.Equal("scene levelmenu", lines.Last());
        // After Escape quits, Read stops before taking the next line, so show writes nothing and
        // quit is the last line.
        Assert.Equal(new[] { "scene mainMenu", "quit" }, Play("key Escape", "show"));
    }

    [Fact]
    public void LevelMenuOpensTheFirstTileAnUnlockedOneAndExits()
    {
        var lines = Play("click Play", Level1, "hit bitis", Menu, "show", "tap 1180 100", "click Play", "tap 650 400");
        InOrder(lines, "scene level1", "scene levelmenu", "tile level02 level2Unlock", "scene mainMenu", "scene levelmenu", "scene level2");
    }

    [Fact]
    public void BackKeyLoadsTheMainMenuAndUnpausesACrashedLevel()
    {
        Assert.Equal("scene mainMenu", Play("click Play", "key Escape").Last());
        var lines = Play("click Play", Level1, "hit cone2_fbx", "key Escape", "show");
        // The second "scene mainMenu" is the first line printed by show, and "timeScale 1" shows
        // that leaving the crash panel by Escape set time running again.
        InOrder(lines, "scene level1", "scene mainMenu", "scene mainMenu", "timeScale 1");
    }

    [Fact]
    public void OverlayCountsDownCrashesTimesOutAndWalksAllTenLevels()
    {
        // At 0.02 s a frame, wait 4 runs 200 frames and wait 11 runs 550.
        var commands = new[] { "click Play", Level1, "wait 4", "show", "hit cone2_fbx", "show", Again, "wait 11", "show", Menu, Level1,
            "hit bitis", Next, "hit araba", "show", Again };
        commands = commands.Concat(Finishes(9)).Append("show").ToArray();
        var lines = Play(commands);
        InOrder(lines, "scene level1", "gui Box 654,42,35,35 \"6\"",
            "ad: interstitial", "timeScale 0", "gui Label 480,240,256,72 \"CRASHED!\"",
            "scene level1", "gui Label 480,240,256,72 \"Time Out!\"", "audio car stopped one-shots 1", "scene levelmenu", "scene level1",
            "scene level2", "ad: interstitial", "gui Label 480,240,256,72 \"CRASHED!\"", "audio car playing one-shots 1", "scene level2",
            "scene level3", "scene level4", "scene level5", "scene level6", "scene level7", "scene level8", "scene level9",
            "scene level10", "gui Label 480,240,256,72 \"BRAVO!\"");
        // Levels 2 to 10 each leave a save key set to 1, read from the prefs lines that end the
        // output. Both sides are sorted because PlayerPrefs lists Level10save before Level2save.
        Assert.Equal(Enumerable.Range(2, 9).Select(level => $"prefs Level{level}save=1").OrderBy(key => key),
            lines.Reverse().TakeWhile(line => line.StartsWith("prefs")).OrderBy(key => key));
    }

    [Fact]
    public void CameraSwitchCyclesThroughTheThreeCameras()
    {
        var lines = Play("click Play", Level1, Switch, "show", Switch, "show", Switch, "show");
        Assert.Equal(new[] { "camera cam2 on", "camera cam3 on", "camera cam1 on" },
            lines.Where(line => line.StartsWith("camera") && line.EndsWith(" on")));
    }

    [Fact]
    public void WalkerMovesJumpsAndLands()
    {
        // Axis commands run no frame, so both axes are set before wait 1, which runs 50 frames.
        var lines = Play("click Play", Level1, "axis Horizontal 1", "axis Vertical 1", "wait 1", "show",
            "axis Horizontal 0", "axis Vertical 0", "jump", "show", "wait 2", "show");
        var car = Positions(lines, "car");
        Assert.InRange(car[0].x, 5.5f, 6);
        Assert.InRange(car[0].z, 5.5f, 6);
        Assert.Equal(0, car[0].y);
        Assert.True(car[1].y > 0);
        // The car is back at 0 after landing because CharacterController.Move stops it at ground
        // level, y = 0. The first show reads y = 0 for the same reason.
        Assert.Equal(0, car[2].y);
    }

    [Fact]
    public void FollowCameraTrailsBehindAndAboveTheCar()
    {
        var lines = Play("click Play", Level1, "wait 5", "show", "axis Vertical 1", "wait 1", "show");
        var camera = Positions(lines, "cam1");
        var car = Positions(lines, "car");
        Assert.Equal(new UnityEngine.Vector3(0, 5, -10), camera[0]);
        Assert.Equal(car[1].z - 10, camera[1].z, 0.01f);
        Assert.Equal(5, camera[1].y, 0.01f);
    }
}
