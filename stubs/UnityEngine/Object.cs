// Stand-in for the Unity engine (not Unity itself): objects, components and transforms.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    /// <summary>
    /// Instantiate casts its argument to GameObject, so passing a component throws
    /// InvalidCastException; Unity also clones a component together with its whole object.
    /// </summary>
    public class Object {
        private string _name;
        internal bool destroyed;

        public virtual string name { get { return _name; } set { _name = value; } }

        public static Object Instantiate(Object original) {
            return Engine.Copy((GameObject)original);
        }

        /// <summary>
        /// Destroy also casts to GameObject, so destroying a component throws here, while Unity
        /// removes only that component from its object.
        /// </summary>
        public static void Destroy(Object obj) {
            if (obj != null) Engine.doomed.Add((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target) {
            GameObject go = target as GameObject;
            (go ?? ((Component)target).gameObject).kept = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object {
            return Engine.Scene().SelectMany(g => g.components.OfType<T>()).ToArray();
        }

        internal Object Clone() {
            return (Object)MemberwiseClone();
        }

        // As in Unity, a destroyed object equals null.
        private static bool Alive(Object o) {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        public static bool operator ==(Object a, Object b) {
            return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        }

        public static bool operator !=(Object a, Object b) {
            return !(a == b);
        }

        public override bool Equals(object other) {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }

    public sealed class GameObject : Object {
        internal List<Component> components = new List<Component>();
        internal bool kept;
        private bool active = true;
        public Transform transform;

        public GameObject(string name) {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only the flag changes: no OnEnable, OnDisable or Awake runs, unlike Unity's SetActive.
        /// </summary>
        public void SetActive(bool value) {
            active = value;
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public T GetComponent<T>() where T : Component {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new() {
            return (T)Add(new T());
        }

        /// <summary>Finds the component type by its class name in the game's scripts.</summary>
        public Component AddComponent(string className) {
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == "UnityEngine"))
                .SelectMany(a => a.GetTypes())
                .First(t => t.Name == className && typeof(Component).IsAssignableFrom(t));
            return Add((Component)Activator.CreateInstance(type));
        }

        private Component Add(Component component) {
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy) Engine.Invoke(component, "Awake");
            return component;
        }

        /// <summary>Only active objects are found.</summary>
        public static GameObject Find(string name) {
            return Engine.Scene().FirstOrDefault(g => g.name == name);
        }

        /// <summary>Reaches disabled behaviours too.</summary>
        public void SendMessage(string methodName) {
            foreach (Component c in components.ToList()) Engine.Invoke(c, methodName);
        }
    }

    public class Component : Object {
        public GameObject gameObject;

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public Collider2D collider2D { get { return gameObject.collider2D; } }
        public AudioSource audio { get { return gameObject.audio; } }

        public T GetComponent<T>() where T : Component {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName) {
            gameObject.SendMessage(methodName);
        }
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
    }

    /// <summary>A child's position is its parent's position plus its local position.</summary>
    public class Transform : Component {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;
        private Transform _parent;
        internal List<Transform> children = new List<Transform>();

        public Transform parent {
            get { return _parent; }
            // Assigning a parent keeps localPosition, so the world position jumps to parent plus
            // local; Unity's parent setter keeps the world position and recomputes the local one.
            set {
                if (_parent != null) _parent.children.Remove(this);
                _parent = value;
                if (value != null) value.children.Add(this);
            }
        }

        /// <summary>
        /// Unity also applies the parents' rotation and scale here; this stub ignores both.
        /// </summary>
        public Vector3 position {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        /// <summary>
        /// Angles are added to eulerAngles one axis at a time; Unity composes the rotation as a
        /// quaternion in local space.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) {
            eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
        }
    }
}
