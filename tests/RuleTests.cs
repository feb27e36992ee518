/*
 * Checks the rules beneath the jobs: band limits against screen height, the 15 px swipe limit, the
 * long press, the guard lane's range, the history cap, the restart after over 20 deaths, and
 * StoreCacheSprite with empty input. Play starts a game, runs two frames and then the given
 * commands, and returns the Robot.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests
{
    static Robot Play(params string[] commands)
    {
        Game.Start();
        Game.Run("frames 2");
        Game.Run(commands);
        return Game.One<Robot>();
    }

    [Fact]
    public void The_bands_scale_with_the_screen_height()
    {
        Game.Start();
        // At height 720, y 50 on the right is the bottom band and moves the lane to 2; y 500 on
        // the left is below the quit band and y 600 is in it, while at the default height y 1000
        // was still below it.
        Screen.currentResolution = new Resolution { width = 1200, height = 720 };
        Game.Run("frames 300", "tap 900 50", "tap 200 500");
        Assert.Equal((2, false), (Robot.actldstate, Engine.quit));
        Game.Run("tap 200 600");
        Assert.True(Engine.quit);
    }

    /// <summary>
    /// The first case moves 15 px on each axis, about 21 px in a straight line, and is still a tap,
    /// so the limit is applied along each axis; past it the larger axis picks the direction, so 100
    /// right and 50 down counts as right.
    /// </summary>
    [Theory]
    [InlineData(1015, 685, 0, 0)] // a tap in the middle
    [InlineData(1016, 700, 4, 0)] // a swipe right
    [InlineData(1100, 650, 4, 0)] // mostly right
    [InlineData(1000, 600, 0, 4)] // a swipe down
    [InlineData(900, 700, 0, 0)] // a swipe left
    [InlineData(1000, 800, 0, 0)] // a swipe up
    public void A_release_over_15_px_away_is_a_swipe_in_its_main_direction(int x, int y, int frontshot, int undershot)
    {
        var robot = Play("press 1000 700", $"release {x} {y}");
        Assert.Equal((frontshot, undershot), (robot.frontshot, robot.undershot));
    }

    /// <summary>
    /// 40 frames are too short, and 60 frames do not count once the release is 16 px off, which
    /// makes it a swipe.
    /// </summary>
    [Theory]
    [InlineData(40, 1000)] // held 0.68 s
    [InlineData(60, 1016)] // held long, but a swipe
    public void A_short_or_moved_press_is_no_long_press(int frames, int x)
    {
        Play();
        PlayerPrefs.SetInt("MusicStop", 0);
        Game.Run("press 1000 700", $"frames {frames}", $"release {x} 700");
        Assert.Equal(0, PlayerPrefs.GetInt("MusicStop"));
    }

    [Fact]
    public void The_guard_lane_stays_between_1_and_3()
    {
        // After 202 frames a bottom-right tap leaves the lane at 0. After 100 more it is 1, and
        // three taps that would take it to 4 stop at 3; three left taps then stop at 1, not 0.
        Play("frames 200", "tap 2000 100");
        Assert.Equal(0, Robot.actldstate);
        Game.Run("frames 100", "tap 2000 100", "tap 2000 100", "tap 2000 100", "frames 1");
        Assert.Equal(3, Robot.actldstate);
        Game.Run("tap 100 100", "tap 100 100", "tap 100 100", "frames 1");
        Assert.Equal(1, Robot.actldstate);
    }

    [Fact]
    public void The_history_keeps_the_newest_299_steps()
    {
        // Of 305 steps, only 299 stay counted.
        Play(Enumerable.Repeat("key down", 305).ToArray());
        Assert.Equal(299, Robot.history);
    }

    [Fact]
    public void Past_20_deaths_the_panel_stays_raised_for_300_frames_then_all_starts_again()
    {
        // dead is past 20 when Until stops; one frame later the panel is raised to y -5 and dead
        // reads 20. For 298 more frames the panel, the count and the stream stay frozen, and two
        // frames after that the panel is back at y 2 with dead, score and stream zeroed.
        Game.Start(seed: 2);
        Game.GuardUntilScore();
        Game.Until(() => Robot.dead > 20);
        Assert.NotEqual(0, Robot.score);
        Game.Run("frames 1");
        var stream = (int[])Robot.actldsnake.Clone();
        Assert.Equal((-5f, 20), (Game.At<levnocompl>().y, Robot.dead));
        Game.Run("frames 298");
        Assert.Equal((-5f, 20), (Game.At<levnocompl>().y, Robot.dead));
        Assert.Equal(stream, Robot.actldsnake);
        Game.Run("frames 2");
        Assert.Equal((2f, 0, 0), (Game.At<levnocompl>().y, Robot.dead, Robot.score));
        Assert.All(Robot.actldsnake, slot => Assert.Equal(0, slot));
        Assert.EndsWith("SCORE:0\n ----------------    LD#46 by Jaltador          DEADS:0", GUI.labels[0]);
    }

    [Fact]
    public void StoreCacheSprite_writes_nothing_without_a_url_or_a_renderer()
    {
        Play();
        // An empty name and a null renderer must each write nothing, leaving spr.png from Play's
        // frames as the only file.
        Sprite00.StoreCacheSprite("", Game.One<Box1>().GetComponent<SpriteRenderer>());
        Sprite00.StoreCacheSprite("none.png", null);
        Assert.Equal(new[] { "spr.png" }, Directory.GetFiles(Game.Folder).Select(Path.GetFileName));
    }
}
