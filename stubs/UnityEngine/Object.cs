// A stand-in for the Unity engine: objects, components and behaviours, written from what the game calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string _name = "";
        public virtual string name { get { return _name; } set { _name = value; } }
        internal virtual bool Dead { get { return false; } }

        static bool IsNull(Object o) { return o is null || o.Dead; }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object other ? this == other : o is null && Dead; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object o) { if (!(o is null)) Engine.destroyQueue.Add(o); }
        public static void DontDestroyOnLoad(Object o)
        {
            if (o is GameObject g) g.kept = true;
            else if (o is Component c) c.gameObject.kept = true;
        }
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            foreach (var c in original.components)
            {
                if (c is Transform) continue;
                // MemberwiseClone makes a shallow copy, and only the root's components are copied,
                // so the clone's fields still point at the original's objects. Unity's Instantiate
                // also copies child objects and points references inside the copy at the copies.
                var clone = (Component)c.MemberwiseClone();
                clone.Attach(copy);
            }
            copy.SetActive(original.activeSelf);
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed, kept;
        bool active = true;
        internal bool shownActive = true;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        internal override bool Dead { get { return destroyed; } }

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = new Transform();
            transform.Attach(this);
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Engine.Changed(this);
            if (!value) Engine.StopCoroutines(this);
        }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t) return t;
            return default(T);
        }
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.Attach(this);
            return c;
        }
        public void SendMessage(string methodName)
        {
            foreach (var c in components.ToArray()) Engine.Call(c, methodName);
        }
        public static GameObject Find(string name)
        {
            foreach (var g in Engine.objects) if (!g.destroyed && g.active && g.name == name) return g;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; private set; }
        internal bool started;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        internal override bool Dead { get { return gameObject.destroyed; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        internal void Attach(GameObject owner)
        {
            gameObject = owner;
            started = false;
            owner.components.Add(this);
            if (!(this is Transform)) Engine.components.Add(this);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// position, localPosition and parent are plain fields in this stub, so setting one changes
        /// neither of the others; in Unity, position and localPosition are kept in step through the
        /// parent.
        /// </summary>
        public Vector3 position;
        public Vector3 localPosition;
        public Transform parent;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object wait;
        internal int frame;
        internal float due;
        internal bool stopped;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { owner = this, routine = routine };
            if (Engine.Step(co)) Engine.coroutines.Add(co);
            return co;
        }
    }
}
