// Stand-in for the Unity engine (not the engine): time, input, camera, sound, animation, saves,
// level loads and resources, with only the members that the scripts call. Nothing is drawn or
// played; what a script asks for is kept so that a run can read it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1;
    }

    /// <summary>The host's part sets the mouse; a button is down or up in the frame that it changes.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        static bool[] held = new bool[3], wasHeld = new bool[3];

        public static void SetMouseButton(int button, bool down) => held[button] = down;
        public static bool GetMouseButtonDown(int button) => held[button] && !wasHeld[button];
        public static bool GetMouseButtonUp(int button) => !held[button] && wasHeld[button];
        internal static void EndFrame() => wasHeld = (bool[])held.Clone();

        internal static void Reset()
        {
            mousePosition = new Vector3();
            held = new bool[3];
            wasHeld = new bool[3];
        }
    }

    /// <summary>An orthographic camera.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public int pixelWidth = 800, pixelHeight = 600;

        public static Camera main => Engine.scene.Where(o => o.activeSelf).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2 * orthographicSize / pixelHeight;
            Vector3 offset = new Vector3((position.x - pixelWidth / 2f) * unitsPerPixel, (position.y - pixelHeight / 2f) * unitsPerPixel, position.z);
            return transform.position + offset;
        }
    }

    public class LineRenderer : Component
    {
        Vector3[] positions = new Vector3[2];

        public void SetPosition(int index, Vector3 position) => positions[index] = position;
        public Vector3 GetPosition(int index) => positions[index];
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.GetValueOrDefault(name);
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>Every clip played, for a run to read.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => saved[key] = value;
        public static int GetInt(string key) => saved.GetValueOrDefault(key);
        public static void DeleteAll() => saved.Clear();
    }

    public static class Application
    {
        /// <summary>The level last asked for; its load ends the frame.</summary>
        public static string loadedLevelName { get; internal set; }
        /// <summary>The address last opened.</summary>
        public static string openedURL { get; internal set; }
        internal static bool loading;

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            loading = true;
        }

        public static void OpenURL(string url) => openedURL = url;
    }

    /// <summary>Finds a resource by its path in the Resources folder beside the build output.</summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            bool found = Directory.Exists(folder) && Directory.GetFiles(folder, path + ".*").Length > 0;
            return found ? Engine.Prefab(new GameObject(Path.GetFileName(path))) : null;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
