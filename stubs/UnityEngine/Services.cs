// Stand-in for the Unity engine (4.x API): input, time, settings, application and immediate-mode GUI,
// written from the scripts' calls. The host feeds them through Engine.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { Space, Escape }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum RuntimePlatform { LinuxPlayer, Android }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        public static bool GetKey(string name) => Engine.held.ContainsKey(name);
        public static bool GetKey(KeyCode key) => GetKey(key.ToString().ToLowerInvariant());
        public static bool GetKeyDown(KeyCode key) => GetKey(key) && !Engine.heldBefore.Contains(key.ToString().ToLowerInvariant());
        public static Touch[] touches => Engine.touches.ToArray();
    }

    public static class Time
    {
        public const float step = 0.02f;
        public static float time => Engine.frame * step;
        /// <summary>
        /// Every frame lasts exactly one fixed step here. Unity's deltaTime follows real frame
        /// time.
        /// </summary>
        public static float deltaTime => step;
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed at 1280 by 800, unlike Unity, which reports the real screen.
        /// </summary>
        public static int width => 1280;
        public static int height => 800;
    }

    // Kept in memory, and in Engine.PrefsFile where one is set.
    public static class PlayerPrefs
    {
        internal static Dictionary<string, float> values = new Dictionary<string, float>();

        internal static void Load()
        {
            values.Clear();
            if (Engine.PrefsFile != null && File.Exists(Engine.PrefsFile))
                foreach (var line in File.ReadAllLines(Engine.PrefsFile))
                {
                    var cut = line.LastIndexOf('=');
                    if (cut > 0) values[line.Substring(0, cut)] = float.Parse(line.Substring(cut + 1), CultureInfo.InvariantCulture);
                }
        }
        static void Set(string key, float value)
        {
            values[key] = value;
            if (Engine.PrefsFile != null)
                File.WriteAllLines(Engine.PrefsFile, values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
        }
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key) => values.TryGetValue(key, out var v) ? (int)v : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) ? v : 0f;
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; }
        public static void LoadLevel(string name) => Engine.pendingScene = Engine.scenes.FindIndex(s => string.Equals(s.name, name, System.StringComparison.OrdinalIgnoreCase));
        public static void LoadLevel(int index) => Engine.pendingScene = index;
        /// <summary>
        /// Only logs and raises the flag that the host checks. Unity ends the player.
        /// </summary>
        public static void Quit() { Engine.log.Add("quit"); Engine.QuitRequested = true; }
        public static void OpenURL(string url) => Engine.log.Add("url " + url);
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    // Each call records what it draws; a Button takes this frame's click if it lies in the button.
    public static class GUI
    {
        public static Color color, backgroundColor;
        public static Matrix4x4 matrix;
        public static int depth;

        static Rect Record(string kind, Rect rect, string content)
        {
            var scaled = matrix.Apply(rect);
            Engine.gui.Add(kind + " " + scaled + " " + content);
            return scaled;
        }
        public static void DrawTexture(Rect position, Texture image) => Record("texture", position, image?.name);
        public static void Box(Rect position, string text, GUIStyle style) => Record("box", position, text);
        public static void Box(Rect position, Texture image, GUIStyle style = null) => Record("box", position, image?.name);
        public static bool Button(Rect position, Texture image, GUIStyle style = null)
        {
            var scaled = Record("button", position, image?.name);
            // A button reacts to the click recorded for this frame. Unity's GUI.Button reacts to a
            // mouse release inside the button.
            if (Engine.click is Vector2 at && scaled.Contains(at))
            {
                Engine.click = null;
                return true;
            }
            return false;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}

namespace UnityEngine.UI { }
