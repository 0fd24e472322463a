// Stand-in for the Unity engine's player loop, and the host's side of it: the host (example/ or
// a test) sets the scene loader, presses keys and the mouse, and runs frames. Everything else in
// this file is what Unity does inside a frame: Start, input, Update, coroutines, tweens,
// triggers, delayed destroys and the scene load, in that order. What a script throws is logged
// as an error and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
        internal static int frame;
        static Action<string> loader;
        internal static string pendingScene;
        static bool pressPending, releasePending;
        static GameObject pressed;

        /// <summary>The last address that Application.OpenURL was given.</summary>
        public static string OpenedUrl { get; internal set; }
        /// <summary>True once Application.Quit was called: the host's run should end.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Sets the host's loader, which builds the scene of the given name.</summary>
        public static void SetSceneLoader(Action<string> sceneLoader) { loader = sceneLoader; }

        /// <summary>Makes an object (and what is put under it) a prefab: kept out of the scene.</summary>
        public static GameObject Prefab(GameObject go) { go.asset = true; return go; }

        public static void KeyDown(KeyCode key) { if (keys.Add(key)) keysDown.Add(key); }
        public static void KeyUp(KeyCode key) { keys.Remove(key); }
        public static void MouseDown(Vector3 screenPoint) { Input.mousePosition = screenPoint; pressPending = true; }
        public static void MouseMove(Vector3 screenPoint) { Input.mousePosition = screenPoint; }
        public static void MouseUp() { releasePending = true; }

        /// <summary>Runs one frame of dt seconds.</summary>
        public static void Frame(float dt)
        {
            frame++;
            Time.deltaTime = dt;
            Time.now += dt;
            for (bool any = true; any;)
            {
                any = false;
                foreach (var mb in Behaviours())
                    if (!mb.started && mb.enabled) { mb.started = true; any = true; Call(mb, "Start", null); }
            }
            MouseEvents();
            foreach (var mb in Behaviours())
                if (mb.started && mb.enabled && !mb.leaving) Call(mb, "Update", null);
            RunCoroutines();
            DG.Tweening.Tween.UpdateAll();
            iTween.UpdateAll();
            Triggers();
            DestroyDue();
            keysDown.Clear();
            if (pendingScene != null) LoadScene();
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            return objects.Where(o => o.inScene).ToArray();
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in SceneObjects())
                if (go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (c is MonoBehaviour mb && !mb.destroyed && !mb.leaving) list.Add(mb);
            return list;
        }

        // ---- messages ----
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        static MethodInfo Method(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name, args), out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
            return methods[(type, name, args)] = found;
        }

        /// <summary>Calls a message by name, public or not; one that returns IEnumerator runs as a coroutine.</summary>
        internal static bool Call(MonoBehaviour mb, string name, object[] args)
        {
            var m = Method(mb.GetType(), name, args == null ? 0 : args.Length);
            if (m == null && args != null) { m = Method(mb.GetType(), name, 0); args = null; }
            if (m == null) return false;
            if (Script(() => m.Invoke(mb, args), out var result) && result is IEnumerator routine) StartCoroutine(mb, routine);
            return true;
        }

        /// <summary>
        /// Runs a piece of a script as Unity does: what it throws is logged as an error, and the
        /// frame goes on. False when it threw.
        /// </summary>
        static bool Script(Func<object> piece, out object result)
        {
            try { result = piece(); return true; }
            catch (Exception e)
            {
                if (e is TargetInvocationException t) e = t.InnerException;
                Debug.LogError(e.GetType().Name + ": " + e.Message);
                result = null;
                return false;
            }
        }

        /// <summary>Sends a message to every behaviour of the object; true when one received it.</summary>
        internal static bool Send(GameObject go, string name, object arg)
        {
            bool received = false;
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed && !mb.leaving && Call(mb, name, arg == null ? null : new[] { arg }))
                    received = true;
            return received;
        }

        internal static void Awake(Component c)
        {
            if (c is MonoBehaviour mb && !mb.awoken) { mb.awoken = true; Call(mb, "Awake", null); }
        }

        internal static void AwakeTree(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (var c in go.components.ToArray()) Awake(c);
            foreach (var child in go.transform.children.ToArray()) AwakeTree(child.gameObject);
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            while (co.stack.Count > 0)
            {
                var top = co.stack.Peek();
                // A coroutine that threw ends there.
                if (!Script(() => top.MoveNext(), out var moved)) break;
                if (!(bool)moved) { co.stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.afterFrame = frame;
                co.until = y is WaitForSeconds w ? Time.now + w.seconds : 0;
                return;
            }
            co.done = true;
        }

        static void RunCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (!Object.Alive(co.owner) || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
                if (co.afterFrame >= frame || Time.now < co.until - 1e-6) continue;
                Step(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        // ---- input ----
        static void MouseEvents()
        {
            if (pressPending)
            {
                pressPending = false;
                pressed = Under(Input.mousePosition);
                if (pressed != null) Send(pressed, "OnMouseDown", null);
            }
            else if (pressed != null && !releasePending) Send(pressed, "OnMouseDrag", null);
            if (releasePending)
            {
                releasePending = false;
                if (pressed != null) Send(pressed, "OnMouseUp", null);
                pressed = null;
            }
        }

        static GameObject Under(Vector3 screenPoint)
        {
            var cam = Camera.main;
            if (cam == null) return null;
            var p = cam.ScreenToWorldPoint(screenPoint);
            // Ties among colliders under the point are broken by sprite sorting order, which
            // Unity's mouse events do not consult, since they pick by physics raycast.
            return Colliders().Where(c => c.Contains(p))
                .OrderBy(c => c.Front())
                .ThenByDescending(c => c.GetComponent<SpriteRenderer>()?.sortingOrder ?? 0)
                .Select(c => c.gameObject).FirstOrDefault();
        }

        static List<Collider> Colliders()
        {
            var list = new List<Collider>();
            foreach (var go in SceneObjects())
                if (go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (c is Collider col && col.enabled && !col.destroyed) list.Add(col);
            return list;
        }

        // ---- triggers ----
        static void Triggers()
        {
            var cols = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider a = cols[i], b = cols[j];
                    // Any overlapping pair with a trigger gets OnTriggerEnter here, whether or not
                    // either object has a Rigidbody; Unity sends trigger messages only when one of
                    // the pair has one.
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Overlaps(b)) now.Add((a, b));
                }
            foreach (var pair in now)
                if (!touching.Contains(pair))
                {
                    if (Object.Alive(pair.Item1) && Object.Alive(pair.Item2)) Send(pair.Item1.gameObject, "OnTriggerEnter", pair.Item2);
                    if (Object.Alive(pair.Item1) && Object.Alive(pair.Item2)) Send(pair.Item2.gameObject, "OnTriggerEnter", pair.Item1);
                }
            touching.Clear();
            touching.UnionWith(now);
        }

        // ---- destruction ----
        internal static void ScheduleDestroy(Object obj, double at) { destroys.Add(new KeyValuePair<Object, double>(obj, at)); }

        static void DestroyDue()
        {
            var due = destroys.Where(d => d.Value <= Time.now + 1e-6).ToList();
            destroys.RemoveAll(d => d.Value <= Time.now + 1e-6);
            foreach (var d in due) DestroyNow(d.Key);
        }

        static void DestroyNow(Object obj)
        {
            if (!Object.Alive(obj)) return;
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (var c in go.components.ToArray()) { Destroyed(c); c.destroyed = true; }
                go.transform.m_parent?.children.Remove(go.transform);
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                Destroyed(c);
                c.go.components.Remove(c);
            }
            obj.destroyed = true;
        }

        /// <summary>Unity's OnDestroy, for a behaviour that had awoken.</summary>
        static void Destroyed(Component c)
        {
            if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy", null);
        }

        // ---- scenes ----
        static void LoadScene()
        {
            var name = pendingScene;
            pendingScene = null;
            foreach (var go in objects.ToArray())
                if (go.transform.m_parent == null && !go.keep) DestroyNow(go);
            destroys.RemoveAll(d => !Object.Alive(d.Key));
            Application.loadedLevelName = name;
            if (loader == null) throw new InvalidOperationException("no scene loader is set");
            loader(name);
        }

        // ---- Instantiate ----
        internal static T Clone<T>(T original) where T : Object
        {
            var go = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<object, object>();
            var copy = CloneTree(go, map);
            foreach (var pair in map.ToArray())
                if (pair.Key is Component src && !(src is Transform)) CopyFields(src, (Component)pair.Value, map);
            copy.name = go.name + "(Clone)";
            if (copy.activeInHierarchy) AwakeTree(copy);
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var dst = new GameObject(src.name) { tag = src.tag, active = src.active };
            map[src] = dst;
            var t = dst.transform;
            t.localPosition = src.transform.localPosition;
            t.localScale = src.transform.localScale;
            t.eulerAngles = src.transform.eulerAngles;
            map[src.transform] = t;
            foreach (var c in src.components)
                if (!(c is Transform) && !c.destroyed)
                {
                    var n = (Component)Activator.CreateInstance(c.GetType(), true);
                    n.go = dst;
                    dst.components.Add(n);
                    map[c] = n;
                }
            foreach (var child in src.transform.children)
                if (!child.destroyed)
                {
                    var cc = CloneTree(child.gameObject, map).transform;
                    cc.m_parent = t;
                    t.children.Add(cc);
                }
            return dst;
        }

        static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            // Every instance field of the script's classes is copied, private ones included,
            // except readonly, delegate and NonSerialized fields. Unity's Instantiate copies only
            // serialized fields, so a private field without SerializeField comes back at its
            // initial value there but is copied here.
            for (var type = src.GetType(); type != typeof(Object); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsDefined(typeof(NonSerializedAttribute), false) && !typeof(Delegate).IsAssignableFrom(f.FieldType) && !f.IsInitOnly)
                        f.SetValue(dst, Remap(f.GetValue(src), map));
        }

        static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            if (value is Object && map.TryGetValue(value, out var mapped)) return mapped;
            if (value is Array arr)
            {
                var copy = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) copy.SetValue(Remap(arr.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (var item in list) copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }
    }
}
