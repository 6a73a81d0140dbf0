using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one per process: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test is a new player process: an empty PlayerPrefs store, the example's scenes,
/// driven through the example's commands (touch input and frames).</summary>
public abstract class GameTest : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected GameTest()
    {
        Engine.Reset();
        PlayerPrefs.Open(prefs);
        Scenes.Register();
    }

    public void Dispose() { File.Delete(prefs); }

    protected static string Do(string command) { return Host.Do(command); }

    /// <summary>A new user's first launch: the splash, then the menu.</summary>
    protected static void Boot()
    {
        Engine.Start("splash");
        Do("run 4.5");
        Assert.Equal("menu", Engine.sceneName);
    }

    /// <summary>Opens a scene directly, with Game_Variables' defaults written for keys not yet saved.</summary>
    protected static void Start(string scene)
    {
        Engine.Start("splash");
        Engine.Step();
        Engine.Start(scene);
        Engine.Step();
    }

    protected static T Find<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }

    protected static List<T> All<T>() where T : class
    {
        return Engine.SceneObjects.SelectMany(o => o.GetComponents<T>()).ToList();
    }

    protected static string TextOf(string name) { return Find<Text>(name).text; }

    protected static float Alpha(string name) { return Find<CanvasGroup>(name).alpha; }

    protected static Level_stats_manager Level { get { return Find<Level_stats_manager>("Level_statistics_manager"); } }

    protected static PlayerStats Turret { get { return Find<PlayerStats>("Turret"); } }

    /// <summary>A clone of the scene's own prefab standing at `at`, facing the turret at the origin.</summary>
    protected static GameObject Spawn(GameObject prefab, Vector3 at)
    {
        return (GameObject)UnityEngine.Object.Instantiate(prefab, at, Quaternion.LookRotation(-at));
    }

    protected static GameObject ZombiePrefab
    {
        get
        {
            GameObject campaign = GameObject.Find("Zombie_spawner");
            return campaign != null ? campaign.GetComponent<Zombie_spawner>()._zombie : Find<Survival_Spawner>("Survival_Spawner")._zombie;
        }
    }

    /// <summary>Fires the scene's own bullet prefab from `from` toward `to`, as a muzzle does.</summary>
    protected static GameObject Shoot(Vector3 from, Vector3 to)
    {
        GameObject bullet = Spawn(Find<WeaponController>("Turret").Bullet, from);
        bullet.GetComponent<Rigidbody>().velocity = (to - from).normalized * 150;
        return bullet;
    }

    /// <summary>Fires one bullet at the zombie's head and lets it land.</summary>
    protected static void HeadShot(Zombie_AI zombie)
    {
        Vector3 head = zombie.transform.position + new Vector3(0, 2.4f, 0);
        Shoot(new Vector3(0, 2.4f, 0), head);
        Do("run 0.4");
    }

    /// <summary>Drags "Mouse X" for one frame so that the turret turns to face `target`.</summary>
    protected static void AimAt(Vector3 target)
    {
        float yaw = (float)(Math.Atan2(target.x, target.z) * 180 / Math.PI);
        Do(FormattableString.Invariant($"axis Mouse X {yaw - Find<MouseController>("PlayerCamera").CurrentCoord.y}"));
        Engine.Step();
        Do("axis Mouse X 0");
    }

    protected static void Prefs(params (string key, object value)[] values)
    {
        foreach ((string key, object value) in values)
        {
            if (value is int i) PlayerPrefs.SetInt(key, i);
            else if (value is float f) PlayerPrefs.SetFloat(key, f);
            else PlayerPrefs.SetString(key, (string)value);
        }
    }
}
