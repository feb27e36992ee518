/*
 * Plays the game headless through Game.Start, which takes an optional seed, and Game.Run, whose
 * commands are frames n, tap, press and release at a screen x and y, and key with a direction.
 * Each test then reads what the game left behind in Robot's static fields, GUI.labels,
 * Engine.objects, PlayerPrefs and the files in Game.Folder. Every test calls Game.Start before its
 * first Run, because the values it checks are static and outlive any single test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each job of shared/jobs.md, played as a player would.</summary>
public class JobTests
{
    [Fact]
    public void Start_hands_the_map_to_Robot_and_shows_the_hud()
    {
        var output = new StringWriter();
        var console = Console.Out;
        // Output is captured so that the test can count the sound lines; the finally restores the
        // real writer even when Start or Run throws, so later tests still print to the console.
        Console.SetOut(output);
        try
        {
            Game.Start();
            Game.Run("frames 2");
        }
        finally { Console.SetOut(console); }

        var robot = Game.One<Robot>();
        // After two frames the robot is in state 3 at column 1, row 0, with numok and numbox both
        // 1.
        Assert.Equal((3, 1, 0, 1, 1), (Robot.state, Robot.xpos, Robot.ypos, robot.numok, robot.numbox));
        var map = Game.One<Levelnum0>().levelmap;
        // Robot.map holds the play area as one flat array of 40-column rows, at index row * 40 +
        // column, with -1 for a wall. Rows 4 to 23 of the level's text map must match it, so row
        // 4, column 0 is index 160.
        for (int row = 4; row < 24; row++)
            for (int column = 0; column < 40; column++)
                Assert.Equal(map[row][column] == '#', Robot.map[row * 40 + column] == -1);
        Assert.Contains("SCORE:0", GUI.labels[0]);
        Assert.EndsWith("DEADS:0", GUI.labels[0]);
        Assert.Equal("Level:\n   00\n\nScore\n0/55\n" + Game.Folder, GUI.labels[1]);
        // Exactly one line must be the music cue, so music starts once in two frames, not once a
        // frame.
        Assert.Single(output.ToString().Split('\n'), line => line == "[sound] music");
    }

    [Fact]
    public void Sprite00_writes_its_sprite_and_a_cached_one_as_png()
    {
        Game.Start();
        Game.Run("frames 1");
        // spr.png comes from the frames already run, while box.png is written here from the box's
        // renderer.
        Sprite00.StoreCacheSprite("box.png", Game.One<Box1>().GetComponent<SpriteRenderer>());

        foreach (var name in new[] { "spr.png", "box.png" })
        {
            var png = File.ReadAllBytes(Path.Combine(Game.Folder, name));
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
            // A PNG opens with an 8-byte signature, then the IHDR chunk's 4-byte length and 4-byte
            // type, so the big-endian width fills bytes 16 to 19; byte 19 is its lowest byte,
            // which reads 4 for a sprite 4 pixels wide.
            Assert.Equal(4, png[19]); // IHDR width
        }
    }

    [Fact]
    public void The_stream_takes_an_animal_every_120_frames_and_moves_every_40()
    {
        // With seed 3 the stream is still empty after 359 frames, and the Noe for lane 1 is the
        // one drawn in front.
        Game.Start(seed: 3);
        Game.Run("frames 359");
        Assert.All(Robot.actldsnake, slot => Assert.Equal(0, slot));
        Assert.Equal(100, Game.All<Noe>().Single(n => n.inoe == 1).GetComponent<SpriteRenderer>().sortingOrder);

        var kinds = new bool[3];
        // frame numbers the frame that the next Run plays. On every 40th frame the stream shifts
        // one slot along: slot i takes the old slot i - 1 and slot 0 empties, except on every
        // 120th frame, where slot 0 may take a new animal. At frame 400 (a multiple of 40, not of
        // 120) slot 0 becomes 0, at frame 480 it may take an animal, and at frame 401 nothing
        // moves.
        for (int frame = 360; frame < 1400; frame++)
        {
            var before = (int[])Robot.actldsnake.Clone();
            Game.Run("frames 1");
            var now = Robot.actldsnake;
            for (int slot = 1; slot < 4; slot++)
                Assert.Equal(frame % 40 == 0 ? before[slot - 1] : before[slot], now[slot]);
            if (frame % 120 != 0)
                Assert.Equal(frame % 40 == 0 ? 0 : before[0], now[0]);
            // Indexing by now[0] also fails the test if slot 0 ever holds a kind other than 0, 1
            // or 2.
            kinds[now[0]] = true;
            // An Animal is drawn only while the slot it watches, isnake, holds kind 1, and a
            // Bnimal only while its slot holds kind 2; hidden ones sit at -100.
            foreach (var animal in Game.All<Animal>())
                Assert.Equal(now[animal.isnake] == 1 ? 100 : -100, animal.GetComponent<SpriteRenderer>().sortingOrder);
            foreach (var bnimal in Game.All<Bnimal>())
                Assert.Equal(now[bnimal.isnake] == 2 ? 100 : -100, bnimal.GetComponent<SpriteRenderer>().sortingOrder);
        }
        // Seed 3 must bring both kinds within these frames.
        Assert.True(kinds[1] && kinds[2]);
    }

    [Fact]
    public void Releases_in_the_bottom_bands_move_the_guard_lane()
    {
        Game.Start();
        // The 300-frame wait matters, since RuleTests shows that a bottom tap after 202 frames
        // leaves the lane at 0. A release low on the right moves the lane from 1 to 2, and the
        // extra frame lets actldstate and the drawn Noe catch up.
        Game.Run("frames 300", "tap 2000 100", "frames 1");
        Assert.Equal(2, Robot.actldstate);
        Assert.Equal(new[] { 2 }, Game.All<Noe>().Where(n => n.GetComponent<SpriteRenderer>().sortingOrder == 100).Select(n => n.inoe));
        Game.Run("tap 100 100", "frames 1");
        Assert.Equal(1, Robot.actldstate);
    }

    [Fact]
    public void Animals_fall_at_unguarded_crossings_and_score_past_the_last()
    {
        Game.Start(seed: 5);
        // The guard holds lane 1, so every animal falls at crossing 2.
        Game.Until(() => Robot.dead == 1);
        Assert.Equal(0, Robot.score);
        Assert.EndsWith("DEADS:1", GUI.labels[0]);

        Game.GuardUntilScore();
        Assert.Equal(1, Robot.score);
        // The newline after the 1 keeps a longer score such as 10 from matching.
        Assert.Contains("SCORE:1\n", GUI.labels[0]);
    }

    [Fact]
    public void A_press_moves_its_bands_button_and_a_release_sends_all_home()
    {
        Game.Start();
        Game.Run("frames 1");
        // Each entry gives a button's name, a press position inside its band and how far its y
        // shifts while pressed; x always shifts by 0.05. Four buttons sit in the left bands at x
        // 100 and four in the right bands at x 2000, from y 1400 at the top to 100 at the bottom.
        var buttons = new (string name, float x, float y, float dy)[]
        {
            ("buttonx", 100, 1400, -0.05f), ("buttondown", 100, 1000, 0), ("buttonleft", 100, 700, 0), ("buttonundo", 100, 100, -0.05f),
            ("buttonlminus", 2000, 1400, -0.05f), ("buttonup", 2000, 1000, 0), ("buttonright", 2000, 700, 0), ("buttonlplus", 2000, 100, -0.05f),
        };
        // Single throws unless exactly one object has the name, so a missing or doubled button
        // fails here.
        Vector3 At(string name) => Engine.objects.Single(o => o.name == name).transform.position;
        // Home positions are read after one frame, before any press.
        var home = buttons.ToDictionary(b => b.name, b => At(b.name));
        foreach (var (name, x, y, dy) in buttons)
        {
            Game.Run($"press {x} {y}");
            // navigation's x reads 100 after every press, on the right side as on the left.
            Assert.Equal(100f, Game.At<navigation>().x);
            foreach (var other in buttons)
            {
                var position = At(other.name);
                // Only the pressed button moves; Near lets the 0.05 shifts differ by float
                // rounding.
                Assert.Equal(other.name == name ? (home[name].x + 0.05f, home[name].y + dy) : (home[other.name].x, home[other.name].y), (position.x, position.y), new Near());
            }
            Game.Run("release 1000 700"); // a release in the top-left band would quit
            // The release must put every button back home before the next press is tried.
            Assert.All(buttons, b => Assert.Equal(home[b.name], At(b.name)));
        }
    }

    [Fact]
    public void Each_release_and_key_is_a_step_that_turns_the_info_pages()
    {
        Game.Start();
        // The tap and the two keys are three steps, so history reads 3 and the first info page,
        // spr0, shows.
        Game.Run("frames 2", "tap 1000 700", "key right", "key down");
        Assert.Equal((3, "spr0"), (Robot.history, Game.One<Background_info>().GetComponent<SpriteRenderer>().sprite.name));
        Game.Run("tap 1000 700");
        Assert.Equal((4, "spr1"), (Robot.history, Game.One<Background_info>().GetComponent<SpriteRenderer>().sprite.name));
        // Fifteen more keys bring history to 19 and the third page, spr2.
        for (int i = 0; i < 15; i++)
            Game.Run("key right");
        Assert.Equal((19, "spr2"), (Robot.history, Game.One<Background_info>().GetComponent<SpriteRenderer>().sprite.name));
    }

    [Fact]
    public void The_right_key_arms_the_forward_shot_and_the_down_key_the_bomb()
    {
        Game.Start();
        Game.Run("frames 2", "key right", "key down");
        var robot = Game.One<Robot>();
        // Once right has armed the forward shot at 4, the down key that follows leaves the bomb at
        // 0.
        Assert.Equal((4, 0), (robot.frontshot, robot.undershot));

        // Starting again makes the down key the only key of this game, and frontshot is expected
        // back at 0.
        Game.Start();
        Game.Run("frames 2", "key down");
        Assert.Equal((0, 4), (Game.One<Robot>().frontshot, Game.One<Robot>().undershot));
    }

    [Fact]
    public void A_release_in_the_top_left_band_quits()
    {
        Game.Start();
        // A tap at y 1000 on the left lies in the band below the top one and must not quit; one at
        // y 1400 does.
        Game.Run("frames 2", "tap 100 1000");
        Assert.False(Engine.quit);
        Game.Run("tap 100 1400");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void A_long_press_sets_MusicStop()
    {
        Game.Start();
        Game.Run("frames 2");
        // MusicStop is set to 0 first so that only the long press can turn it to 1.
        PlayerPrefs.SetInt("MusicStop", 0);
        // Held 42 frames and released 10 px away, under the 15 px swipe limit, the press counts as
        // long, while RuleTests shows 40 frames are too few.
        Game.Run("press 1000 700", "frames 42", "release 1010 700");
        Assert.Equal(1, PlayerPrefs.GetInt("MusicStop"));
    }
}

/// <summary>Positions within a float's rounding.</summary>
class Near : System.Collections.Generic.IEqualityComparer<(float, float)>
{
    public bool Equals((float, float) a, (float, float) b) => Math.Abs(a.Item1 - b.Item1) < 1e-4 && Math.Abs(a.Item2 - b.Item2) < 1e-4;
    /// <summary>
    /// Every value hashes to 0, so lookups through this comparer fall back on Equals; values within
    /// the tolerance could otherwise hash apart.
    /// </summary>
    public int GetHashCode((float, float) value) => 0;
}
