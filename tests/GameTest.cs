using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test launches the game from the example with saved progress of its own.</summary>
public abstract class GameTest : IDisposable
{
    readonly string prefs = Path.GetTempFileName();

    protected GameTest()
    {
        PlayerPrefs.path = prefs;
    }

    protected static string Launch(params (string key, int value)[] saved)
    {
        foreach (var (key, value) in saved)
        {
            PlayerPrefs.SetInt(key, value);
        }
        PlayerPrefs.Save();
        return Host.Open();
    }

    /// <summary>Types the commands and gives what the player sees after the last.</summary>
    protected static string Run(params string[] commands)
    {
        string view = null;
        foreach (string command in commands)
        {
            view = Host.Run(command);
        }
        return view;
    }

    public void Dispose()
    {
        File.Delete(prefs);
    }
}
