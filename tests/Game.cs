using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>A fresh scene 0, built and driven by the example program's own code.</summary>
static class Game
{
    public static string Folder;

    public static void Start(int seed = 1)
    {
        Robot.state = 0;
        UnityEngine.Random.InitState(seed);
        Folder = Path.Combine(Path.GetTempPath(), "scene0-tests", Guid.NewGuid().ToString("N"));
        Program.Start(Folder);
    }

    public static void Run(params string[] commands)
    {
        foreach (var command in commands)
            Program.Run(command);
    }

    public static IEnumerable<T> All<T>() where T : class =>
        Engine.objects.Select(o => o.GetComponent<T>()).Where(c => c != null);

    public static T One<T>() where T : class => All<T>().Single();

    public static Vector3 At<T>() where T : Component => One<T>().transform.position;

    /// <summary>Runs frames one at a time until the condition holds, at most limit frames.</summary>
    public static void Until(Func<bool> condition, int limit = 12000)
    {
        for (int i = 0; i < limit && !condition(); i++)
            Run("frames 1");
        Xunit.Assert.True(condition());
    }

    /// <summary>Before each crossing check, taps the guard onto the crossing that the animal nearest
    /// the end stands on, until one scores.</summary>
    public static void GuardUntilScore()
    {
        var robot = One<Robot>();
        for (int frame = 0; frame < 6000 && Robot.score == 0; frame++)
        {
            Run("frames 1");
            var lane = robot.ld46cnt % 40 != 5 ? 0 : Robot.actldsnake[18] > 0 ? 3 : Robot.actldsnake[11] > 0 ? 2 : Robot.actldsnake[4] > 0 ? 1 : 0;
            while (lane > 0 && robot.ld46state < lane)
                Run("tap 2000 100");
            while (lane > 0 && robot.ld46state > lane)
                Run("tap 100 100");
        }
    }
}
