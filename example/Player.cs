// The player's typed commands, one a line (see the README): click NAME, drag NAME X Y [S],
// tap X Y, wait S, show NAME. Each runs the frames it takes.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Player
{
    public static void Run(TextReader input)
    {
        string line;
        while ((line = input.ReadLine()) != null)
        {
            Do(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        }
    }

    static void Do(string[] words)
    {
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "click":
                Press(words[1], null, 0f);
                break;
            case "drag":
                Press(words[1], At(words, 2), words.Length > 4 ? Number(words[4]) : 0f);
                break;
            case "tap":
                Engine.Press(null, At(words, 1));
                Engine.Frame();
                Engine.Release();
                Engine.Frame();
                break;
            case "wait":
                Wait(Number(words[1]));
                break;
            case "show":
                Show(words[1]);
                break;
            default:
                Console.WriteLine("unknown command " + words[0]);
                break;
        }
    }

    /// <summary>Presses on the object, moves the mouse to the point over 10 frames (a drag), holds it there, releases.</summary>
    static void Press(string name, Vector3? to, float hold)
    {
        GameObject target = Engine.Lookup(name);
        Vector3 start = target == null ? default : target.transform.position;
        if (target == null || !Engine.Press(target, start))
        {
            Console.WriteLine(name + " can't be pressed");
            return;
        }
        Engine.Frame();
        for (int i = 1; to != null && i <= 10; i++)
        {
            Engine.MoveMouse(start + (to.Value - start) * (i / 10f));
            Engine.Frame();
        }
        Wait(hold);
        Engine.Release();
        Engine.Frame();
    }

    static void Wait(float seconds)
    {
        for (int i = (int)Math.Round(seconds * 60f); i > 0; i--)
        {
            Engine.Frame();
        }
    }

    /// <summary>Prints "NAME pos X Y scale SX SY rot Z" and, where they apply, inactive, hidden, sprite, alpha, children and playing.</summary>
    static void Show(string name)
    {
        GameObject go = Engine.Lookup(name);
        if (go == null)
        {
            Console.WriteLine("no " + name);
            return;
        }
        Transform t = go.transform;
        string line = $"{name} pos {F(t.position.x)} {F(t.position.y)} scale {F(t.localScale.x)} {F(t.localScale.y)} rot {F(t.localEulerAngles.z)}";
        line += go.activeInHierarchy ? "" : " inactive";
        line += go.GetComponents<MeshRenderer>().Any(r => !r.enabled) ? " hidden" : "";
        foreach (tk2dSprite sprite in go.GetComponents<tk2dSprite>())
        {
            line += (sprite.spriteName == null ? "" : " sprite " + sprite.spriteName) + " alpha " + F(sprite.color.a);
        }
        line += t.childCount > 0 ? " children " + t.childCount : "";
        line += go.GetComponents<AudioSource>().Any(a => a.isPlaying) ? " playing" : "";
        Console.WriteLine(line);
    }

    static Vector3 At(string[] words, int index)
    {
        return new Vector3(Number(words[index]), Number(words[index + 1]), 0f);
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    // Two decimals, and never "-0.00".
    static string F(float value)
    {
        return (Math.Round(value, 2) + 0.0).ToString("0.00", CultureInfo.InvariantCulture);
    }
}
