/*
 * Runs one scripted session across the menu and the level and prints a report block after each
 * stage. Main calls Step for each stage: the action presses scene buttons through Scenes.Press,
 * taps GUI labels through Host.Tap, holds touches in Host.Touches, reports contacts or advances
 * time with Host.Run. Step then renders one more frame and calls Show. Show reads Host's log, its
 * drawn GUI and the scene objects, and it uses logShown to remember how much of the log was
 * already printed.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: loads the menu, presses a few of its buttons, loads the level as the play button
/// does, plays it through the boss, goes back to the menu, turns the sound off and plays again,
/// and prints what the screen drew, which clips play and where the hero and the nearest enemies stand.
/// </summary>
public static class Program
{
    /// <summary>
    /// This is the number of Host.Log entries already printed; Show prints only the entries after
    /// it and then moves it to the end.
    /// </summary>
    static int logShown;

    public static void Main()
    {
        Scenes.Load(0);
        // One frame runs before the first report so the menu's scripts have started and drawn
        // something.
        Host.Frame();
        Show("menu");
        Step("help", () => Scenes.Press("helpbtn"));
        Step("back", () => Scenes.Press("backbutton"));
        Step("share", () => Scenes.Press("sharebtn"));
        Step("menu hero, 5 s later", () => Host.Run(5));
        Step("play", () => Scenes.Press("playbtn"));
        Step("sword chosen", () => Host.Tap("Sword"));
        // The move stick's zone is the square (0, 0, w/4, w/4). For w = 800 the touch lands at
        // (100, 192) in a 200 by 200 zone, so the stick reads x = 100/100 - 1 = 0 and y = 192/100
        // - 1 = 0.92, which is almost full forward.
        Vector2 forward = new Vector2(Screen.width * 0.125f, Screen.width * 0.24f);
        Step("move stick held forward for 3 s", () => { Host.Touches.Add(forward); Host.Run(3); });
        Step("stick released", () => { Host.Touches.Clear(); Host.Run(0.5f); });
        Step("Attck1 tapped", () => Host.Tap("Attck1"));
        // The enemy is looked up once here, and the steps below reuse this reference.
        GameObject enemy = GameObject.Find("enemy1");
        Step("enemy1's blade hits the hero", () => Host.Contact(enemy.transform.Find("blade").gameObject, GameObject.Find("Player")));
        Step("enemy1 struck twice by the sword", () =>
        {
            // The two hits are one frame apart, so they arrive as two separate contacts.
            Host.Contact(GameObject.Find("shortSword"), enemy);
            Host.Frame();
            Host.Contact(GameObject.Find("shortSword"), enemy);
            Host.Run(1);
        });
        Step("4 s later", () => Host.Run(4));
        Step("checkpoint Ok tapped", () => Host.Tap(" Ok "));
        Step("auto-walk, 8 s later", () => Host.Run(8));
        Step("pause", () => Scenes.Press("pausebtn"));
        Step("resume", () => Scenes.Press("resumebtn"));
        Step("the other groups struck down, each checkpoint's Ok tapped, the boss last", () =>
        {
            // Enemy 8 comes before 7 because 8 shares a group with 4 to 6, while 7 is in the next
            // group with 9 and 10.
            foreach (int n in new[] { 2, 3, 4, 5, 6, 8, 7, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20 }) // in their groups' order
            {
                while (GameObject.Find("enemy" + n) == null) Host.Frame();
                // Each group is switched on only after the one before it, so the while loop waits
                // frames until the enemy exists. The sword then strikes every half second until
                // the enemy is no longer active in the hierarchy.
                for (GameObject e = GameObject.Find("enemy" + n); e.activeInHierarchy; Host.Run(0.5f)) Host.Contact(GameObject.Find("shortSword"), e);
                Host.Frame();
                // One frame first lets the checkpoint dialog draw, so its " Ok " label can be
                // tapped.
                Host.Tap(" Ok ");
            }
        });
        // The mission-complete menu button is drawn with a single space as its label.
        Step("mission-complete menu button", () => { Host.Tap(" "); Host.Frame(); });
        Step("menu hero, 5 s later", () => Host.Run(5));
        Step("sound off", () => Scenes.Press("soundonbtn"));
        Step("play again, 4 s later", () => { Scenes.Press("playbtn"); Host.Run(4); });
        // This load goes through Host.SceneLoader, which Scenes.Load pointed at Scenes.Build, so
        // the menu is rebuilt.
        Step("back to the menu", () => Application.LoadLevel(0));
        Step("sound on", () => Scenes.Press("soundoffbtn"));
    }

    static void Step(string title, Action act)
    {
        // The extra frame lets components started or changed by the action run once before the
        // report.
        act();
        Host.Frame();
        Show(title);
    }

    static void Show(string title)
    {
        Console.WriteLine("== " + title + string.Format(" (t = {0:F1} s, scene {1})", Time.time, Host.LoadedLevel));
        // Grouping collapses repeated new lines into one line with a count, for example "(x3)".
        foreach (var line in Host.Log.Skip(logShown).GroupBy(l => l))
            Console.WriteLine("   log: " + line.Key + (line.Count() > 1 ? " (x" + line.Count() + ")" : ""));
        logShown = Host.Log.Count;
        Console.WriteLine("   screen: " + string.Join(", ", Host.Drawn.Select(d => d.kind + " \"" + d.text.Replace("\n", " ").Trim() + "\"")));
        // ArcherPlayer exists only in the level and MenuHero only on the menu; with neither
        // present the report stops after the screen line.
        GameObject hero = GameObject.Find("ArcherPlayer") ?? GameObject.Find("MenuHero");
        if (hero == null) return;
        Console.WriteLine("   hero at " + hero.transform.position + ", clips: " + string.Join(" ", hero.GetComponent<Animation>().Playing));
        if (Host.LoadedLevel == 0)
        {
            Console.WriteLine(string.Format("   sound volume {0}, shown: {1}", AudioListener.volume, string.Join(" ",
                new[] { "MenuButtons", "help", "backbutton", "quitdialogue", "soundonbtn", "soundoffbtn" }.Where(n => GameObject.Find(n) != null))));
            return;
        }
        Console.WriteLine(string.Format("   health {0}, sound volume {1}, field of view {2:F1}, shown: {3}", enemyhitsplayer.HEALTH, AudioListener.volume, Camera.main.fieldOfView,
            string.Join(" ", new[] { "pausedgame", "gameover", "completediaglgue", "bow" }.Where(n => GameObject.Find(n) != null))));
        // Only enemies within 40 units of the hero are listed, to keep each block short.
        for (int n = 1; n <= 20; n++)
        {
            GameObject e = GameObject.Find("enemy" + n);
            if (e != null && Vector3.Distance(e.transform.position, hero.transform.position) < 40)
                Console.WriteLine(string.Format("   enemy{0} at {1}, {2:F1} away, clips: {3}", n, e.transform.position,
                    Vector3.Distance(e.transform.position, hero.transform.position), string.Join(" ", e.GetComponent<Animation>().Playing)));
        }
    }
}
