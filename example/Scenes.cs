/*
 * Builds the menu and the level in code. Load resets Host and registers Build as its scene loader,
 * so every later Application.LoadLevel rebuilds through Build as well. Build clears the button
 * table and calls Menu or Level. Those create objects with Make, attach scripts through Add, which
 * fills public fields by reflection in Wire, and register buttons whose handlers Press later
 * calls. Level takes its enemy layout from groupOf and enemies. Each enemy gets a controller
 * script on itself and a sword script on the one shared shortSword object, wired to that enemy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The host's part of the two scenes, as their scene files would hold them: objects named and
/// tagged as the scripts find them, inspector fields wired, blank placeholder clips, sounds and
/// textures, and the scene buttons wired to their handlers. Scene 0 is the menu, scene 1 the level.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The table is filled while a scene is built and emptied at the start of the next build. A
    /// handler lives as long as its object's scene.
    /// </summary>
    static readonly Dictionary<GameObject, Action> buttons = new Dictionary<GameObject, Action>();

    /// <summary>Empties the engine and loads scene n; Application.LoadLevel loads through here too.</summary>
    public static void Load(int level)
    {
        // The reset runs first so the requested scene is built into an empty engine.
        Host.Reset();
        Host.SceneLoader = Build;
        Host.LoadLevel(level);
    }

    /// <summary>Presses a scene button as a tap on it would, if it shows.</summary>
    public static bool Press(string name)
    {
        GameObject go = GameObject.Find(name);
        // A name that isn't found, or an object that was created without a handler, gives false
        // and runs nothing.
        if (go == null || !buttons.ContainsKey(go)) return false;
        buttons[go]();
        return true;
    }

    static void Build(int level)
    {
        // Clearing here stops handlers from the previous scene from outliving it.
        buttons.Clear();
        if (level == 0) Menu();
        else Level();
    }

    /// <summary>
    /// The parent is set before localPosition, so x, y and z are offsets from the parent. The
    /// active state is applied last, after the tag and position.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (tag != null) go.tag = tag;
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        go.SetActive(active);
        return go;
    }

    static GameObject Button(string name, GameObject parent, Action handler, bool active = true)
    {
        GameObject go = Make(name, parent, active: active);
        buttons[go] = handler;
        return go;
    }

    static T Add<T>(GameObject go, params object[] wiring) where T : Component
    {
        // The component is added first and then wired, so Wire reads the component's actual public
        // fields.
        return (T)Wire(go.AddComponent(typeof(T)), wiring);
    }

    // Sets the named public fields (pairs of name and value; a string stands for a placeholder of
    // that name, a GameObject for its Transform where the field wants one); every other empty clip,
    // sound, texture or skin field gets a blank placeholder named after the field.
    static Component Wire(Component c, params object[] wiring)
    {
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // Only the first occurrence of the field name counts, and only at an even index, that
            // is, as a key. For example, in "idlePlayerAnim", "idle" the key sits at 0 and its
            // value at 1. A field name that first appears as a value leaves that field unwired.
            int i = Array.IndexOf(wiring, f.Name);
            object v = i >= 0 && i % 2 == 0 ? wiring[i + 1] : null;
            // A string wired to a non-string field becomes a placeholder named by the string;
            // "deathanim", "die2" gives an AnimationClip named die2. For types Placeholder doesn't
            // handle, this yields null.
            if (v is string s && f.FieldType != typeof(string)) v = Placeholder(f.FieldType, s);
            if (v is GameObject go && f.FieldType == typeof(Transform)) v = go.transform;
            // Fields that already hold a value are kept. Value-type fields such as Rect or Vector2
            // are never null, so they change only when wired.
            if (v == null && f.GetValue(c) == null) v = Placeholder(f.FieldType, f.Name);
            // Null means there is nothing to set, so fields of unsupported types without wiring
            // keep what they had.
            if (v != null) f.SetValue(c, v);
        }
        return c;
    }

    static object Placeholder(Type type, string name)
    {
        if (type == typeof(AnimationClip)) return new AnimationClip { name = name };
        if (type == typeof(AudioClip)) return new AudioClip { name = name };
        if (type == typeof(Texture)) return new Texture { name = name };
        // The skin gets eight empty custom styles, so code that indexes customStyles from 0 to 7
        // finds one at each index.
        if (type == typeof(GUISkin)) return new GUISkin { name = name, customStyles = Enumerable.Range(0, 8).Select(i => new GUIStyle()).ToArray() };
        return null;
    }

    static GameObject MainCamera(float x, float y, float z)
    {
        // The MainCamera tag is what Camera.main looks for; Program reads its field of view.
        GameObject cam = Make("Main Camera", null, x, y, z, "MainCamera");
        cam.AddComponent<Camera>();
        return cam;
    }

    static void Menu()
    {
        MainCamera(0, 1, -5);
        GameObject root = Make("Menu");
        AudioSource music = root.AddComponent<AudioSource>();
        music.clip = new AudioClip { name = "menumusic" };
        GameObject menuButtons = Make("MenuButtons");
        GameObject help = Make("HelpDiaglogue");
        GameObject quit = Make("quitdialogue");
        // The names cross on purpose: the button kept in musicon is soundonbtn and calls
        // soundoffdia, so pressing soundonbtn turns the sound off.
        Add<menu>(root, "helpdiaglogue", help, "menubuttons", menuButtons, "quittexdialgue", quit,
            "backbutton", Button("backbutton", null, () => FindMenu().backbuttondia()),
            "musicon", Button("soundonbtn", null, () => FindMenu().soundoffdia()),
            "musicoff", Button("soundoffbtn", null, () => FindMenu().soundondia()),
            "helpscreen", Make("help"));
        // These four buttons are children of MenuButtons, so hiding that object also hides them
        // from Find and Press.
        Button("playbtn", menuButtons, () => Application.LoadLevel(1));
        Button("helpbtn", menuButtons, () => FindMenu().helpcall());
        Button("quitbtn", menuButtons, () => FindMenu().quitdialogue());
        Button("sharebtn", menuButtons, () => FindMenu().sharebtn());
        Button("yesbtn", quit, () => FindMenu().appoff());
        // The "no" button closes the quit dialog through the same handler as the back button.
        Button("nobtn", quit, () => FindMenu().backbuttondia());
        GameObject hero = Make("MenuHero");
        hero.AddComponent<Animation>();
        Add<menyplayeranim>(hero, "player", hero);
        // The music starts only after every menu object is in place.
        music.Play();
    }

    /// <summary>
    /// The menu is found again at each press, so a handler always reaches the menu of the scene
    /// currently loaded.
    /// </summary>
    static menu FindMenu() { return GameObject.Find("Menu").GetComponent<menu>(); }

    static void Level()
    {
        Make("PlayerSpawn");
        // The hero hierarchy is Third Person Control, then Player, then ArcherPlayer. The sword,
        // bow and quiver sit under ArcherPlayer, while the camera pivot and the horse sit beside
        // Player.
        GameObject hero = Make("Third Person Control", null, 0, 0, -5);
        GameObject player = Make("Player", hero, 0, 0, 0, "Player");
        player.AddComponent<BoxCollider>();
        player.AddComponent<AudioSource>();
        GameObject archer = Make("ArcherPlayer", player);
        archer.AddComponent<Animation>();
        GameObject sword = Make("shortSword", archer, 0.4f, 1, 0.6f);
        sword.AddComponent<BoxCollider>();
        sword.AddComponent<AudioSource>();
        GameObject bow = Make("bow", archer), quiver = Make("quiver", archer);
        GameObject pivot = Make("CameraPivot", hero, 0, 1.5f, 0);
        GameObject horse = Make("horse", hero);
        GameObject saddle = Make("horseSaddle", horse);
        saddle.AddComponent<Animation>();
        saddle.AddComponent<Renderer>().enabled = false;
        // This nests four bones, so Bip01 Spine1 ends up four levels below the horse at height
        // 1.2.
        Make("Bip01 Spine1", Make("Bip01 Spine", Make("Bip01 Pelvis", Make("Bip01", horse))), 0, 1.2f, 0);
        // Both front feet start inactive; the head stays active.
        GameObject rightFoot = Make("frontrightfoot", horse, active: false), leftFoot = Make("frontleftfoot", horse, active: false), head = Make("head", horse);

        GameObject cam = MainCamera(0, 5, -15);
        Add<CustomCamera1>(cam, "target", player);
        Add<camerzooming>(cam);

        GameObject hud = Make("HUD");
        // The move zone is a quarter-screen-width square in the bottom-left corner. The look zone
        // is a fifth of the width square starting at 55% across.
        Joystick move = Add<Joystick>(Make("moveJoystick", hud), "touchZone", new Rect(0, 0, Screen.width * 0.25f, Screen.width * 0.25f));
        Joystick look = Add<Joystick>(Make("rotateJoystick", hud), "touchZone", new Rect(Screen.width * 0.55f, 0, Screen.width * 0.2f, Screen.width * 0.2f));
        Add<FireButton>(hud);
        // The handler looks up the HUD's gameUI1 when pressed, because that component is added
        // only on the next line.
        GameObject pause = Button("pausebtn", hud, () => GameObject.Find("HUD").GetComponent<gameUI1>().gamepaused());
        Add<gameUI1>(hud, "pausebtn", pause, "pausedgame", Make("pausedgame", hud),
            "resumebtn", Button("resumebtn", hud, () => GameObject.Find("HUD").GetComponent<gameUI1>().resumegame()),
            "menubtn", Button("menubtn", hud, () => Application.LoadLevel(0)),
            "restartbtn", Button("restartbtn", hud, () => Application.LoadLevel(1)));
        // The mission-complete dialog starts hidden; the boss's sword script receives it through
        // Hits.
        GameObject complete = Make("completediaglgue", hud, active: false);

        // Most of these pairs pass GameObjects, which Wire turns into Transforms where a field
        // wants one. The two clip names at the end become placeholders.
        Add<PlayerRelativeControl>(hero, "moveJoystick", move, "rotateJoystick", look, "cameraPivot", pivot,
            "bow", bow, "quiver", quiver, "horse", horse, "cameraPivotParent", player, "archer", archer,
            "collide", sword, "player", player, "frontrightfoot", rightFoot, "frontleftfoot", leftFoot, "head", head,
            "idlePlayerAnim", "idle", "playerwalkAnim", "walkSword");
        // This makes seven patrol points along z at 30, 60 and so on up to 210.
        GameObject[] points = Enumerable.Range(0, 7).Select(k => Make("patrolpoint" + k, null, 0, 0, 30 * (k + 1))).ToArray();
        // The auto-walk script starts disabled, so it does nothing until some other script enables
        // it.
        Add<playerautostart>(hero, "patrolPoints", points.Select(p => p.transform).ToArray()).enabled = false;
        Add<rotationlimit>(player, "axes", RotationAxes.MouseX);
        Add<enemyhitsplayer>(player, "myplayer", player, "fighter", archer, "sword", sword, "deathanim", "die2",
            "gameover", Make("gameover", hud),
            "gameovermenubtn", Button("gameovermenubtn", hud, () => Application.LoadLevel(0)),
            "gameoverreplaybtn", Button("gameoverreplaybtn", hud, () => Application.LoadLevel(1)),
            "pausebtn", pause, "bloodeffect", Host.Asset(Make("heroblood")));
        Add<attackenemy>(player, "player", archer, "playerattck1", "archerattck1", "playerattck2", "archerattck2");

        // One blood asset serves every enemy's sword script.
        GameObject blood = Host.Asset(Make("blood"));
        GameObject[] missionButtons = { Make("completegame", complete), Button("missionmenubtn", complete, () => Application.LoadLevel(0)),
            Button("missionreplaybtn", complete, () => Application.LoadLevel(1)) };
        // The sword's script for one enemy: its hit and death clips, blood, sound, and the boss's end dialog.
        void Hits(Type swordScript, GameObject e, string death)
        {
            // Every enemy-role name is wired to the same enemy. Wire looks only at the fields the
            // script actually has, so names it lacks are skipped.
            Component hit = Wire(sword.AddComponent(swordScript), "sword", sword, "robber", e, "kickrobber", e, "adventurerrobber", e, "warrior", e,
                "bloodeffect", blood, "deathanim", death, "completediaglgue", complete, "pausebtn", pause,
                "completegame", missionButtons[0], "missionmenubtn", missionButtons[1], "missionreplaybtn", missionButtons[2]);
            // Every field named enemy plus digits also points at this enemy.
            foreach (FieldInfo f in swordScript.GetFields().Where(f => Regex.IsMatch(f.Name, @"^enemy\d+$"))) f.SetValue(hit, e);
        }
        // This makes eight groups at z = 12, 42, 72 and so on up to 222. Only group 0 starts
        // active, so later enemies stay out of Find until their group is switched on.
        GameObject[] groups = Enumerable.Range(0, 8).Select(k => Make("EnemyGroup" + k, null, 0, 0, 30 * k + 12, active: k == 0)).ToArray();
        foreach (var (n, controller, swordScript) in enemies)
        {
            int k = Array.FindIndex(groupOf, g => g.Contains(n));
            // The x offset is 3 times (place in group - 1). Group {4, 5, 6, 8} puts them at -3, 0,
            // 3 and 6, and a lone enemy stands at -3.
            GameObject e = Make("enemy" + n, groups[k], 3 * (Array.IndexOf(groupOf[k], n) - 1), 0, 0, "enemy" + n);
            e.AddComponent<Animation>();
            e.AddComponent<BoxCollider>();
            e.AddComponent<NavMeshAgent>();
            // Program uses this blade child as the enemy's weapon when it reports a hit on the
            // hero.
            Make("blade", e, 0, 1, 0.8f, "sword").AddComponent<BoxCollider>();
            Wire(e.AddComponent(controller), "robber", e, "adventurerobber", e, "ancientwarrior", e,
                "player", archer, "enemy", e, "warrior", e, "mainplayer", archer);
            // The boss dies with AncientWarrior@death and adventurer controllers with "die 2". All
            // others use "Dead", the names their controllers check with IsPlaying.
            Hits(swordScript, e, swordScript == typeof(finalenemycollision) ? "AncientWarrior@death" : controller.Name.StartsWith("adventurer") ? "die 2" : "Dead");
        }
        // Enemy 9 is in group index 3, and a second sword script, playerswordcollision8, is wired
        // to it as well.
        Hits(typeof(playerswordcollision8), groups[3].transform.Find("enemy9").gameObject, "Dead");
        // The game controller receives all eight groups in order.
        Add<enemys>(Make("GameController"), "enemyCollection", groups);

        // The health box gets its collider after its script is added and wired.
        Add<PlayerHealthBox>(Make("HealthBox", null, 3, 0, 20)).gameObject.AddComponent<BoxCollider>();
        Add<NightWitch>(Make("NightWitch", null, -20, 6, 40));
        Add<SimpleTurn>(Make("windmill", null, 20, 0, 60));
    }

    // Which enemy stands in which group, as enemys switches the sword's scripts group by group.
    static readonly int[][] groupOf = { new[] { 1 }, new[] { 2, 3 }, new[] { 4, 5, 6, 8 }, new[] { 7, 9, 10 },
        new[] { 11, 12, 13, 14 }, new[] { 15, 16, 17 }, new[] { 18, 19 }, new[] { 20 } };

    // Each enemy's controller and the sword script that hits it; enemy 9 is hit by two.
    static readonly (int, Type, Type)[] enemies =
    {
        (1, typeof(navmesh), typeof(playerswordcollision1)), (2, typeof(navmesh1), typeof(playerswordcollision2)),
        (3, typeof(navmesh2), typeof(playerswordcollision3)), (4, typeof(navmesh3), typeof(playerswordcollision4)),
        (5, typeof(adventurernavmesh1), typeof(playerswordcollision5)), (6, typeof(navmesh6), typeof(playerswordcollision6)),
        (8, typeof(navmeshcovered), typeof(playerswordcollisioncoveredarmor)), (7, typeof(adventurernavmesh2), typeof(playerswordcollision7)),
        (9, typeof(navmesh8), typeof(playerswordcollision9)), (10, typeof(navmesh9), typeof(playerswordcollision10)),
        (11, typeof(adventurernavmesh3), typeof(playerswordcollision11)), (12, typeof(navmesh7), typeof(playerswordcollision12)),
        (13, typeof(navmeshcovered1), typeof(playerswordcollision13)), (14, typeof(navmesh3), typeof(playerswordcollision14)),
        (15, typeof(adventurernavmesh4), typeof(playerswordcollision15)), (16, typeof(navmesh4), typeof(playerswordcollision16)),
        (17, typeof(navmesh5), typeof(playerswordcollision17)), (18, typeof(adventurernavmesh5), typeof(playerswordcollision18)),
        (19, typeof(navmesh10), typeof(playerswordcollision19)), (20, typeof(finalenemy), typeof(finalenemycollision)),
    };
}
