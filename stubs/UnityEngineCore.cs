// Stand-in for the Unity engine (UnityEngine): the engine's inner loop. It keeps the scene's objects,
// sends Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnGUI, OnDisable and OnDestroy,
// runs coroutines on the simulated clock, clones with Instantiate, destroys at the end of the frame
// and loads scenes through the builders the host registered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object obj, float due)> destroyQueue = new List<(Object, float)>();
        internal static int frame;
        internal static int building;
        internal static string pendingLevel;
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static void Reset()
        {
            foreach (var go in objects) go.destroyed = true;
            objects.Clear(); coroutines.Clear(); destroyQueue.Clear(); scenes.Clear(); resources.Clear();
            frame = 0; building = 0; pendingLevel = null;
        }

        internal static bool NamedAs(Type t, string name)
        {
            for (; t != null; t = t.BaseType) if (t.Name == name) return true;
            return false;
        }

        internal static bool PathMatches(Transform t, string[] path, bool rooted)
        {
            for (int i = path.Length - 2; i >= 0; i--)
            {
                t = t.parentValue;
                if (t == null || t.go.name != path[i]) return false;
            }
            return !rooted || t.parentValue == null;
        }

        internal static void Collect(Transform t, Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !t.go.ActiveChain) return;
            list.AddRange(t.go.components.Where(c => !c.destroyed && type.IsInstanceOfType(c)));
            foreach (var child in t.children.ToList()) Collect(child, type, includeInactive, list);
        }

        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                     .Where(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethodDefinition)
                     .OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
            return methods[(type, name)] = m;
        }

        /// <summary>Calls a message method; one returning IEnumerator runs as a coroutine. An exception
        /// is logged and the frame goes on, as in the engine.</summary>
        internal static void Call(Component c, string name, object arg, bool hasArg)
        {
            var m = Method(c.GetType(), name);
            if (m == null) return;
            var ps = m.GetParameters();
            try
            {
                object result = m.Invoke(c, ps.Length == 0 ? null : new[] { hasArg || !ps[0].ParameterType.IsValueType ? arg : Activator.CreateInstance(ps[0].ParameterType) });
                if (result is IEnumerator e && c is MonoBehaviour mb) StartCoroutine(mb, e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
        }

        /// <summary>Sends Awake and OnEnable to the components of go and its children that are now live.</summary>
        internal static void Wake(GameObject go)
        {
            if (building > 0 || !go.activeInHierarchy) return;
            foreach (var c in go.components.ToArray())
            {
                if (c.destroyed || !go.activeInHierarchy) continue;
                bool first = !c.awoken;
                c.awoken = true;
                if (first) Call(c, "Awake", null, false);
                if (c is Behaviour b && b.enabledValue && go.activeInHierarchy && !c.destroyed) Call(c, "OnEnable", null, false);
            }
            foreach (var child in go.transform.children.ToList()) Wake(child.go);
        }

        /// <summary>Sends OnDisable and stops the coroutines of go and its children.</summary>
        internal static void Deactivated(GameObject go)
        {
            foreach (var c in go.components.ToArray())
            {
                if (c.awoken && c is Behaviour b && b.enabledValue) Call(c, "OnDisable", null, false);
                StopCoroutines(c);
            }
            foreach (var child in go.transform.children.ToList())
                if (child.go.activeSelfValue) Deactivated(child.go);
        }

        static void StopCoroutines(Component c)
        {
            foreach (var co in coroutines.Where(x => x.owner == c)) co.done = true;
        }

        /// <summary>Awake, enabled, not destroyed and on an active object: it gets the frame's messages.</summary>
        static bool Live(Behaviour b) => !b.destroyed && b.awoken && b.enabledValue && b.go.activeInHierarchy;

        /// <summary>The behaviours live as the phase begins; each is checked again when its turn comes,
        /// as an earlier one may have switched it off.</summary>
        static List<Behaviour> LiveBehaviours() =>
            objects.ToList().SelectMany(g => g.components.ToList()).OfType<Behaviour>().Where(Live).ToList();

        internal static void Broadcast(string message)
        {
            foreach (var b in LiveBehaviours())
                if (b.started && Live(b)) Call(b, message, null, false);
        }

        internal static void Frame()
        {
            frame++;
            Time.deltaTime = Host.Step * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var b in LiveBehaviours())
                if (!b.started && Live(b)) { b.started = true; Call(b, "Start", null, false); }
            // FixedUpdate is sent exactly once a frame here, whatever Host.Step is; Unity runs it
            // on its own fixed timestep, so a frame may get zero, one or several FixedUpdate
            // calls.
            Broadcast("FixedUpdate");
            Host.DeliverTaps();
            Broadcast("Update");
            RunCoroutines();
            Broadcast("LateUpdate");
            // OnGUI is called once a frame here; Unity calls it several times a frame, once for
            // each GUI event such as layout and repaint.
            Broadcast("OnGUI");
            Input.EndFrame();
            GUI.EndFrame();
            EndOfFrame();
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void RunCoroutines()
        {
            foreach (var co in coroutines.ToList())
                if (!co.done && co.Ready) Step(co);
            coroutines.RemoveAll(c => c.done);
        }

        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                if (!co.owner || !co.owner.go.activeInHierarchy) { co.done = true; break; }
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); co.done = true; break; }
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) co.done = true;
                    continue;
                }
                co.Wait(top.Current);
                if (top.Current is IEnumerator nested) { co.stack.Push(nested); continue; }
                break;
            }
        }

        internal static void QueueDestroy(Object obj, float due) => destroyQueue.Add((obj, due));

        static void EndOfFrame()
        {
            foreach (var item in destroyQueue.Where(d => d.due <= Time.time + 1e-5f).ToList())
            {
                destroyQueue.Remove(item);
                DestroyNow(item.obj);
            }
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                Load(level);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) Deactivated(go);
                foreach (var child in go.transform.children.ToList()) DestroyNow(child.go);
                foreach (var c in go.components.ToArray()) if (c.awoken) Call(c, "OnDestroy", null, false);
                go.transform.parentValue?.children.Remove(go.transform);
                foreach (var c in go.components) c.destroyed = true;
                go.destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Component c && !(c is Transform))
            {
                if (c.awoken && c is Behaviour b && b.enabledValue && c.go.activeInHierarchy) Call(c, "OnDisable", null, false);
                StopCoroutines(c);
                if (c.awoken) Call(c, "OnDestroy", null, false);
                c.destroyed = true;
                c.go.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        internal static void Load(string level)
        {
            foreach (var go in objects.Where(g => g.transform.parentValue == null && !g.persistent && !g.template).ToList())
                DestroyNow(go);
            Application.loadedLevelName = level;
            if (scenes.TryGetValue(level, out var build)) Build(build);
            Debug.Log("Loaded level " + level);
        }

        /// <summary>Runs the builder with Awake held back, then wakes what it made, as a scene loads.</summary>
        internal static void Build(Action build)
        {
            var before = new HashSet<GameObject>(objects);
            building++;
            try { build(); }
            finally { building--; }
            if (building == 0)
                foreach (var go in objects.Where(g => !before.Contains(g) && g.transform.parentValue == null).ToList()) Wake(go);
        }

        // ---------------------------------------------------------------- Instantiate

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CloneTree(source, null, map);
            foreach (var pair in map.ToList())
                if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
            copy.name = source.name + "(Clone)";
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            Wake(copy);
            return original is GameObject ? copy : (Object)map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            go.activeSelfValue = source.activeSelfValue;
            map[source] = go;
            map[source.transform] = go.transform;
            if (parent != null) { go.transform.parentValue = parent; parent.children.Add(go.transform); }
            go.transform.CopyLocal(source.transform);
            foreach (var c in source.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                var n = (Component)Activator.CreateInstance(c.GetType());
                n.go = go;
                go.components.Add(n);
                map[c] = n;
            }
            foreach (var child in source.transform.children) CloneTree(child.go, go.transform, map);
            return go;
        }

        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            if (from is Behaviour fb) ((Behaviour)to).enabledValue = fb.enabledValue;
            for (Type t = from.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if ((f.Attributes & FieldAttributes.NotSerialized) == 0 && !f.IsInitOnly) f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        /// <summary>A reference into the cloned tree points into the copy; arrays and lists are copied.</summary>
        static object CopyValue(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            if (map.TryGetValue(v, out var mapped)) return mapped;
            if (v is Array a && !(v is string))
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map), i);
                return copy;
            }
            if (v is IList list && v.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (var item in list) copy.Add(CopyValue(item, map));
                return copy;
            }
            // Any other reference, including an instance of a plain Serializable class, is shared
            // by the original and the copy; Unity serializes such an object by value, so its clone
            // gets a copy of its own.
            return v;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        int readyFrame;
        float readyTime;
        object waitFor;

        internal void Wait(object instruction)
        {
            readyFrame = Engine.frame + 1;
            readyTime = instruction is WaitForSeconds w ? Time.time + w.seconds : 0;
            waitFor = instruction;
        }

        internal bool Ready => Engine.frame >= readyFrame && Time.time + 1e-5f >= readyTime
                               && !(waitFor is Coroutine c && !c.done) && !(waitFor is WWW w && !w.isDone);
    }
}
