// Stand-in for the Unity engine: EngineHost, the host's one class (not Unity's API). It builds scenes,
// runs frames in Unity's order, feeds input, clicks, delivers collisions, and keeps the engine's lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static readonly List<Action> Scenes = new List<Action>();
        public static Action<string> Log = Console.WriteLine;
        public static bool QuitRequested;
        public static List<string> Drawn = new List<string>();

        internal const double Epsilon = 1e-5;
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static int pendingLoad = -1;
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int building;

        class Invocation
        {
            public MonoBehaviour owner;
            public MethodInfo method;
            public double due, repeat;
            public bool done;
        }

        public static void Reset()
        {
            foreach (GameObject go in all.ToArray())
                Kill(go);
            all.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            pendingLoad = -1;
            building = 0;
            Time.Reset();
            Input.Reset();
            PlayerPrefs.Load(null);
            Random.Reset();
            QuitRequested = false;
            Scenes.Clear();
            Drawn.Clear();
            GUI.color = Color.white;
            ScreenSize(1080, 1920);
        }

        public static void PrefsFile(string path) => PlayerPrefs.Load(path);
        public static void ScreenSize(int width, int height) => (Screen.width, Screen.height) = (width, height);

        public static void LoadScene(int index)
        {
            foreach (GameObject go in all.ToArray())
                if (!go.prefab && go.transform.parent == null)
                    Kill(go);
            if (index < 0 || index >= Scenes.Count)
                Debug.Log("The host has no scene " + index + ": the old scene was cleared and nothing was built.");
            else
                Build(Scenes[index]);
        }

        public static void Build(Action build)
        {
            building++;
            try { build(); }
            finally { building--; }
            if (building == 0)
                Wake(Behaviours().Where(b => !b.awake).ToList());
        }

        public static GameObject Prefab(GameObject go)
        {
            go.prefab = true;
            foreach (Transform child in go.transform.children)
                Prefab(child.gameObject);
            return go;
        }

        public static void Frame(float seconds)
        {
            Time.Advance(seconds);
            foreach (GameObject go in Objects)
                if (go.activeInHierarchy)
                    foreach (Rigidbody body in go.components.OfType<Rigidbody>().ToArray())
                        body.Step(Time.deltaTime);
            Input.NextFrame();
            foreach (Behaviour b in Behaviours())
            {
                if (b.awake && !b.started && b.enabled && Live(b) && Time.frameCount >= b.startFrame)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            // FixedUpdate once for each fixedDeltaTime of game time, deltaTime being that step meanwhile.
            float frameTime = Time.deltaTime;
            Time.deltaTime = Time.fixedDeltaTime;
            for (; Time.fixedNow + Time.fixedDeltaTime <= Time.now + Epsilon; Time.fixedNow += Time.fixedDeltaTime)
                foreach (Behaviour b in Behaviours())
                    if (b.started && b.enabled && Live(b))
                        Send(b, "FixedUpdate");
            Time.deltaTime = frameTime;
            foreach (Behaviour b in Behaviours())
                if (b.started && b.enabled && Live(b))
                    Send(b, "Update");
            RunCoroutines();
            RunInvokes();
            Drawn.Clear();
            GUI.color = Color.white;
            // OnGUI is sent once a frame here, after Drawn is cleared. Unity calls it at least
            // twice a frame, for layout and for repaint.
            foreach (Behaviour b in Behaviours())
                if (b.started && b.enabled && Live(b))
                    Send(b, "OnGUI");
            Predicate<KeyValuePair<Object, double>> due = d => Time.now >= d.Value - Epsilon;
            List<KeyValuePair<Object, double>> doomed = destroys.FindAll(due);
            destroys.RemoveAll(due);
            foreach (KeyValuePair<Object, double> d in doomed)
                Kill(d.Key);
            if (pendingLoad >= 0)
            {
                int index = pendingLoad;
                pendingLoad = -1;
                LoadScene(index);
            }
        }

        /// <summary>
        /// Frames here are always 1/60 s, so a wait of 0.5 s is 30 frames. Unity's frame time
        /// varies from frame to frame.
        /// </summary>
        public static void Run(float seconds)
        {
            const float step = 1f / 60f;
            for (double t = 0.0; t < seconds - Epsilon; t += step)
                Frame(step);
        }

        public static void PressKey(KeyCode key) => Input.PressKey(key);
        public static void Mouse(Vector3 position, bool held) => Input.SetMouse(position, held);

        public static void Click(GameObject go)
        {
            if (!go || go.prefab || !go.activeInHierarchy)
                return;
            UI.Button button = go.GetComponent<UI.Button>();
            if (button != null)
            {
                if (button.enabled)
                    try { button.onClick.Invoke(); }
                    catch (Exception e) { LogException(e); }
                return;
            }
            // OnMouseUpAsButton goes to the object's enabled, awake behaviours whether or not it
            // has a collider. Unity sends it only after a press and release over a collider.
            foreach (Behaviour b in go.components.OfType<Behaviour>().ToArray())
                if (b.enabled && b.awake && Live(b))
                    Send(b, "OnMouseUpAsButton");
        }

        /// <summary>
        /// Collisions come only from this call, not from physics. Each side gets one
        /// OnCollisionEnter, with the midpoint of the two positions as its point. Unity raises the
        /// event from the physics step with the real contact.
        /// </summary>
        public static void Collide(GameObject a, GameObject b)
        {
            if (!a || !b || a.prefab || b.prefab || !a.activeInHierarchy || !b.activeInHierarchy)
                return;
            Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
            if ((ca != null && !ca.enabled) || (cb != null && !cb.enabled))
                return;
            Vector3 point = (a.transform.position + b.transform.position) * 0.5f;
            Deliver(a, new Collision(b, cb, point));
            Deliver(b, new Collision(a, ca, point));
        }

        static void Deliver(GameObject go, Collision collision)
        {
            foreach (Behaviour b in go.components.OfType<Behaviour>().ToArray())
                if (b.awake && Live(b))
                    Send(b, "OnCollisionEnter", collision);
        }

        public static IEnumerable<GameObject> Objects => all.Where(go => !go.prefab && !go.destroyed).ToList();
        static List<Behaviour> Behaviours() => Objects.SelectMany(go => go.components.OfType<Behaviour>()).ToList();
        internal static bool Live(Behaviour b) => b && b.gameObject.activeInHierarchy && !b.gameObject.prefab;

        // Awake on those not yet awake, then OnEnable on the enabled ones, of active scene objects.
        internal static void Wake(IList<Behaviour> list)
        {
            if (building > 0)
                return;
            foreach (Behaviour b in list)
            {
                if (!b.awake && Live(b))
                {
                    b.awake = true;
                    b.startFrame = Time.frameCount + 1;
                    Send(b, "Awake");
                }
            }
            foreach (Behaviour b in list)
                if (b.awake && b.enabled && Live(b))
                    Send(b, "OnEnable");
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found))
                return found;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            methods[(type, name)] = found;
            return found;
        }

        internal static void Send(Behaviour b, string message, object argument = null)
        {
            MethodInfo m = FindMethod(b.GetType(), message);
            if (m != null)
                Call(b, m, m.GetParameters().Length == 1 ? new[] { argument } : null);
        }

        static void Call(Behaviour b, MethodInfo m, object[] arguments)
        {
            try
            {
                if (m.Invoke(b, arguments) is IEnumerator routine && b is MonoBehaviour mb)
                    mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { LogException(e.InnerException ?? e); }
            catch (Exception e) { LogException(e); }
        }

        internal static void LogException(Exception e)
        {
            // The game's frames only: the stack is cut where the engine's own calls begin.
            IEnumerable<string> stack = (e.StackTrace ?? "").Split('\n').Select(line => line.Trim())
                .TakeWhile(line => !line.StartsWith("at System.Reflection") && !line.StartsWith("at InvokeStub_") && !line.StartsWith("at UnityEngine."))
                .Where(line => line.Length > 0).Take(3);
            Debug.Log(e.GetType().Name + ": " + e.Message + string.Concat(stack.Select(line => "\n  " + line)));
        }

        internal static void StopInactiveCoroutines()
        {
            foreach (Coroutine c in coroutines)
                if (!c.owner || !c.owner.gameObject.activeInHierarchy)
                    c.done = true;
        }

        static void RunCoroutines()
        {
            StopInactiveCoroutines();
            foreach (Coroutine c in coroutines.ToArray())
                if (!c.done && c.owner && c.owner.gameObject.activeInHierarchy && c.Ready)
                    c.Step();
            coroutines.RemoveAll(c => c.done);
        }

        internal static void AddInvoke(MonoBehaviour owner, string methodName, float time, float repeatRate)
        {
            MethodInfo m = FindMethod(owner.GetType(), methodName);
            if (m == null || m.GetParameters().Length > 0)
                Debug.Log(owner.GetType().Name + " has no method " + methodName + " without parameters: nothing was invoked.");
            else
                invokes.Add(new Invocation { owner = owner, method = m, due = Time.now + time, repeat = repeatRate });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string methodName)
        {
            foreach (Invocation i in invokes)
                if (ReferenceEquals(i.owner, owner) && i.method.Name == methodName)
                    i.done = true;
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invokes.ToArray())
            {
                if (i.done || !i.owner || Time.now < i.due - Epsilon)
                    continue;
                if (i.repeat > 0.0)
                    i.due += i.repeat;
                else
                    i.done = true;
                Call(i.owner, i.method, null);
            }
            invokes.RemoveAll(i => i.done || !i.owner);
        }

        internal static void ScheduleDestroy(Object obj, float delay) => destroys.Add(new KeyValuePair<Object, double>(obj, Time.now + delay));

        static void Kill(Object obj)
        {
            if ((object)obj == null || obj.destroyed || obj is Transform)
                return;
            if (obj is GameObject go)
            {
                go.transform.SetParent(null);
                KillTree(go.transform);
                all.RemoveAll(x => x.destroyed);
            }
            else if (obj is Component c)
                c.gameObject.components.RemoveAll(x => ReferenceEquals(x, c));
            obj.destroyed = true;
        }

        static void KillTree(Transform t)
        {
            foreach (Transform child in t.children)
                KillTree(child);
            foreach (Component c in t.gameObject.components)
                c.destroyed = true;
            t.gameObject.destroyed = true;
        }

        // Instantiate: the whole tree with its components; each public field is copied, and references to
        // the original's own objects (single, in arrays, button listeners) point at their clones.
        internal static GameObject Clone(GameObject source, Vector3? position, Quaternion? rotation, Transform parent = null)
        {
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<Component> sourceComponents = new List<Component>();
            CloneTree(source.transform, null, map, sourceComponents);
            foreach (Component c in sourceComponents)
            {
                CopyFields(c, map[c], map);
                if (c is Behaviour b)
                    ((Behaviour)map[c]).SetEnabledRaw(b.enabled);
            }
            GameObject root = (GameObject)map[source];
            root.name = source.name + "(Clone)";
            if (parent != null)
            {
                Vector3 local = source.transform.position - (source.transform.parent != null ? source.transform.parent.position : new Vector3());
                root.transform.SetParent(parent);
                root.transform.position = parent.position + local;
            }
            if (position.HasValue)
            {
                root.transform.position = position.Value;
                root.transform.rotation = rotation.Value;
            }
            Wake(root.GetComponentsInChildren<Behaviour>());
            return root;
        }

        static void CloneTree(Transform t, Transform parent, Dictionary<object, object> map, List<Component> sourceComponents)
        {
            GameObject go = new GameObject(t.name) { tag = t.tag };
            go.SetActiveRaw(t.gameObject.activeSelf);
            go.transform.CopyFrom(t);
            go.transform.SetParent(parent);
            map[t.gameObject] = go;
            map[t] = go.transform;
            foreach (Component c in t.gameObject.components)
            {
                if (c is Transform || c.destroyed)
                    continue;
                map[c] = go.Attach((Component)Activator.CreateInstance(c.GetType()));
                sourceComponents.Add(c);
            }
            foreach (Transform child in t.children)
                CloneTree(child, go.transform, map, sourceComponents);
        }

        /// <summary>
        /// Only public fields are copied here, and a list or other class instance is shared with
        /// the original; arrays are the exception. Unity's Instantiate also copies private fields
        /// marked SerializeField and gives the clone its own copies of serialized lists and
        /// classes.
        /// </summary>
        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly)
                        f.SetValue(to, Remap(f.GetValue(from), map));
        }

        static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null)
                return null;
            if (map.TryGetValue(value, out object clone))
                return clone;
            if (value is Events.UnityEvent e)
                return e.Copy(v => map.TryGetValue(v, out object c) ? c : v);
            if (value is Array array && array.Rank == 1)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                    copy.SetValue(Remap(array.GetValue(i), map), i);
                return copy;
            }
            return value;
        }
    }
}
