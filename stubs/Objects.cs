// Stand-in for Unity: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string _name = "";
        public virtual string name { get { return _name; } set { _name = value; } }

        public static Object Instantiate(Object original)
        {
            // Only a GameObject is accepted here, and any other Object fails this cast. Unity also
            // accepts a Component, cloning its GameObject and returning the copied component.
            GameObject go = (GameObject)original;
            return Instantiate(original, go.transform.position, go.transform.rotation);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = Engine.Clone((GameObject)original);
            clone.name = ((GameObject)original).name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.Enter(clone);
            return clone;
        }

        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.destroyQueue.Add(obj);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene, destroyed, awake;
        /// <summary>
        /// A plain field takes any string, while Unity throws when given a tag not defined in the
        /// project.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            inScene = true;
            awake = !Engine.building;
            Engine.objects.Add(this);
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components) if (c is T t) return t;
            return null;
        }

        public T[] GetComponents<T>() where T : class { return components.OfType<T>().ToArray(); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>Honours [RequireComponent]; a live object's new behaviour gets Awake and OnEnable at once.</summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(c => r.m_Type0.IsInstanceOfType(c))) AddComponent(r.m_Type0);
            Component comp = (Component)Activator.CreateInstance(type);
            comp.gameObject = this;
            components.Add(comp);
            if (awake && comp is MonoBehaviour mb) Engine.Wake(mb);
            return comp;
        }

        internal bool live { get { return inScene && !destroyed; } }

        public static GameObject Find(string name)
        {
            // Matches whole names only; Unity's Find also reads a name containing '/' as a path
            // through the hierarchy.
            return Engine.objects.FirstOrDefault(o => o.live && o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o.live && o.tag == tag);
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

        public T[] GetComponents<T>() where T : class { return gameObject.GetComponents<T>(); }

        public T[] GetComponentsInChildren<T>() where T : class
        {
            return transform.Hierarchy().SelectMany(t => t.gameObject.GetComponents<T>()).ToArray();
        }

        /// <summary>Self first, then the descendants.</summary>
        public T GetComponentInChildren<T>() where T : class
        {
            T own = gameObject.GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in transform.children)
            {
                T found = child.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return null;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>Awake, OnEnable, Start, FixedUpdate, Update and OnCollisionEnter are called by the
    /// frame loop (Engine) by reflection; Invoke and coroutines are timed there too.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { owner = this, name = methodName, due = Time.time + time });
        }

        public bool IsInvoking(string methodName)
        {
            return Engine.invokes.Any(p => p.owner == this && p.name == methodName);
        }

        public void CancelInvoke(string methodName)
        {
            Engine.invokes.RemoveAll(p => p.owner == this && p.name == methodName);
        }

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartRoutine(this, routine, null); }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName);
            object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
            return Engine.StartRoutine(this, (IEnumerator)m.Invoke(this, args), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in Engine.routines.Where(c => c.owner == this && c.name == methodName)) c.stopped = true;
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get { return _parent; } set { SetParent(value, true); } }

        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.position + _parent.rotation * localPosition; }
            set { localPosition = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position); }
        }

        public Quaternion rotation
        {
            get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
            set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 p = position;
            Quaternion r = rotation;
            if (_parent != null) _parent.children.Remove(this);
            _parent = parent;
            if (parent != null) parent.children.Add(this);
            if (worldPositionStays) { position = p; rotation = r; }
        }

        public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }

        public void Translate(Vector3 translation) { position = position + rotation * translation; }

        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

        internal IEnumerable<Transform> Hierarchy()
        {
            yield return this;
            foreach (Transform c in children.ToList())
                foreach (Transform t in c.Hierarchy()) yield return t;
        }
    }
}
