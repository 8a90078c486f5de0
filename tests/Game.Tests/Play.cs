using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide world, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes the way a player would: frames, taps, touches and contacts.</summary>
static class Play
{
    public static void Menu() { Scenes.Load(0); Host.Frame(); }
    public static void Level() { Scenes.Load(1); Host.Frame(); }

    public static GameObject Find(string name) { return GameObject.Find(name); }
    public static T Script<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
    public static Transform Hero { get { return Find("Third Person Control").transform; } }
    public static bool Playing(string name, string clip) { return Find(name).animation.IsPlaying(clip); }
    public static GameObject Group(int k) { return Script<enemys>("GameController").enemyCollection[k]; }
    public static bool Drew(string text) { return Host.Drawn.Any(d => d.text == text); }
    public static int Count(string name) { return Host.Log.Count(l => l == name); }

    /// <summary>Taps the drawn button with this caption, then plays the frame that answers it.</summary>
    public static void Tap(string caption)
    {
        Assert.True(Host.Tap(caption), "no button \"" + caption + "\" on screen");
        Host.Frame();
    }

    /// <summary>Holds a finger on a stick at (x, y), each in -1..1 of its area.</summary>
    public static void Hold(string stick, float x, float y)
    {
        Rect zone = Script<Joystick>(stick).touchZone;
        Host.Touches.Add(new Vector2(zone.x + zone.width * (x + 1) / 2, zone.y + zone.height * (y + 1) / 2));
    }

    /// <summary>Plays frames until the condition holds; the seconds it took, or fails past the limit.</summary>
    public static float Until(Func<bool> condition, float limit)
    {
        float start = Time.time;
        while (!condition())
        {
            Assert.True(Time.time - start < limit, "not within " + limit + " s");
            Host.Frame();
        }
        return Time.time - start;
    }

    /// <summary>Hides every enemy of the groups before k; enemys clears them one by one and k goes live.</summary>
    public static void ClearGroupsBefore(int k)
    {
        for (int i = 0; i < k; i++)
        {
            foreach (BoxCollider c in Group(i).GetComponentsInChildren<BoxCollider>()) c.gameObject.SetActive(false);
            Host.Frame();
            Host.Frame();
        }
    }

    /// <summary>The sword strikes an enemy, then one frame plays.</summary>
    public static void Strike(string enemy)
    {
        Host.Contact(Find("shortSword"), Find(enemy));
        Host.Frame();
    }
}
