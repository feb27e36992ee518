// The example program: plays Unity's part for scene 0. It gives the engine stand-in a screen, a data
// folder and scene 0, then reads commands from standard input, one a line, and runs frames.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
    /// <summary>Arguments: an optional seed for Random.</summary>
    public static void Main(string[] args)
    {
        if (args.Length > 0)
            UnityEngine.Random.InitState(int.Parse(args[0]));
        Start(Path.Combine(Path.GetTempPath(), "scene0-data"));
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Run(line);
    }

    /// <summary>A 2400x1440 screen, the data folder, and scene 0 loaded.</summary>
    public static void Start(string dataFolder)
    {
        Screen.currentResolution = new Resolution { width = 2400, height = 1440 };
        Application.persistentDataPath = dataFolder;
        Engine.quit = false;
        Engine.scenes[0] = Scene0.Build;
        Engine.LoadScene(0);
    }

    /// <summary>frames N, tap X Y, press X Y, release X Y, key right, key down, show NAME.</summary>
    public static void Run(string command)
    {
        var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float At(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        switch (words.Length > 1 ? words[0] : "")
        {
            case "frames":
                Frames(int.Parse(words[1]));
                break;
            case "tap":
                Run("press " + words[1] + " " + words[2]);
                Run("release " + words[1] + " " + words[2]);
                break;
            case "press":
                Input.Press(At(1), At(2));
                Frames(1);
                break;
            case "release":
                Input.Release(At(1), At(2));
                Frames(1);
                break;
            case "key" when words[1] == "right" || words[1] == "down":
                Input.Key(words[1] == "right" ? KeyCode.RightArrow : KeyCode.DownArrow);
                Frames(1);
                break;
            case "show":
                foreach (var obj in Engine.objects)
                    if (obj.name == words[1])
                    {
                        var renderer = obj.GetComponent<SpriteRenderer>();
                        Console.WriteLine($"{obj.name} {obj.transform.position} sprite {renderer.sprite?.name} order {renderer.sortingOrder}");
                    }
                break;
            default:
                if (words.Length > 0)
                    Console.WriteLine("unknown command: " + command);
                break;
        }
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count && !Engine.quit; i++)
            Engine.Frame();
    }
}
