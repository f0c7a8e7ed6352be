// Stand-in for the Unity host loop: scene loading, the lifecycle messages, frames, Invoke and
// coroutines, deferred Destroy and a 2D box physics step. The player drives it; it is not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Scheduled
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public float due, repeat;
            public bool nextFrame;
        }

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Scheduled> invokes = new List<Scheduled>();
        internal static readonly List<Scheduled> coroutines = new List<Scheduled>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static string pendingScene;
        static bool loading;

        /// <summary>Exceptions thrown by the scripts' messages; Unity logs them and goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        public static string ActiveScene { get; private set; } = "";
        public static int FrameCount { get; private set; }
        public static int SceneLoads { get; private set; }

        public static void RegisterScene(string name, Action setUp) { scenes[name] = setUp; }

        /// <summary>Forgets every object, timer, input and save: a fresh start of the program.</summary>
        public static void Reset()
        {
            foreach (GameObject go in roots.ToList()) DestroyNow(go);
            roots.Clear(); invokes.Clear(); coroutines.Clear(); toDestroy.Clear(); touching.Clear(); Errors.Clear();
            pendingScene = null; ActiveScene = ""; FrameCount = 0;
            Time.time = 0; Time.timeScale = 1; Application.targetFrameRate = -1;
            Input.Release(); Input.EndFrame(); Input.touches = new Touch[0];
            PlayerPrefs.Clear();
        }

        public static void LoadNow(string name)
        {
            if (!scenes.TryGetValue(name, out Action setUp)) throw new ArgumentException("Scene '" + name + "' is not in the build");
            foreach (GameObject go in roots.ToList()) if (!go.keepOnLoad) DestroyNow(go);
            ActiveScene = name;
            SceneLoads++;
            List<GameObject> before = roots.ToList();
            loading = true;
            try { setUp(); } finally { loading = false; }
            foreach (GameObject go in roots.Except(before).ToList()) Activate(go);
        }

        internal static void RequestLoad(string name)
        {
            if (!scenes.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' is not in the build");
            pendingScene = name;
        }

        /// <summary>
        /// Every frame lasts a fixed 1/30 second, or 1/targetFrameRate when that is positive. In
        /// Unity, deltaTime is the measured time of the frame.
        /// </summary>
        public static float FrameStep { get { return 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30); } }

        public static void Frame()
        {
            FrameCount++;
            Time.deltaTime = FrameStep * Time.timeScale;
            foreach (MonoBehaviour mb in Behaviours()) if (!mb.started) { mb.started = true; Send(mb, "Start"); }
            Physics();
            // Only Start and Update are sent each frame. Unlike in Unity, FixedUpdate and
            // LateUpdate never run, and physics steps once per frame with deltaTime instead of at
            // a fixed timestep.
            foreach (MonoBehaviour mb in Behaviours()) if (mb.started && !mb.destroyed) Send(mb, "Update");
            Time.time += Time.deltaTime;
            foreach (Scheduled s in invokes.ToList())
            {
                if (s.owner.destroyed) { invokes.Remove(s); continue; }
                if (s.due > Time.time) continue;
                s.due += s.repeat > 0 ? s.repeat : float.PositiveInfinity;
                if (s.repeat <= 0) invokes.Remove(s);
                Send(s.owner, s.method);
            }
            foreach (Scheduled c in coroutines.ToList())
                if (c.nextFrame || c.due <= Time.time) Step(c);
            foreach (Object o in toDestroy.ToList()) DestroyNow(o);
            toDestroy.Clear();
            Input.EndFrame();
            if (pendingScene != null) { string name = pendingScene; pendingScene = null; LoadNow(name); }
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Ceiling(seconds / FrameStep - 1e-4); n > 0; n--) Frame();
        }

        public static void Quit()
        {
            foreach (MonoBehaviour mb in Behaviours()) Send(mb, "OnApplicationQuit");
            PlayerPrefs.Save();
        }

        /// <summary>Every object in hierarchy order; with activeOnly, only those active in the hierarchy.</summary>
        public static IEnumerable<GameObject> Objects(bool activeOnly)
        {
            foreach (GameObject root in roots.ToList())
                foreach (GameObject go in Tree(root, activeOnly)) yield return go;
        }

        static IEnumerable<GameObject> Tree(GameObject go, bool activeOnly)
        {
            if (go.destroyed || (activeOnly && !go.activeSelf)) yield break;
            yield return go;
            foreach (Transform child in go.transform.children.ToList())
                foreach (GameObject g in Tree(child.gameObject, activeOnly)) yield return g;
        }

        static List<MonoBehaviour> Behaviours()
        {
            return Objects(true).SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(mb => mb.enabled && !mb.destroyed).ToList();
        }

        // Calls a message by name, private methods included, with the matching parameter count.
        public static object Send(MonoBehaviour mb, string method, params object[] args)
        {
            for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m == null) continue;
                try { return m.Invoke(mb, args); }
                catch (TargetInvocationException e)
                {
                    Errors.Add(e.InnerException);
                    Console.Error.WriteLine(mb.GetType().Name + "." + method + ": " + e.InnerException);
                    return null;
                }
            }
            return null;
        }

        internal static void Wake(Component c)
        {
            if (loading || !(c is MonoBehaviour mb) || mb.awoken) return;
            mb.awoken = true;
            Send(mb, "Awake");
            if (mb.enabled && !mb.destroyed) Send(mb, "OnEnable");
        }

        internal static void Activate(GameObject go)
        {
            if (go.activeInHierarchy) ActivationChanged(go, true);
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (loading) return;
            foreach (GameObject g in Tree(go, true).ToList())
                foreach (Component c in g.components.ToList())
                {
                    if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                    if (nowActive && !mb.awoken) Wake(mb);
                    else if (mb.enabled && mb.awoken) Send(mb, nowActive ? "OnEnable" : "OnDisable");
                    if (!nowActive) coroutines.RemoveAll(s => s.owner == mb);
                }
        }

        internal static void Step(Scheduled c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Errors.Add(e); Console.Error.WriteLine(e); more = false; }
            if (!more) { coroutines.Remove(c); return; }
            WaitForSeconds wait = c.routine.Current as WaitForSeconds;
            c.nextFrame = wait == null;
            c.due = Time.time + (wait == null ? 0 : wait.seconds);
        }

        internal static void Destroy(Object obj)
        {
            if (!(obj is null) && !toDestroy.Contains(obj)) toDestroy.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToList()) DestroyNow(c);
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                roots.Remove(go);
            }
            else if (obj is MonoBehaviour mb)
            {
                if (mb.go.activeInHierarchy && mb.enabled && mb.awoken) Send(mb, "OnDisable");
                if (mb.awoken) Send(mb, "OnDestroy");
                invokes.RemoveAll(s => s.owner == mb);
                coroutines.RemoveAll(s => s.owner == mb);
                mb.go.components.Remove(mb);
            }
            else if (obj is Component c && !(c is Transform)) c.go.components.Remove(c);
            obj.destroyed = true;
        }

        // Copies an object, its components' field values and its children; references to objects
        // inside the copied tree point at their copies, as Unity's Instantiate does.
        internal static GameObject Clone(GameObject source, Transform parent)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(source, parent, map, "(Clone)");
            foreach (Object o in map.Values)
            {
                if (!(o is Component c) || c is Transform) continue;
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object r && map.TryGetValue(r, out Object mapped)) f.SetValue(c, mapped);
            }
            return copy;
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map, string suffix)
        {
            GameObject copy = new GameObject(source.name + suffix, parent);
            copy.tag = source.tag;
            copy.transform.position = source.transform.position;
            copy.transform.angle = source.transform.angle;
            if (!source.activeSelf) copy.SetActive(false);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                // MemberwiseClone copies every field, private and non-serialized ones included,
                // and leaves arrays and lists shared with the source. Unity's Instantiate copies
                // only serialized fields and gives the copy arrays of its own.
                Component clone = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
                clone.go = copy;
                if (clone is MonoBehaviour mb) { mb.awoken = false; mb.started = false; }
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in source.transform.children) CloneTree(child.gameObject, copy.transform, map, "");
            return copy;
        }

        // Rigidbodies fall and move; boxes that come to overlap send the enter messages to both sides.
        static void Physics()
        {
            float dt = Time.deltaTime;
            List<GameObject> live = Objects(true).ToList();
            List<Collider2D> boxes = live.SelectMany(g => g.components.OfType<Collider2D>()).Where(b => b.enabled).ToList();
            // Only boxes without a body block movement, so two bodies pass through each other and
            // each just gets OnCollisionEnter2D. Unity resolves contacts between two bodies.
            List<BoxCollider2D> solids = boxes.OfType<BoxCollider2D>().Where(b => !b.isTrigger && b.GetBody() == null).ToList();
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            foreach (Rigidbody2D rb in live.SelectMany(g => g.components.OfType<Rigidbody2D>()))
            {
                rb.velocity = rb.velocity + new Vector2(rb.force.x / rb.mass * dt, (rb.force.y / rb.mass - 9.81f * rb.gravityScale) * dt);
                rb.force = Vector2.zero;
                rb.transform.position = rb.transform.position + (Vector3)(rb.velocity * dt);
                // A solid body does not pass into a solid box without a body: it rests against it,
                // and the contact is sent once, when it begins.
                foreach (BoxCollider2D self in rb.gameObject.components.OfType<BoxCollider2D>().Where(b => b.enabled && !b.isTrigger))
                    foreach (BoxCollider2D wall in solids.Where(self.Overlaps))
                    {
                        self.PushOut(wall, rb);
                        now.Add((self, wall));
                        if (touching.Contains((self, wall))) continue;
                        Contact(self, wall, false);
                        Contact(wall, self, false);
                    }
            }
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    Collider2D a = boxes[i], b = boxes[j];
                    if (a.gameObject == b.gameObject || (a.GetBody() == null && b.GetBody() == null) || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    Contact(a, b, trigger);
                    Contact(b, a, trigger);
                }
            // Contacts are only ever begun: no Stay or Exit message is sent, unlike Unity, which
            // sends OnTriggerExit2D, OnCollisionExit2D and the Stay messages.
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Contact(Collider2D self, Collider2D other, bool trigger)
        {
            if (self.destroyed || other.destroyed) return;
            foreach (MonoBehaviour mb in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (trigger) Send(mb, "OnTriggerEnter2D", other);
                else Send(mb, "OnCollisionEnter2D", new Collision2D(other));
        }
    }
}
