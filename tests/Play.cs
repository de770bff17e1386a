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

    /// <summary>
    /// A launch with these saved values and a round started once the start button takes clicks.
    /// </summary>
    public static Scene Round(params object[] saved)
    {
        Scene scene = Launch(saved);
        scene.Do("wait 1.4", "press start");
        return scene;
    }

    /// <summary>
    /// Stops the spawn ladder and the spawners, so only what a test drops falls.
    /// </summary>
    public static void QuietSky(this Scene scene)
    {
        scene.manager.num = 2;
        scene.spawner.CarsSpawnTime(0, false);
        scene.spawner.MiscSpawnTime(0, false);
        scene.spawner.GoldSpawnTime(0, false);
        scene.spawner.AsteroidSpawnTime(0, false);
        scene.spawner.RocketSpawnTime(0, false);
    }

    /// <summary>
    /// Drops a copy of a hazard prefab from a few units up, as the spawner does from higher up.
    /// </summary>
    public static GameObject Drop(GameObject prefab, float x)
    {
        return Object.Instantiate(prefab, new Vector3(x, 5, 0), Quaternion.identity);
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
