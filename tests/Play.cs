using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the host's scene as a player does: a fresh launch with saved values, then commands.
/// </summary>
static class Play
{
    public static readonly List<string> Log = new List<string>();

    /// <summary>
    /// A first launch with these saved values ("Coin2s", 30, ...), PlayerPrefs in memory only.
    /// </summary>
    public static Scene Launch(params object[] saved)
    {
        PlayerPrefs.UseFile(null);
        for (int i = 0; i < saved.Length; i += 2)
        {
            PlayerPrefs.SetInt((string)saved[i], (int)saved[i + 1]);
        }
        return Relaunch();
    }

    /// <summary>
    /// Launches again, keeping what was saved.
    /// </summary>
    public static Scene Relaunch()
    {
        Log.Clear();
        Engine.Log = Log.Add;
        return Scene.Launch(1);
    }

    public static string Do(this Scene scene, params string[] commands)
    {
        string status = null;
        foreach (string command in commands)
        {
            status = Program.Execute(scene, command);
        }
        return status;
    }
}
