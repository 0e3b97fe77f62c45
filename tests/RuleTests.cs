/*
 * Checks the finer game rules through host commands: which collisions open which panel, what each
 * panel draws and plays, ads and saves, a panel held back while the car's animation plays, and
 * locked and unlocked tiles. It also covers one camera step per tap, no jumping in the air, and
 * the follow camera's damping. Some tests keep a Session and change engine state directly between
 * commands.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Session;

public class RuleTests
{
    /// <summary>
    /// The next button as show prints it; Button text is unquoted.
    /// </summary>
    const string NextButton = "gui Button 746,360,213,216 next";
    const string Sound = "audio car playing one-shots 1";

    [Fact]
    public void CrashPanelGatesNextOnTheSaveKeyAsksOneAdPlaysTheSoundAndIgnoresOtherObjects()
    {
        // duvar opens no panel and cone2_fbx crashes without a next button. bitis and araba both
        // offer next, and only two interstitials are asked for across the three panels.
        var lines = Play("click Play", Level1, "hit duvar", "show", "hit cone2_fbx", "wait 1", "show", Again,
            "hit bitis", "show", Again, "hit araba", "show");
        var shows = Shows(lines);
        Assert.Equal("timeScale 1", shows[0][0]);
        Assert.Empty(Labels(shows[0]));
        Assert.Equal(new[] { "CRASHED!" }, Labels(shows[1]));
        Assert.DoesNotContain(NextButton, shows[1]);
        Assert.Contains(NextButton, shows[2]);
        Assert.Contains(NextButton, shows[3]);
        Assert.Contains(Sound, shows[1]);
        Assert.Contains(Sound, shows[3]);
        Assert.Equal(2, lines.Count(line => line == "ad: interstitial"));
    }

    [Fact]
    public void TimeOutClearsTheOtherPanelsAndFreezesTheTimer()
    {
        // Once time is out, later hits open no other panel and the shown time stays at 10 a second
        // later. No save key is written.
        var lines = Play("click Play", Level1, "wait 11", "hit cone2_fbx", "hit bitis", "show", "wait 1", "show");
        foreach (var shown in Shows(lines))
        {
            Assert.Equal(new[] { "Time Out!" }, Labels(shown));
            Assert.Contains("timeScale 0", shown);
            Assert.Contains("gui Box 654,42,35,35 \"10\"", shown);
        }
        Assert.DoesNotContain(lines, line => line.StartsWith("prefs"));
    }

    [Fact]
    public void LastLevelDrawsNoNextButtonAndPlaysTheCrashSound()
    {
        var lines = Play(new[] { "click Play", Level1 }.Concat(Finishes(9))
            .Concat(new[] { "hit bitis", "show", Again, "hit cone2_fbx", "show", Again, "hit araba", "show" }).ToArray());
        var shows = Shows(lines);
        Assert.Equal(new[] { "BRAVO!" }, Labels(shows[0]));
        Assert.Equal(new[] { "CRASHED!" }, Labels(shows[1]));
        Assert.Contains(Sound, shows[1]);
        Assert.Contains(Sound, shows[2]);
        Assert.DoesNotContain(lines, line => line.EndsWith(" next"));
    }

    [Fact]
    public void EndPanelsPlayTheirSoundOnceAndStopTheSourceOnEveryLevel()
    {
        // Each pass times a level out, retries, finishes after 0.1 s (5 frames) and moves on. That
        // gives two shows per level and twenty over ten levels.
        var level = new[] { "wait 11", "show", Again, "hit bitis", "wait 0.1", "show", Next };
        var lines = Play(new[] { "click Play", Level1 }.Concat(Enumerable.Repeat(level, 10).SelectMany(commands => commands)).ToArray());
        var shows = Shows(lines);
        Assert.Contains("scene level10", lines);
        Assert.Equal(20, shows.Count);
        for (int i = 0; i < shows.Count; i++)
        {
            Assert.Equal(new[] { i % 2 == 0 ? "Time Out!" : "BRAVO!" }, Labels(shows[i]));
            Assert.Contains("audio car stopped one-shots 1", shows[i]);
        }
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    public void CrashPanelWaitsForTheCarsAnimation(int level)
    {
        // A kept Session lets the test reach scene objects between commands. Engine state is
        // static, so GameObject.Find sees the scene the commands built.
        var session = new Session();
        session.Do(new[] { "click Play", Level1 }.Concat(Finishes(level - 1)).ToArray());
        var animation = GameObject.Find("car").GetComponent<Animation>();
        // The stub's isPlaying has a public setter, so the test keeps the animation running by
        // hand.
        animation.isPlaying = true;
        session.Do("hit araba", "show");
        animation.isPlaying = false;
        // wait 0.02 is one frame, so the panel must appear on the first frame after the animation
        // stops.
        var lines = session.Do("wait 0.02", "show");
        var shows = Shows(lines);
        Assert.Contains("scene level" + level, lines);
        Assert.Empty(Labels(shows[0]));
        Assert.Equal(new[] { "CRASHED!" }, Labels(shows[1]));
        Assert.Equal(1, lines.Count(line => line == "ad: interstitial"));
    }

    [Fact]
    public void LockedTilesIgnoreTapsAndUnlockedTilesOpenTheirLevels()
    {
        var session = new Session();
        var tiles = new[] { "650 400", "800 400", "1000 400", "1180 400", "470 230", "650 230" };
        // All six taps go in one command and land on the same two frames. Every tile is locked, so
        // the level menu stays loaded.
        var locked = session.Do("click Play", "tap " + string.Join(" ", tiles), "show");
        Assert.Equal("scene levelmenu", locked.Last(line => line.StartsWith("scene")));
        for (int level = 2; level <= 7; level++)
        {
            Assert.Contains($"tile level0{level} level0{level}", locked);
            // PlayerPrefs is static, so keys set here are seen by the commands that follow.
            PlayerPrefs.SetInt($"Level{level}save", 1);
        }
        // Escape and Play reload the level menu so its tiles are rebuilt after the keys were set,
        // and wait 0.02 runs one frame before show.
        var unlocked = session.Do(new[] { "key Escape", "click Play", "wait 0.02", "show" }
            .Concat(tiles.SelectMany(tile => new[] { "tap " + tile, "key Escape", "click Play" })).ToArray());
        InOrder(unlocked, Enumerable.Range(2, 6).Select(level => $"tile level0{level} level{level}Unlock")
            .Concat(Enumerable.Range(2, 6).Select(level => "scene level" + level)).ToArray());
    }

    [Fact]
    public void CameraSwitchStepsOncePerTouchOnTheButton()
    {
        // Two touches inside the button in one tap still step once (to cam2), a touch elsewhere
        // steps nothing, and the switch command then steps to cam3.
        var lines = Play("click Play", Level1, "tap 1230 670 1250 690", "show", "tap 100 100", "show", Switch, "show");
        Assert.Equal(new[] { "camera cam2 on", "camera cam2 on", "camera cam3 on" },
            lines.Where(line => line.StartsWith("camera") && line.EndsWith(" on")));
    }

    [Fact]
    public void WalkerCannotJumpInTheAirButCanAfterLanding()
    {
        // The second jump comes while the car is still in the air and is ignored, so the car keeps
        // falling. After wait 2 it has landed, and jump lifts it within its single frame.
        var lines = Play("click Play", Level1, "jump", "wait 0.3", "show", "jump", "wait 0.3", "show", "wait 2", "jump", "show");
        var car = Positions(lines, "car");
        Assert.True(car[1].y < car[0].y);
        Assert.True(car[2].y > 0);
    }

    [Fact]
    public void FollowCameraDampsItsHeightAndStaysWithoutTarget()
    {
        var session = new Session();
        var camera = Positions(session.Do("click Play", Level1, "show", "wait 0.02", "show"), "cam1");
        // show rounds to two decimals, so the damped heights compare exactly: 0.2 at the first
        // show and 0.39 one frame later.
        Assert.Equal(new[] { 0.2f, 0.39f }, camera.Select(at => at.y));
        GameObject.Find("cam1").GetComponent<SmoothFollow>().target = null;
        // With no target, the camera holds the position it already had.
        Assert.Equal(camera[1], Positions(session.Do("wait 1", "show"), "cam1").Last());
    }

    [Fact]
    public void QuitItemQuitsAndLoadsNothing()
    {
        // Quitting writes quit and no new scene line, and the show after it is never read.
        Assert.Equal(new[] { "scene mainMenu", "quit" }, Play("click Quit", "show"));
    }
}
