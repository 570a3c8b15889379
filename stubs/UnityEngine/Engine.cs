// Stand-in for the Unity engine: the frame loop that the host drives, messages called by name, coroutines,
// Instantiate and Destroy, and trigger contacts between overlapping box colliders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>The host's side of the engine: it builds a scene with new GameObject and AddComponent, then
    /// calls Step for each frame. Reset empties the scene and the engine's state between runs.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> unawake = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Object obj, double due)> doomed = new List<(Object, double)>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static double now;
        internal static int frame;

        class Routine
        {
            public MonoBehaviour owner;
            public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public double resumeAt;
            public int resumeFrame;
        }

        /// <summary>Advances one frame by a real time step (30 frames a second by default).</summary>
        public static void Step(float realSeconds = 1f / 30)
        {
            Time.deltaTime = realSeconds * Time.timeScale;
            now += Time.deltaTime;
            frame++;
            foreach (var b in unawake.ToList()) if (b.gameObject.activeInHierarchy) Awake(b);
            foreach (var b in Behaviours().Where(b => !b.started && b.enabled).ToList())
            {
                if (b.destroyed || !b.gameObject.activeInHierarchy) continue;
                b.started = true;
                Send(b, "Start");
            }
            Contacts();
            foreach (var b in Behaviours().Where(b => b.started && b.enabled).ToList())
                if (!b.destroyed && b.gameObject.activeInHierarchy) Send(b, "Update");
            foreach (var a in Live<Animation>().ToList()) a.Advance(Time.deltaTime);
            foreach (var r in routines.ToList())
                if (routines.Contains(r) && frame >= r.resumeFrame && now >= r.resumeAt - 1e-6) Resume(r);
            foreach (var d in doomed.ToList())
                if (d.due <= now + 1e-6) { doomed.Remove(d); DestroyNow(d.obj); }
            Input.EndFrame();
        }

        /// <summary>Steps frames for that many seconds of real time.</summary>
        public static void Run(float seconds, float realStep = 1f / 30)
        {
            for (int i = (int)Math.Round(seconds / realStep); i > 0; i--) Step(realStep);
        }

        /// <summary>Empties the scene and puts time, input, screen, prefs and the logs back to their start.</summary>
        public static void Reset()
        {
            foreach (var o in objects) o.destroyed = true;
            objects.Clear(); unawake.Clear(); routines.Clear(); doomed.Clear(); touching.Clear();
            now = 0; frame = 0;
            Time.timeScale = 1; Time.deltaTime = 0;
            Input.Reset();
            Screen.width = 1080; Screen.height = 1920;
            PlayerPrefs.DeleteAll();
            Random.InitState(0);
            RenderSettings.fog = false;
            Application.loadedLevelName = "";
            AndroidJavaObject.calls.Clear();
        }

        internal static IEnumerable<T> Live<T>() where T : Component =>
            objects.Where(o => !o.destroyed && o.activeInHierarchy).SelectMany(o => o.components.OfType<T>());
        static IEnumerable<MonoBehaviour> Behaviours() => Live<MonoBehaviour>();

        static void Awake(MonoBehaviour b)
        {
            unawake.Remove(b);
            b.awoken = true;
            Send(b, "Awake");
        }

        internal static void AwakeUnder(GameObject root)
        {
            foreach (var b in unawake.ToList()) if (b.gameObject.activeInHierarchy && IsUnder(b.transform, root.transform)) Awake(b);
        }

        static bool IsUnder(Transform t, Transform root)
        {
            for (; t != null; t = t.parent) if (t == root) return true;
            return false;
        }

        /// <summary>Calls a message by name, whatever its access; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            var key = (b.GetType(), message + args.Length);
            if (!methods.TryGetValue(key, out var m))
            {
                for (var t = b.GetType(); m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
                methods[key] = m;
            }
            if (m == null) return;
            object result;
            try { result = m.Invoke(b, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            if (result is IEnumerator routine) StartCoroutine(b, routine);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Routine { owner = owner };
            r.stack.Push(routine);
            routines.Add(r);
            Resume(r);
            return new Coroutine();
        }

        static void Resume(Routine r)
        {
            while (true)
            {
                var top = r.stack.Peek();
                if (!top.MoveNext())
                {
                    r.stack.Pop();
                    if (r.stack.Count == 0) { routines.Remove(r); return; }
                    continue;
                }
                if (!routines.Contains(r)) return;
                switch (top.Current)
                {
                    case IEnumerator inner: r.stack.Push(inner); continue;
                    case WaitForSeconds w: r.resumeAt = now + w.seconds; r.resumeFrame = frame + 1; return;
                    // Anything else, a Coroutine from StartCoroutine included, waits only one
                    // frame; Unity would wait for that coroutine to finish.
                    default: r.resumeAt = now; r.resumeFrame = frame + 1; return;
                }
            }
        }

        internal static void StopCoroutinesUnder(GameObject root) =>
            routines.RemoveAll(r => r.owner.destroyed || IsUnder(r.owner.transform, root.transform));

        static void Contacts()
        {
            var colliders = Live<Collider>().Where(c => c.enabled).ToList();
            var current = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].Overlaps(colliders[j])) current.Add((colliders[i], colliders[j]));
            var before = touching;
            touching = current;
            foreach (var (a, b) in current.Where(p => !before.Contains(p)).ToList())
            {
                if (a.destroyed || b.destroyed) continue;
                if (a.isTrigger || b.isTrigger) { Tell(a, "OnTriggerEnter", b); Tell(b, "OnTriggerEnter", a); }
                else { Tell(a, "OnCollisionEnter", new Collision(b)); Tell(b, "OnCollisionEnter", new Collision(a)); }
            }
            // Only pairs with a trigger hear of parting; this stub sends no OnCollisionExit and no
            // OnTriggerStay, both of which Unity sends.
            foreach (var (a, b) in before.Where(p => !current.Contains(p)).ToList())
            {
                if (a.destroyed || b.destroyed || !(a.isTrigger || b.isTrigger)) continue;
                Tell(a, "OnTriggerExit", b); Tell(b, "OnTriggerExit", a);
            }
        }

        static void Tell(Collider c, string message, object other)
        {
            foreach (var b in c.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (!b.destroyed && b.gameObject.activeInHierarchy) Send(b, message, other);
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj is null || obj.destroyed) return;
            doomed.Add((obj, t > 0 ? now + t : double.NegativeInfinity));
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is Component c && !(c is Transform))
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour b) Finish(b);
                return;
            }
            var go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go is null) { obj.destroyed = true; return; }
            go.transform.parent?.children.Remove(go.transform);
            Kill(go);
        }

        static void Kill(GameObject go)
        {
            foreach (var child in go.transform.children.ToList()) Kill(child.gameObject);
            go.destroyed = true;
            objects.Remove(go);
            foreach (var c in go.components)
            {
                c.destroyed = true;
                if (c is MonoBehaviour b) Finish(b);
            }
        }

        static void Finish(MonoBehaviour b)
        {
            routines.RemoveAll(r => r.owner == b);
            unawake.Remove(b);
            if (b.awoken) Send(b, "OnDestroy");
        }

        /// <summary>Copies the original's whole hierarchy, pointing references inside it at the copies.</summary>
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            var root = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var copy = CopyTree(root, null, map);
            copy.name = root.name + "(Clone)";
            copy.transform.position = position ?? root.transform.position;
            copy.transform.rotation = rotation ?? root.transform.rotation;
            foreach (var pair in map.Where(p => p.Key is Component))
                CopyFields((Component)pair.Key, (Component)pair.Value, map);
            foreach (var b in map.Values.OfType<MonoBehaviour>().ToList())
                if (b.gameObject.activeInHierarchy) Awake(b);
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { activeSelfFlag = source.activeSelfFlag };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            if (parent != null) { parent.children.Add(copy.transform); copy.transform.parentTransform = parent; }
            foreach (var c in source.components.Where(c => !(c is Transform)))
            {
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.owner = copy;
                copy.components.Add(cc);
                map[c] = cc;
                if (cc is MonoBehaviour b) unawake.Add(b);
            }
            foreach (var child in source.transform.children) CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        // Scripts keep their public fields; the engine's own components keep all but their [NonSerialized] state.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Transform) return;
            for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Engine).Assembly;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only public fields of scripts are copied, so a private [SerializeField]
                    // field, which Unity's Instantiate copies, stays at its default in the clone.
                    // A public List or other object is shared with the original rather than copied
                    // as Unity would.
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly || !(engine || f.IsPublic)) continue;
                    f.SetValue(to, Map(f.GetValue(from), map));
                }
            }
            if (from is Animation a) ((Animation)to).CopyClips(a);
        }

        static object Map(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out var copy)) return copy;
            if (value is Array array)
            {
                var result = (Array)array.Clone();
                for (int i = 0; i < array.Length; i++) result.SetValue(Map(array.GetValue(i), map), i);
                return result;
            }
            return value;
        }
    }
}
