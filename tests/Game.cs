using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one shared world: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game as the start does: its scenes and its command reader.</summary>
static class Game
{
    /// <summary>Launches the game at the scene and returns what it printed while the commands ran.</summary>
    public static string Start(string scene, string commands)
    {
        Scenes.Register();
        return Capture(() => Engine.Start(scene)) + Run(commands);
    }

    /// <summary>Goes on with the same run.</summary>
    public static string Run(string commands)
    {
        return Capture(() => Player.Run(new StringReader(commands)));
    }

    static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>Lines that start so, each found after the one before it.</summary>
    public static void InOrder(string output, params string[] expected)
    {
        string[] lines = Lines(output);
        int at = 0;
        foreach (string start in expected)
        {
            int found = Array.FindIndex(lines, at, l => l.StartsWith(start));
            Assert.True(found >= 0, $"'{start}' not found in order in:\n{output}");
            at = found + 1;
        }
    }

    /// <summary>The first line that starts so.</summary>
    public static string Line(string output, string start)
    {
        return Lines(output).FirstOrDefault(l => l.StartsWith(start)) ?? "";
    }

    /// <summary>The number after the word in a line of show, as "scale" or "alpha".</summary>
    public static float Field(string line, string word)
    {
        string[] words = line.Split(' ');
        return float.Parse(words[Array.IndexOf(words, word) + 1], System.Globalization.CultureInfo.InvariantCulture);
    }

    public static int Count(string output, string line)
    {
        return Lines(output).Count(l => l == line);
    }

    static string[] Lines(string output)
    {
        return output.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
    }
}
