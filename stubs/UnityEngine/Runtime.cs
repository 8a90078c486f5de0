// Stand-in for the Unity engine: time, screen, application, preferences, input and immediate-mode GUI.
// The host sets what a device would report; GUI calls are kept as a list of what the screen drew.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.Android;
        public static void Quit() { Host.QuitRequested = true; Host.Print("Application.Quit"); }
        public static void LoadLevel(int index) { Host.pendingLevel = index; }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { int value; return ints.TryGetValue(key, out value) ? value : defaultValue; }
        public static void Save() { }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public enum TouchPhase { Began, Stationary }

    /// <summary>A touch has begun in the first frame that its position is held; it is stationary after that.</summary>
    public struct Touch
    {
        public Vector2 position { get; internal set; }
        public TouchPhase phase { get; internal set; }
    }

    public static class Input
    {
        public static float GetAxis(string axisName) { float v; return Host.Axes.TryGetValue(axisName, out v) ? v : 0; }
        public static bool GetKeyDown(KeyCode key) { return Host.keysDown.Contains(key); }
        public static int touchCount { get { return Host.Touches.Count; } }
        public static Touch GetTouch(int index)
        {
            Vector2 p = Host.Touches[index];
            return new Touch { position = p, phase = Host.touchesBefore.Contains(p) ? TouchPhase.Stationary : TouchPhase.Began };
        }
    }

    public class Texture : Object
    {
        public int width = 64;
    }

    public class GUIStyle { }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
    }

    /// <summary>One thing OnGUI drew this frame: a button, texture or label with its screen rect.</summary>
    public struct Drawn
    {
        public string kind;
        public Rect rect;
        public string text;
    }

    public static class GUI
    {
        public static GUISkin skin;

        public static bool Button(Rect position, string text) { return Button(position, text, null); }
        public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, image ? image.name : "", style); }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Host.Drawn.Add(new Drawn { kind = "button", rect = position, text = text });
            if (Host.click == null || !position.Contains(Host.click.Value)) return false;
            Host.click = null;
            return true;
        }

        public static void DrawTexture(Rect position, Texture image) { Host.Drawn.Add(new Drawn { kind = "texture", rect = position, text = image ? image.name : "" }); }
        public static void Label(Rect position, string text, GUIStyle style) { Host.Drawn.Add(new Drawn { kind = "label", rect = position, text = text }); }
    }
}
