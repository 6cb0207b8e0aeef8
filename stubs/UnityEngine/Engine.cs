// A stand-in for the Unity engine: the frame loop, coroutines, scenes and saved preferences, plus
// Engine, the stand-in's own controls for the console host and the tests (not part of Unity).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<Object> changed = new List<Object>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();
        static string pendingScene;
        static AsyncOperation pendingAsync;
        static bool building;
        internal static int frame;

        /// <summary>Prints the screen lines (shown, hidden, texts, scenes, logs) when true.</summary>
        public static bool Screen = true;
        /// <summary>Exceptions caught in callbacks and coroutines since the last Reset.</summary>
        public static int Errors { get; private set; }

        public static void Register(string scene, Action build) { scenes[scene] = build; }

        /// <summary>Loads a scene at once; a load the game asks for is done this way at the end of the frame.</summary>
        public static void Load(string scene)
        {
            foreach (var g in objects.ToArray()) if (!g.kept) Remove(g);
            Show("scene: " + scene);
            if (!scenes.TryGetValue(scene, out var build)) { Error(new InvalidOperationException("no scene " + scene)); return; }
            building = true;
            try { build(); } finally { building = false; }
            changed.Clear();
            StartPending();
        }

        public static void Frame()
        {
            frame++;
            Time.time += Time.deltaTime;
            StartPending();
            foreach (var c in components.ToArray()) if (c.started && Live(c)) Call(c, "Update");
            foreach (var co in coroutines.ToArray())
            {
                if (co.stopped || co.frame >= frame || co.wait is WaitForEndOfFrame) continue;
                if (co.wait is WaitForSeconds && Time.time < co.due - 1e-4f) continue;
                Step(co);
            }
            foreach (var c in components.ToArray()) if (c.started && Live(c)) Call(c, "LateUpdate");
            foreach (var co in coroutines.Where(co => co.wait is WaitForEndOfFrame).ToArray())
                if (!co.stopped) Step(co);
            foreach (var o in destroyQueue.ToArray())
            {
                if (o is GameObject g) Remove(g);
                else if (o is Component c) { c.gameObject.components.Remove(c); components.Remove(c); }
            }
            destroyQueue.Clear();
            Flush();
            if (pendingScene != null) { var s = pendingScene; pendingScene = null; Load(s); }
            if (pendingAsync != null)
            {
                if (pendingAsync.progress < 0.9f) pendingAsync.progress = Math.Min(0.9f, pendingAsync.progress + 0.225f);
                else { var op = pendingAsync; pendingAsync = null; Load(op.scene); op.isDone = true; }
            }
            PlayerPrefs.Save();
        }

        /// <summary>Runs the frames that make up that many seconds of game time.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0, n = (int)Math.Round(seconds / Time.deltaTime); i < n; i++) Frame();
        }

        /// <summary>Clicks the active, interactable button on the object of that name.</summary>
        public static bool Click(string name)
        {
            var button = GameObject.Find(name)?.GetComponent<Button>();
            if (button == null) { Console.WriteLine("no button " + name + " on the screen"); return false; }
            if (!button.interactable) { Console.WriteLine(name + " can't be clicked now"); return false; }
            button.onClick.Invoke();
            return true;
        }

        /// <summary>Puts text into the Text of the active object of that name, as typing into an input field.</summary>
        public static bool Type(string name, string text)
        {
            var field = GameObject.Find(name)?.GetComponent<Text>();
            if (field == null) { Console.WriteLine("no text field " + name + " on the screen"); return false; }
            field.text = text;
            return true;
        }

        /// <summary>The names of the buttons that can be clicked now.</summary>
        public static List<string> Buttons()
        {
            return objects.Where(g => !g.destroyed && g.activeSelf && g.GetComponent<Button>() is Button b && b.interactable)
                .Select(g => g.name).ToList();
        }

        public static void Reset()
        {
            objects.Clear(); components.Clear(); coroutines.Clear(); destroyQueue.Clear(); scenes.Clear(); changed.Clear();
            pendingScene = null; pendingAsync = null; frame = 0; Errors = 0; Time.time = 0;
            PlayerPrefs.Forget();
        }

        internal static void RequestScene(string scene) { pendingScene = scene; }
        internal static AsyncOperation RequestAsync(string scene) { return pendingAsync = new AsyncOperation { scene = scene }; }

        static void StartPending()
        {
            for (bool any = true; any;)
            {
                any = false;
                foreach (var c in components.ToArray())
                    if (!c.started && Live(c)) { c.started = true; any = true; Call(c, "Start"); }
            }
        }

        /// <summary>Notes a shown or hidden object or a changed text, for the screen lines at the end of the frame.</summary>
        internal static void Changed(Object o)
        {
            if (building) { if (o is GameObject g) g.shownActive = g.activeSelf; else if (o is Text t) t.shownText = t.text; }
            else changed.Add(o);
        }

        /// <summary>Prints what changed on the screen since the last frame, once each.</summary>
        static void Flush()
        {
            foreach (var o in changed.ToArray())
            {
                if (o is GameObject g && !g.destroyed && g.shownActive != g.activeSelf)
                {
                    g.shownActive = g.activeSelf;
                    Show((g.activeSelf ? "+ " : "- ") + g.name);
                }
                if (o is Text t && !t.gameObject.destroyed && t.shownText != t.text)
                {
                    t.shownText = t.text;
                    Show(t.name + ": " + (t.text ?? "").Replace("\r", "").Replace("\n", " / "));
                }
            }
            changed.Clear();
        }

        internal static void Show(string line) { if (Screen && !building) Console.WriteLine(line); }

        internal static void Error(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            Errors++;
            var at = (e.StackTrace ?? "").Split('\n').FirstOrDefault()?.Trim();
            Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message + " " + at);
        }

        internal static void Call(Component c, string name)
        {
            var key = (c.GetType(), name);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (m == null) return;
            try { m.Invoke(c, null); } catch (Exception e) { Error(e); }
        }

        internal static bool Step(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); } catch (Exception e) { Error(e); more = false; }
            if (!more) { co.stopped = true; coroutines.Remove(co); return false; }
            co.wait = co.routine.Current;
            co.frame = frame;
            if (co.wait is WaitForSeconds w) co.due = Time.time + w.seconds;
            return true;
        }

        internal static void StopCoroutines(GameObject g)
        {
            foreach (var co in coroutines) if (ReferenceEquals(co.owner.gameObject, g)) co.stopped = true;
            coroutines.RemoveAll(co => co.stopped);
        }

        static bool Live(Component c)
        {
            return !c.gameObject.destroyed && c.gameObject.activeSelf && (!(c is Behaviour b) || b.enabled);
        }

        static void Remove(GameObject g)
        {
            g.destroyed = true;
            objects.Remove(g);
            components.RemoveAll(c => ReferenceEquals(c.gameObject, g));
            StopCoroutines(g);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame { }

    public class AsyncOperation
    {
        internal string scene;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at one thirtieth of a second in this stub, unlike Unity, where deltaTime is the
        /// measured length of the last frame; Time.time therefore advances by exactly that amount
        /// each Engine.Frame.
        /// </summary>
        public static float deltaTime { get { return 1f / 30f; } }
        public static float time { get; internal set; }
    }

    public static class Debug
    {
        /// <summary>
        /// Prints only while Engine.Screen is true and no scene is being built, unlike Unity, which
        /// logs every message.
        /// </summary>
        public static void Log(object message) { Engine.Show("log: " + message); }
    }

    /// <summary>Kept in memory and written to a file (PLAYERPREFS, else playerprefs.txt) at the end of a frame that changed it.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static bool dirty;
        static string FilePath
        {
            get { var p = Environment.GetEnvironmentVariable("PLAYERPREFS"); return string.IsNullOrEmpty(p) ? "playerprefs.txt" : p; }
        }
        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        var part = line.Split('\t', 3);
                        if (part.Length == 3) values[part[0]] = part[1] == "i" ? int.Parse(part[2]) : (object)part[2];
                    }
                return values;
            }
        }
        public static int GetInt(string key) { return Values.TryGetValue(key, out var v) && v is int i ? i : 0; }
        public static string GetString(string key) { return Values.TryGetValue(key, out var v) && v is string s ? s : ""; }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        static void Set(string key, object value)
        {
            if (Values.TryGetValue(key, out var old) && old.Equals(value)) return;
            values[key] = value;
            dirty = true;
        }
        /// <summary>
        /// Internal here and called by Engine.Frame after any frame that changed a value, unlike
        /// Unity, where PlayerPrefs.Save is public and values are otherwise written when the
        /// application quits.
        /// </summary>
        internal static void Save()
        {
            if (!dirty) return;
            File.WriteAllLines(FilePath, values.Select(p => p.Key + (p.Value is int ? "\ti\t" : "\ts\t") + p.Value));
            dirty = false;
        }
        internal static void Forget() { values = null; dirty = false; }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        /// <summary>
        /// The mode is ignored: Additive replaces the scene just as Single does, at the end of the
        /// frame, unlike Unity, where Additive adds the scene to those already loaded.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) { Engine.RequestScene(sceneName); }
        /// <summary>
        /// Progress rises by 0.225 per frame up to 0.9, and the scene loads on the next frame,
        /// unlike Unity, where progress follows the real loading work.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName) { return Engine.RequestAsync(sceneName); }
    }
}

namespace UnityEngine.Audio
{
    /// <summary>Nothing of Unity's sound is here: no code of the game plays sound.</summary>
    internal static class NoSound { }
}
