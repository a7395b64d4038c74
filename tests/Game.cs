using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh at Mainmenu in the example's scenes, after a domain reload as
/// Unity's play mode does it: every static field of the scripts and the stand-ins goes back to its
/// initial value, and a collection or other object held there is made anew, PlayerPrefs included
/// (the stand-ins keep that state in fields that are not readonly). What the game prints is kept in
/// log.
/// </summary>
public abstract class Game
{
    static readonly Dictionary<FieldInfo, object> initial = typeof(Mainmenu).Assembly.GetTypes()
        .Where(t => !t.ContainsGenericParameters)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .ToDictionary(f => f, f => f.GetValue(null));

    protected readonly StringWriter log = new StringWriter();

    protected Game()
    {
        foreach (KeyValuePair<FieldInfo, object> field in initial) {
            bool fresh = field.Value != null && field.Key.FieldType.GetConstructor(Type.EmptyTypes) != null;
            field.Key.SetValue(null, fresh ? Activator.CreateInstance(field.Key.FieldType) : field.Value);
        }
        Console.SetOut(log);
        Scenes.Start();
    }

    protected static void Do(params string[] lines)
    {
        foreach (string line in lines) Host.Do(line);
    }

    /// <summary>Loads the level as its scene would open, and runs its first frame.</summary>
    protected static void Level(int number)
    {
        Engine.Load(Array.IndexOf(Scenes.names, "level" + number));
        Do("wait 0.02");
    }

    protected static GameObject Find(string name)
    {
        return Engine.objects.First(o => o.name == name);
    }

    protected static bool Active(string name)
    {
        return Find(name).activeSelf;
    }

    protected int Count(string line)
    {
        return log.ToString().Split('\n').Count(l => l.TrimEnd() == line);
    }

    protected static admob.Admob Ads
    {
        get { return admob.Admob.Instance(); }
    }
}
