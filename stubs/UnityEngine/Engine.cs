// Stand-in for the Unity engine (not the engine): the host's part alone. A frame step sends the
// scripts the engine's messages, found by name as the engine does, and a reset clears every run.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static int frame;
        internal static double clock, realClock;
        static double fixedClock;

        /// <summary>
        /// Runs frames of the given length: new scripts' Start, the fixed steps that fit (with
        /// physics and contacts), Update, coroutines, destroys and a pending level load.
        /// </summary>
        public static void Step(float seconds, int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                frame++;
                float delta = seconds * Time.timeScale;
                clock += delta;
                realClock += seconds;
                Time.deltaTime = delta;
                // Start is sent here to disabled scripts too, and no Awake or OnEnable is ever
                // sent. Unity sends Awake, and OnEnable to enabled scripts, first, and holds Start
                // until a script is enabled.
                foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
                {
                    script.started = true;
                    if (Send(script, "Start") is IEnumerator routine)
                    {
                        script.StartCoroutine(routine);
                    }
                }
                Time.deltaTime = Time.fixedDeltaTime;
                for (fixedClock += delta; fixedClock + 1e-6 >= Time.fixedDeltaTime; fixedClock -= Time.fixedDeltaTime)
                {
                    SendAll("FixedUpdate");
                    Physics2D.Step();
                }
                Time.deltaTime = delta;
                SendAll("Update");
                foreach (Coroutine coroutine in coroutines.ToArray())
                {
                    if (coroutines.Contains(coroutine) && coroutine.Ready())
                    {
                        coroutine.MoveNext();
                    }
                }
                while (toDestroy.Count > 0)
                {
                    Object obj = toDestroy[0];
                    toDestroy.RemoveAt(0);
                    Remove(obj);
                }
                if (Application.loading)
                {
                    Application.loading = false;
                    scene.ToList().ForEach(Remove);
                }
                Input.EndFrame();
            }
        }

        /// <summary>Makes a host-built object an asset, out of the scene until Instantiate copies it.</summary>
        public static GameObject Prefab(GameObject obj)
        {
            scene.Remove(obj);
            return obj;
        }

        public static void Reset()
        {
            scene.Clear();
            coroutines.Clear();
            toDestroy.Clear();
            Physics2D.touching.Clear();
            frame = 0;
            clock = realClock = fixedClock = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            AudioListener.pause = false;
            PlayerPrefs.DeleteAll();
            Application.loadedLevelName = Application.openedURL = null;
            Application.loading = false;
            Input.Reset();
        }

        static void Remove(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            if (obj is GameObject gameObject)
            {
                gameObject.components.ToList().ForEach(Remove);
                scene.Remove(gameObject);
            }
            else if (obj is Component component)
            {
                if (component is MonoBehaviour script)
                {
                    if (script.gameObject.activeSelf)
                    {
                        Send(script, "OnDestroy");
                    }
                    coroutines.RemoveAll(c => c.owner == script);
                }
                component.gameObject.components.Remove(component);
            }
            obj.destroyed = true;
        }

        static List<MonoBehaviour> Scripts()
        {
            return scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static void SendAll(string message)
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.started && script.enabled && script.gameObject.activeSelf && !script.destroyed)
                {
                    Send(script, message);
                }
            }
        }

        /// <summary>Sends a message to each script of an active object.</summary>
        internal static void SendTo(GameObject obj, string message, object argument)
        {
            if (obj.activeSelf)
            {
                // Contact messages reach only enabled scripts here, unlike Unity, which also sends
                // them to disabled ones.
                obj.components.OfType<MonoBehaviour>().Where(s => s.enabled).ToList().ForEach(s => Send(s, message, argument));
            }
        }

        static object Send(MonoBehaviour script, string message, params object[] arguments)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return method?.Invoke(script, method.GetParameters().Length == 0 ? null : arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
