// Stand-in for the Unity engine, the host of the game's scripts (not the engine): objects,
// components and coroutines, with only the members that the scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// There is no == overload here, so a destroyed object still compares unequal to null, unlike
    /// Unity.
    /// </summary>
    public class Object
    {
        /// <summary>
        /// A component's name is its own field here, null unless set, unlike Unity, where it is its
        /// GameObject's name.
        /// </summary>
        public string name;
        internal bool destroyed;

        /// <summary>Copies a GameObject with its components into the scene.</summary>
        public static Object Instantiate(Object original)
        {
            // Anything but a GameObject throws InvalidCastException here, unlike Unity, which also
            // copies a component by copying its GameObject.
            return ((GameObject)original).Copy();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        /// <summary>Takes the object out of the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null && !obj.destroyed && !Engine.toDestroy.Contains(obj))
            {
                Engine.toDestroy.Add(obj);
            }
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value)
            {
                Engine.coroutines.RemoveAll(c => c.owner.gameObject == this);
            }
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Active objects only.</summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined gives an empty array here, unlike Unity, which throws.
            return Engine.scene.Where(o => o.activeSelf && o.tag == tag).ToArray();
        }

        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name + "(Clone)") { tag = tag, activeSelf = activeSelf };
            copy.components.Clear();
            foreach (Component component in components)
            {
                copy.components.Add(component.CopyTo(copy));
            }
            copy.transform = copy.GetComponent<Transform>();
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component CopyTo(GameObject owner)
        {
            // This is a shallow copy: references to objects inside the original still point there,
            // unlike Unity, which remaps them to the copies.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(this, routine);
            Engine.coroutines.Add(coroutine);
            coroutine.MoveNext();
            return coroutine;
        }

        public void StopCoroutine(Coroutine routine) => Engine.coroutines.Remove(routine);

        internal override Component CopyTo(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
            copy.started = false;
            return copy;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForSecondsRealtime
    {
        internal readonly float seconds;

        public WaitForSecondsRealtime(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Runs to its first yield at once; null waits a frame, WaitForSeconds counts scaled time,
    /// WaitForSecondsRealtime unscaled time and another Coroutine waits until that one ends.
    /// </summary>
    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal bool done;
        object waitFor;
        double until;
        int frame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Ready()
        {
            if (done || Engine.frame == frame)
            {
                return false;
            }
            if (waitFor is Coroutine other)
            {
                return other.done;
            }
            if (waitFor is WaitForSecondsRealtime)
            {
                return Engine.realClock + 1e-6 >= until;
            }
            return waitFor is not WaitForSeconds || Engine.clock + 1e-6 >= until;
        }

        internal void MoveNext()
        {
            frame = Engine.frame;
            done = !routine.MoveNext();
            waitFor = done ? null : routine.Current;
            if (waitFor is WaitForSeconds wait)
            {
                until = Engine.clock + wait.seconds;
            }
            if (waitFor is WaitForSecondsRealtime realWait)
            {
                until = Engine.realClock + realWait.seconds;
            }
            if (done)
            {
                Engine.coroutines.Remove(this);
            }
        }
    }
}
