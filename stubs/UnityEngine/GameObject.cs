// Stand-in for the Unity engine's GameObject, Component, Behaviour, MonoBehaviour and Transform: a plain host replacement, no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        private Transform m_transform;
        private bool m_activeSelf = true;
        internal bool m_isAsset;

        public GameObject(string name) : this(name, true) { }

        private GameObject(string name, bool withTransform)
        {
            this.name = name;
            Host.Created(this);
            if (withTransform) Attach(new Transform());
        }

        public Transform transform { get { return m_transform; } }
        public bool activeInHierarchy { get { return m_activeSelf && (m_transform.parent == null || m_transform.parent.gameObject.activeInHierarchy); } }

        // A registered prefab asset and its children get no engine messages.
        internal bool isAsset { get { return m_transform.root.gameObject.m_isAsset; } }

        public void SetActive(bool value)
        {
            // No OnEnable or OnDisable is sent when the active state changes, whereas Unity sends
            // them to the behaviours that become active or inactive; here only Awake can follow,
            // through Host.Wake.
            m_activeSelf = value;
            if (activeInHierarchy) Host.Wake(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            // Like the engine, the components a type requires are added first.
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(require.m_Type0) == null) AddComponent(require.m_Type0);
            var component = (Component)Activator.CreateInstance(type, true);
            Attach(component);
            if (activeInHierarchy) Host.Wake(this);
            return component;
        }

        private void Attach(Component component)
        {
            component.m_gameObject = this;
            var transform = component as Transform;
            if (transform != null && m_transform != null)
            {
                // A RectTransform takes the place of the plain Transform.
                transform.m_parent = m_transform.m_parent;
                transform.m_children.AddRange(m_transform.m_children);
                transform.m_children.ForEach(c => c.m_parent = transform);
                if (transform.m_parent != null) transform.m_parent.m_children[transform.m_parent.m_children.IndexOf(m_transform)] = transform;
                m_components[m_components.IndexOf(m_transform)] = transform;
                m_transform = transform;
                return;
            }
            if (transform != null) m_transform = transform;
            m_components.Add(component);
            var behaviour = component as MonoBehaviour;
            if (behaviour != null) Host.Added(behaviour);
        }

        public T GetComponent<T>() { return m_components.OfType<T>().FirstOrDefault(); }

        public Component GetComponent(Type type) { return m_components.FirstOrDefault(c => type.IsInstanceOfType(c)); }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var result = new List<T>();
            Collect(this, includeInactive, result);
            return result.ToArray();
        }

        private static void Collect<T>(GameObject gameObject, bool includeInactive, List<T> result)
        {
            if (!includeInactive && !gameObject.activeInHierarchy) return;
            result.AddRange(gameObject.m_components.OfType<T>());
            foreach (var child in gameObject.m_transform.m_children) Collect(child.gameObject, includeInactive, result);
        }

        internal IEnumerable<GameObject> Hierarchy()
        {
            yield return this;
            foreach (var child in m_transform.m_children.ToArray())
                foreach (var gameObject in child.gameObject.Hierarchy())
                    yield return gameObject;
        }

        internal override void DestroyNow()
        {
            var hierarchy = Hierarchy().ToList();
            foreach (var gameObject in hierarchy)
            {
                gameObject.m_destroyed = true;
                gameObject.m_components.ForEach(c => c.m_destroyed = true);
            }
            foreach (var gameObject in hierarchy)
                foreach (var behaviour in gameObject.m_components.OfType<MonoBehaviour>())
                    Host.Destroyed(behaviour);
            m_transform.SetParent(null);
        }

        /// <summary>
        /// The copy is made the engine's way: new components (their field initialisers run), then the
        /// serialized fields (public or [SerializeField]) copied, with references into the copied
        /// hierarchy pointed at the copies. The copy is never an asset; it wakes if active.
        /// </summary>
        internal override Object InstantiateCopy()
        {
            var map = new Dictionary<Object, Object>();
            var copy = Shell(this, map);
            copy.name = name + "(Clone)";
            foreach (var pair in map.ToList())
                if (pair.Key is Component) SerializedCopy.CopyFields(pair.Key, pair.Value, map);
            if (copy.activeInHierarchy) Host.Wake(copy);
            return copy;
        }

        private static GameObject Shell(GameObject original, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name, false);
            copy.m_activeSelf = original.m_activeSelf;
            map[original] = copy;
            foreach (var component in original.m_components)
            {
                var componentCopy = (Component)Activator.CreateInstance(component.GetType(), true);
                copy.Attach(componentCopy);
                map[component] = componentCopy;
            }
            foreach (var child in original.m_transform.m_children)
            {
                var childCopy = Shell(child.gameObject, map).m_transform;
                childCopy.m_parent = copy.m_transform;
                copy.m_transform.m_children.Add(childCopy);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject.transform; } }

        internal override string GetName() { return m_gameObject.name; }
        internal override void SetName(string value) { m_gameObject.name = value; }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }

        internal override Object InstantiateCopy()
        {
            var gameObject = (GameObject)m_gameObject.InstantiateCopy();
            return gameObject.m_components[m_gameObject.m_components.IndexOf(this)];
        }

        internal override void DestroyNow()
        {
            // This throws here, while Unity only logs this message as an error and keeps the
            // transform.
            if (this is Transform) throw new InvalidOperationException("Destroying the transform component is not allowed.");
            m_destroyed = true;
            m_gameObject.m_components.Remove(this);
            var behaviour = this as MonoBehaviour;
            if (behaviour != null) Host.Destroyed(behaviour);
        }
    }

    public class Behaviour : Component { }

    public sealed class Coroutine
    {
        internal readonly IEnumerator m_routine;
        internal Coroutine(IEnumerator routine) { m_routine = routine; }
    }

    /// <summary>
    /// The engine messages (Awake, Start, Update, LateUpdate, FixedUpdate, OnDestroy) are methods of
    /// any visibility found by name, sent by Host; coroutines step once per Host.Step.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken;
        internal bool m_started;
        internal readonly List<Coroutine> m_coroutines = new List<Coroutine>();

        /// <summary>
        /// Runs the routine up to its first yield at once, then one step after each frame's Update.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // The routine is stepped even when the game object is inactive, whereas Unity refuses
            // to start a coroutine on an inactive object and logs an error.
            var coroutine = new Coroutine(routine);
            m_coroutines.Add(coroutine);
            Host.StepCoroutine(this, coroutine);
            return coroutine;
        }

        public void StopAllCoroutines() { m_coroutines.Clear(); }
    }

    public class Transform : Component
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();

        public Transform parent { get { return m_parent; } set { SetParent(value); } }
        public Transform root { get { return m_parent == null ? this : m_parent.root; } }

        public void SetParent(Transform parent)
        {
            if (m_parent != null) m_parent.m_children.Remove(this);
            m_parent = parent;
            if (parent != null) parent.m_children.Add(this);
            if (gameObject.activeInHierarchy) Host.Wake(gameObject);
        }
    }

    public class RectTransform : Transform
    {
        [SerializeField] private Rect m_Rect;

        // Settable here: the host gives the size that a layout would compute.
        public Rect rect { get { return m_Rect; } set { m_Rect = value; } }
    }
}
