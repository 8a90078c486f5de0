// Stand-in for the Unity engine: the player loop that a host (the example, the tests) drives, one call a
// frame, and what a device would deliver: contacts, taps and clicks, keys, axes and touches.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static Vector2? click;
        internal static int pendingLevel = -1;

        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        /// <summary>Touches held on the screen, in touch coordinates (origin bottom left).</summary>
        public static readonly List<Vector2> Touches = new List<Vector2>();
        internal static readonly List<Vector2> touchesBefore = new List<Vector2>();
        /// <summary>What the last frame's OnGUI calls drew, in order.</summary>
        public static readonly List<Drawn> Drawn = new List<Drawn>();
        /// <summary>Everything printed: print(), sounds, plug-in requests, errors.</summary>
        public static readonly List<string> Log = new List<string>();
        public static readonly List<string> Errors = new List<string>();
        public static bool Echo;
        public static bool QuitRequested;
        /// <summary>Builds scene n; Application.LoadLevel(n) calls it once the old scene is gone.</summary>
        public static Action<int> SceneLoader;
        public static int LoadedLevel { get; private set; }

        public static void Print(string line)
        {
            Log.Add(line);
            if (Echo) Console.WriteLine(line);
        }

        // An exception in a script's message is logged and the frame goes on, as in the engine.
        internal static void Error(string message)
        {
            if (!Errors.Contains(message)) Print("error: " + message);
            Errors.Add(message);
        }

        public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
        public static void SetPlatform(RuntimePlatform platform) { Application.platform = platform; }

        /// <summary>Takes an object out of the scene, as a prefab asset that Instantiate copies.</summary>
        public static GameObject Asset(GameObject go)
        {
            scene.Remove(go);
            return go;
        }

        public static void Reset()
        {
            Unload();
            PlayerPrefs.ints.Clear();
            Axes.Clear();
            Touches.Clear();
            touchesBefore.Clear();
            keysDown.Clear();
            click = null;
            Log.Clear();
            Errors.Clear();
            QuitRequested = false;
            Time.time = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            GUI.skin = null;
            SetScreen(1280, 720);
            SetPlatform(RuntimePlatform.Android);
        }

        private static void Unload()
        {
            foreach (GameObject go in scene.ToList()) go.MarkDestroyed();
            scene.Clear();
            destroyQueue.Clear();
            Drawn.Clear();
        }

        public static void LoadLevel(int index)
        {
            Unload();
            pendingLevel = -1;
            LoadedLevel = index;
            if (SceneLoader != null) SceneLoader(index);
        }

        public static void KeyDown(KeyCode key) { keysDown.Add(key); }
        public static void Click(Vector2 guiPoint) { click = guiPoint; }

        /// <summary>Taps the middle of the last drawn button with this caption; false if none was drawn.</summary>
        public static bool Tap(string text)
        {
            int i = Drawn.FindLastIndex(d => d.kind == "button" && d.text == text);
            if (i < 0) return false;
            Rect r = Drawn[i].rect;
            Click(new Vector2(r.x + r.width / 2, r.y + r.height / 2));
            return true;
        }

        /// <summary>A contact between two active objects with enabled colliders; each side hears of the other.</summary>
        public static void Contact(GameObject a, GameObject b)
        {
            if (!a.activeInHierarchy || !b.activeInHierarchy) return;
            if (!a.collider || !a.collider.enabled || !b.collider || !b.collider.enabled) return;
            foreach (MonoBehaviour m in a.components.OfType<MonoBehaviour>().ToList()) m.Send("OnCollisionEnter", new Collision { gameObject = b });
            foreach (MonoBehaviour m in b.components.OfType<MonoBehaviour>().ToList()) m.Send("OnCollisionEnter", new Collision { gameObject = a });
        }

        public static void Run(float seconds, float step = 1 / 30f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += step) Frame(step);
        }

        public static void Frame(float seconds = 1 / 30f)
        {
            if (pendingLevel >= 0) LoadLevel(pendingLevel);
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> scripts = scene.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour m in scripts)
                if (!m.awoken && !m.destroyed && m.owner.activeInHierarchy) { m.awoken = true; m.Send("Awake"); }
            foreach (MonoBehaviour m in scripts)
                if (m.Runs && !m.started) { m.started = true; m.Send("Start"); }
            foreach (MonoBehaviour m in scripts)
                if (m.Runs && m.started) m.Send("Update");
            foreach (MonoBehaviour m in scripts)
                while (m.Runs)
                {
                    int due = m.invokes.FindIndex(i => i.Value <= Time.time + 1e-4f);
                    if (due < 0) break;
                    string method = m.invokes[due].Key;
                    m.invokes.RemoveAt(due);
                    m.Send(method);
                }
            foreach (NavMeshAgent agent in scene.SelectMany(go => go.components.OfType<NavMeshAgent>()).ToList())
                if (agent.Runs) agent.Step();
            foreach (MonoBehaviour m in scripts)
                if (m.Runs && m.started) m.Send("LateUpdate");
            Drawn.Clear();
            foreach (MonoBehaviour m in scripts)
                if (m.Runs && m.started) m.Send("OnGUI");
            click = null;
            keysDown.Clear();
            touchesBefore.Clear();
            touchesBefore.AddRange(Touches);
            foreach (Object o in destroyQueue.ToList())
                if (o is GameObject go) go.MarkDestroyed();
                else o.destroyed = true;
            destroyQueue.Clear();
            if (pendingLevel >= 0) LoadLevel(pendingLevel);
        }
    }
}
