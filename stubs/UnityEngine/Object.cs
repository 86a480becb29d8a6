// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;
        public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void Destroy(Object obj, float t)
        {
            if (obj)
                EngineHost.ScheduleDestroy(obj, t);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => EngineHost.Clone(original, position, rotation);
        public static GameObject Instantiate(GameObject original, Transform parent) => EngineHost.Clone(original, null, null, parent);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            transform = Attach(new Transform());
            EngineHost.all.Add(this);
        }

        public string tag { get; set; }
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal T Attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy)
                EngineHost.Wake(GetComponentsInChildren<Behaviour>());
            else if (was && !activeInHierarchy)
                EngineHost.StopInactiveCoroutines();
        }

        internal void SetActiveRaw(bool value) => active = value;

        public T AddComponent<T>() where T : Component
        {
            T c = Attach((T)Activator.CreateInstance(typeof(T)));
            if (c is Behaviour b)
                EngineHost.Wake(new[] { b });
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (!c.destroyed && c is T t)
                    return t;
            return default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> found = new List<T>();
            Collect(transform, includeInactive, found);
            return found.ToArray();
        }

        static void Collect<T>(Transform t, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !t.gameObject.activeInHierarchy)
                return;
            foreach (Component c in t.gameObject.components)
                if (!c.destroyed && c is T x)
                    found.Add(x);
            foreach (Transform child in t.children)
                Collect(child, includeInactive, found);
        }

        /// <summary>
        /// Walks up from this object without checking activity, unlike Unity, which by default
        /// returns only components on active GameObjects.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null)
                    return c;
            }
            return default(T);
        }

        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            foreach (GameObject go in EngineHost.Objects)
            {
                if (!go.activeInHierarchy)
                    continue;
                Transform t = go.transform;
                int i = path.Length - 1;
                while (i >= 0 && t != null && t.name == path[i])
                {
                    t = t.parent;
                    i--;
                }
                if (i < 0)
                    return go;
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awake, started;
        internal int startFrame;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value)
                    return;
                isEnabled = value;
                // Turning a behaviour off sends nothing here, where Unity calls its OnDisable.
                if (value && awake && EngineHost.Live(this))
                    EngineHost.Send(this, "OnEnable");
            }
        }

        internal void SetEnabledRaw(bool value) => isEnabled = value;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            if (!gameObject.activeInHierarchy)
            {
                Debug.Log(name + " is inactive: its coroutine was not started.");
                c.done = true;
                return c;
            }
            EngineHost.coroutines.Add(c);
            c.Step();
            return c;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = EngineHost.FindMethod(GetType(), methodName);
            if (m == null)
            {
                Debug.Log(GetType().Name + " has no method " + methodName + ": no coroutine was started.");
                return null;
            }
            return StartCoroutine((IEnumerator)m.Invoke(this, new object[m.GetParameters().Length]));
        }

        public void Invoke(string methodName, float time) => EngineHost.AddInvoke(this, methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => EngineHost.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke(string methodName) => EngineHost.CancelInvoke(this, methodName);
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        int frame;
        double until;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Ready => Time.frameCount > frame && Time.now >= until - EngineHost.Epsilon;

        // Runs to the next yield: null waits a frame, WaitForSeconds that long in scaled time.
        internal void Step()
        {
            try
            {
                if (routine != null && routine.MoveNext())
                {
                    frame = Time.frameCount;
                    // Any yielded value other than WaitForSeconds, a Coroutine included, waits one
                    // frame here, whereas Unity waits for a yielded Coroutine to finish.
                    until = routine.Current is WaitForSeconds w ? Time.now + w.seconds : double.MinValue;
                    return;
                }
            }
            catch (Exception e)
            {
                EngineHost.LogException(e);
            }
            done = true;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// The required type is dropped here and kept nowhere; Unity adds that component when this
        /// one is added to a GameObject.
        /// </summary>
        public RequireComponent(Type requiredComponent) { }
    }
}
