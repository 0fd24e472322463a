// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform. Plain, but it runs the scripts the way Unity does; the frame
// loop, messages, coroutines and destruction live in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal bool destroyed;
        internal string m_name = "";

        public virtual string name { get { return m_name; } set { m_name = value; } }

        internal static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (ReferenceEquals(b, null)) return !Alive(a);
            if (ReferenceEquals(a, null)) return !Alive(b);
            return false;
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return Alive(o); }
        public override bool Equals(object o) { return o is Object other ? this == other : base.Equals(o); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (!Alive(obj)) return;
            // A behaviour destroyed now gets no further Start, Update or message in this frame.
            if (t <= 0f && obj is MonoBehaviour mb) mb.leaving = true;
            Engine.ScheduleDestroy(obj, Time.now + t);
        }

        public static T Instantiate<T>(T original) where T : Object { return Engine.Clone(original); }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var go in Engine.SceneObjects())
                if (go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (c is T t && Alive(c)) return t;
            return null;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target is Component c ? c.gameObject : target as GameObject;
            go.transform.root.gameObject.keep = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, asset, keep;
        string m_tag = "Untagged";

        public GameObject(string name)
        {
            m_name = name;
            components.Add(new Transform { go = this });
            Engine.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public string tag { get { return m_tag; } set { m_tag = value; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { var p = transform.parent; return active && (p == null || p.gameObject.activeInHierarchy); }
        }
        internal bool inScene { get { return !destroyed && !transform.root.gameObject.asset; } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (activeInHierarchy) Engine.AwakeTree(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (inScene && activeInHierarchy) Engine.Awake(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (var c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        /// <summary>
        /// A name containing '/' is compared as one whole name here, unlike Unity, which reads it
        /// as a path down the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (var go in Engine.SceneObjects())
                if (go.m_name == name && go.activeInHierarchy) return go;
            return null;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }
        public void SendMessage(string methodName, object value)
        {
            if (!Engine.Send(this, methodName, value)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public void SendMessage(string methodName) { go.SendMessage(methodName); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field in this stub, so setting it calls no OnEnable or OnDisable, unlike Unity's
        /// property.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started, leaving;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal double until;
        internal int afterFrame;
        internal bool done;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public class Transform : Component
    {
        internal Transform m_parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        /// <summary>
        /// A plain field that is never normalized, unlike Unity, where eulerAngles comes from the
        /// rotation and reads back in 0 to 360; Rotate's % keeps negatives, so -30 stays -30 here
        /// where Unity gives 330.
        /// </summary>
        public Vector3 eulerAngles;

        public Transform parent
        {
            get { return m_parent; }
            set
            {
                var world = position;
                if (m_parent != null) m_parent.children.Remove(this);
                m_parent = value;
                if (value != null) value.children.Add(this);
                position = world;
                if (value != null && go.activeInHierarchy && go.inScene) Engine.AwakeTree(go);
            }
        }

        public Transform root { get { return m_parent == null ? this : m_parent.root; } }

        public Vector3 lossyScale
        {
            get { return m_parent == null ? localScale : Vector3.Scale(m_parent.lossyScale, localScale); }
        }

        public Vector3 position
        {
            // Only the parent's position and scale apply here, never its rotation, unlike Unity;
            // e.g. a parent at (1,0,0) with scale 2 and a child at local (1,1,0) gives (3,2,0)
            // however the parent is turned.
            get { return m_parent == null ? localPosition : m_parent.position + Vector3.Scale(m_parent.lossyScale, localPosition); }
            set
            {
                if (m_parent == null) { localPosition = value; return; }
                Vector3 d = value - m_parent.position, s = m_parent.lossyScale;
                localPosition = new Vector3(Div(d.x, s.x), Div(d.y, s.y), Div(d.z, s.z));
            }
        }

        static float Div(float d, float s) { return s == 0f ? d : d / s; }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = new Vector3((eulerAngles.x + xAngle) % 360f, (eulerAngles.y + yAngle) % 360f, (eulerAngles.z + zAngle) % 360f);
        }
    }
}
