// Stand-in for Unity's runtime services (Application, PlayerPrefs, Input, SceneManager, EventSystems, UnityEvent)
// and EngineHost: the few calls by which the host program plays the part of the Unity player.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, WebGLPlayer }

    public static class Application
    {
        public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.Android;
        public static bool isPlaying { get { return true; } }
        public static string persistentDataPath { get; internal set; } = Path.Combine(AppContext.BaseDirectory, "PersistentData");
        public static void LoadLevel(string name) { SceneManager.LoadScene(name); }
        public static AsyncOperation LoadLevelAsync(string levelName) { return SceneManager.LoadSceneAsync(levelName); }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
    }

    // Kept as JSON in <persistentDataPath>/PlayerPrefs.json, written on every change.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string loadedFrom;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    values = File.Exists(loadedFrom)
                        ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(loadedFrom))
                        : new Dictionary<string, object>();
                }
                return values;
            }
        }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out object v) && v is long l ? (int)l : defaultValue; }
        public static float GetFloat(string key, float defaultValue) { return Values.TryGetValue(key, out object v) && v is double d ? (float)d : defaultValue; }
        public static void SetString(string key, string value) { Values[key] = value; Save(); }
        public static void SetInt(string key, int value) { Values[key] = (long)value; Save(); }
        public static void SetFloat(string key, float value) { Values[key] = (double)value; Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values, Formatting.Indented));
        }
    }

    public static class EngineHost
    {
        // The folder Resources.Load reads (001_View/Resources, copied beside the program).
        public static string resourcesRoot { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");
        public static string persistentDataPath { get { return Application.persistentDataPath; } set { Application.persistentDataPath = value; } }
        public static RuntimePlatform platform { get { return Application.platform; } set { Application.platform = value; } }

        // The scene table: SceneManager.LoadScene(sceneName) makes one root object from each view (the view's name).
        public static void RegisterScene(string sceneName, params string[] rootViewPaths) { Loop.scenes[sceneName] = rootViewPaths; }

        // One frame: pending scene loads, Start, FixedUpdate, Update, coroutines, LateUpdate, end of frame, Destroy.
        public static void Frame(float deltaTime) { Loop.Frame(deltaTime); }

        public static IEnumerable<GameObject> Roots { get { return Loop.roots.ToArray(); } }

        // Exceptions thrown by game code inside messages and coroutines (logged and swallowed, as Unity does).
        public static IList<Exception> Errors { get { return Loop.errors; } }

        // "Root/Child/..." by names over the live objects, inactive ones included; where names repeat, active ones first,
        // or "name[n]" for the n-th of them.
        public static GameObject Find(string path)
        {
            return Find(Loop.roots.Select(g => g.transform), path.Split('/'), 0);
        }

        // The object at parts[i..] among these candidates: "name[n]" is the n-th of that name (clones share one name).
        static GameObject Find(IEnumerable<Transform> candidates, string[] parts, int i)
        {
            int open = parts[i].LastIndexOf('[');
            if (open > 0 && parts[i].EndsWith("]") && int.TryParse(parts[i].Substring(open + 1, parts[i].Length - open - 2), out int n))
            {
                Transform c = candidates.Where(x => x.name == parts[i].Substring(0, open)).ElementAtOrDefault(n);
                return c != null ? Below(c, parts, i + 1) : null;
            }
            foreach (Transform c in candidates.OrderBy(c => c.gameObject.activeInHierarchy ? 0 : 1).ToArray())
                if (c.name == parts[i])
                {
                    GameObject found = Below(c, parts, i + 1);
                    if (found != null) return found;
                }
            return null;
        }

        static GameObject Below(Transform t, string[] parts, int i)
        {
            return i == parts.Length ? t.gameObject : Find(t.children, parts, i);
        }

        // Each sound now playing under the root: "path = clip volume v loop b" (a one-shot: "once").
        public static IEnumerable<string> Sounds(GameObject root)
        {
            foreach (AudioSource source in root.GetComponentsInChildren<AudioSource>())
            {
                string at = PathOf(source.transform) + " = ";
                if (source.playing)
                    yield return at + source.clip.name + " volume " + source.volume.ToString(System.Globalization.CultureInfo.InvariantCulture) + " loop " + source.loop;
                foreach (KeyValuePair<AudioClip, float> shot in source.oneShots.Where(s => s.Value > Time.time))
                    yield return at + shot.Key.name + " volume " + source.volume.ToString(System.Globalization.CultureInfo.InvariantCulture) + " once";
            }
        }

        public static string PathOf(Transform t) { return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name; }

        // Destroys every live object (DontDestroyOnLoad ones too) and drops pending loads: a fresh player for the next run.
        public static void Reset() { Loop.Reset(); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Like Unity, the load completes at the start of the next frame.
        public static void LoadScene(string sceneName) { Loop.LoadScene(sceneName); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return Loop.LoadScene(sceneName); }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    // A call a view sets on an event (Unity's persistent call): the method by name on the target (a behaviour, or
    // every behaviour of a GameObject), with the string argument if it takes one.
    public class PersistentCall
    {
        public Object target;
        public string methodName;
        public string argument;
    }

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public List<PersistentCall> calls = new List<PersistentCall>();
        public void AddListener(UnityAction call) { listeners.Add(call); }

        public void Invoke()
        {
            foreach (PersistentCall c in calls.ToArray())
                if (c.target is GameObject go && go) go.SendMessage(c.methodName, c.argument);
                else if (c.target is Component comp && comp) Loop.CallMessage(comp, c.methodName, c.argument);
            foreach (UnityAction a in listeners.ToArray()) a();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public GameObject pointerEnter { get; set; }
        public Vector2 position { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public bool dragging { get; set; }
        public bool eligibleForClick { get; set; }
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}
