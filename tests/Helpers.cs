using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Statics
{
    static Dictionary<FieldInfo, object> initial;

    // Engine and game statics as at a first launch: the game's static fields back to the values they had
    // before its first run, their lists emptied, and the platform stand-in's readonly instance emptied.
    public static void Reset()
    {
        EngineHost.Reset();
        const BindingFlags all = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        if (initial == null)
        {
            initial = typeof(GameManager).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
                .SelectMany(t => t.GetFields(all)).Where(f => !f.IsLiteral).ToDictionary(f => f, f => f.GetValue(null));
        }
        foreach (KeyValuePair<FieldInfo, object> field in initial)
        {
            if (field.Key.IsInitOnly)
            {
                foreach (FieldInfo own in field.Value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    own.SetValue(field.Value, own.FieldType.IsValueType ? Activator.CreateInstance(own.FieldType) : null);
                }
                continue;
            }
            (field.Value as IList)?.Clear();
            field.Key.SetValue(null, field.Value);
        }
    }
}

// Each test launches the example's game (or builds its own scene) on reset statics.
public abstract class GameTest : IDisposable
{
    public const string Throw = "swipe 540 200 540 900";
    public static readonly string[] KnockAll = { "hit Can1 Baseplane", "hit Can2 Baseplane", "hit Can3 Baseplane" };

    protected Player Player;
    protected StringWriter Output = new StringWriter();
    protected string PrefsFile;

    protected GameTest()
    {
        Statics.Reset();
        EngineHost.Log = Output.WriteLine;
    }

    // The engine writes out an exception thrown by the game's code, and goes on; none may be thrown.
    public void Dispose()
    {
        if (PrefsFile != null)
        {
            File.Delete(PrefsFile);
        }
        Assert.DoesNotContain("Exception:", Output.ToString());
    }

    protected void UsePrefsFile()
    {
        PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
    }

    // Starts the game with these saved prefs ("Key=value"), up to the settled main menu.
    protected void Launch(params string[] prefs)
    {
        Begin(prefs);
        Play("wait 3.5");
    }

    // Starts the loading scene with these saved prefs.
    protected void Begin(params string[] prefs)
    {
        Statics.Reset();
        Player = new Player(Output);
        Player.Start(PrefsFile);
        foreach (string pref in prefs)
        {
            string[] pair = pref.Split('=', 2);
            if (int.TryParse(pair[1], out int number))
            {
                PlayerPrefs.SetInt(pair[0], number);
            }
            else
            {
                PlayerPrefs.SetString(pair[0], pair[1]);
            }
        }
    }

    // Runs the commands; returns what they wrote out.
    protected string Play(params string[] commands)
    {
        int start = Output.GetStringBuilder().Length;
        foreach (string command in commands)
        {
            Player.Run(command);
        }
        return Output.ToString().Substring(start);
    }

    // Throws that many balls, each after the last one is done.
    protected void Throws(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Play(i > 0 ? "wait 3" : "wait 0", Throw);
        }
    }

    // From the settled main menu into the level of item LevelN (21 to 60 through the information page).
    protected void PlayLevel(int item)
    {
        Play("click MoveAttack", "click Level" + item);
        if (item >= 20)
        {
            Play("click PlayButton");
        }
    }

    protected string Shown()
    {
        return Player.Show();
    }

    // The line of the object named so, with the lines of its children.
    protected static string Block(string shown, string name)
    {
        List<string> lines = shown.Split('\n').Select(l => l.TrimEnd('\r')).ToList();
        int at = lines.FindIndex(l => Named(l, name));
        if (at < 0)
        {
            return null;
        }
        int depth = Depth(lines[at]);
        IEnumerable<string> children = lines.Skip(at + 1).TakeWhile(l => l.Length > 0 && Depth(l) > depth);
        return string.Join("\n", new[] { lines[at] }.Concat(children));
    }

    protected static bool Has(string shown, string name)
    {
        return shown != null && Block(shown, name) != null;
    }

    // The text shown by the object named so ("" when it has none, null when it is not shown).
    protected static string Text(string shown, string name)
    {
        string line = Block(shown, name)?.Split('\n')[0].Trim();
        return line == null ? null : line.Length > name.Length + 2 ? line.Substring(name.Length + 2) : "";
    }

    protected static int Stars(string block)
    {
        return block.Split('\n').Count(l => l.Trim() == "Star1" || l.Trim() == "Star2" || l.Trim() == "Star3");
    }

    static bool Named(string line, string name)
    {
        string t = line.Trim();
        return t == name || t.StartsWith(name + ": ") || t.StartsWith(name + " at x ");
    }

    static int Depth(string line)
    {
        return line.Length - line.TrimStart(' ').Length;
    }
}
