// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, coroutines): only the members that src/ calls. Scene bookkeeping,
// message calls and the frame loop live in Host (UnityEngine.Host.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Reference types for scene objects. A GameObject keeps its components in a list, with its
    /// Transform added first by the constructor. Each component reaches its object through
    /// gameObjectField. Transforms form a parent and child tree, and world position and rotation
    /// are computed on every read from the chain of parents. Object equality treats a destroyed
    /// object as null, and GetComponent and the tag search skip destroyed objects.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => o is Object other ? this == other : o == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();

        public static Object Instantiate(Object original) => Host.Clone(original, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Host.Clone(original, position, rotation);

        /// <summary>Marks the object for removal at the end of the frame.</summary>
        public static void Destroy(Object obj) => Host.Destroy(obj);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true;
        internal bool isAsset;
        internal int layer;
        internal string tag = "Untagged";

        internal GameObject(string name)
        {
            this.name = name;
            Host.objects.Add(this);
            components.Add(new Transform { gameObject = this });
        }

        public Transform transform => (Transform)components[0];

        internal bool inScene => !destroyed && !transform.root.gameObject.isAsset;

        internal bool activeInHierarchy
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parentTransform)
                    if (!t.gameObject.activeSelf) return false;
                return true;
            }
        }

        /// <summary>Unity 4's `active`: reads whether the object is active in the hierarchy, sets this object.</summary>
        public bool active
        {
            get => activeInHierarchy;
            set
            {
                if (activeSelf == value) return;
                activeSelf = value;
                // Setting active to false calls nothing here, whereas Unity sends OnDisable to the
                // object's behaviours when it is deactivated.
                if (value) Host.Activated(this);
            }
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));

        internal T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Host.ComponentAdded(c);
            return c;
        }

        public Renderer renderer => GetComponent<Renderer>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Collider collider => GetComponent<Collider>();
        public GUITexture guiTexture => GetComponent<GUITexture>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Camera camera => GetComponent<Camera>();
        public Animation animation => GetComponent<Animation>();

        public void SendMessage(string methodName) => SendMessage(methodName, SendMessageOptions.RequireReceiver);

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            bool received = false;
            if (activeInHierarchy)
                foreach (var b in components.OfType<MonoBehaviour>().ToList())
                    received |= Host.Call(b, methodName);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Host.Error($"SendMessage {methodName} has no receiver!");
        }

        /// <summary>The first active object of that name in the scene.</summary>
        public static GameObject Find(string name) =>
            Host.objects.FirstOrDefault(o => o.inScene && o.activeInHierarchy && o.name == name);

        /// <summary>
        /// A tag that is not defined gives an empty array here, whereas Unity throws a
        /// UnityException for a tag missing from the tag manager.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Host.objects.Where(o => o.inScene && o.activeInHierarchy && o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        internal GameObject gameObjectField;

        public GameObject gameObject { get => gameObjectField; internal set => gameObjectField = value; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public Renderer renderer => gameObject.renderer;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Collider collider => gameObject.collider;
        public GUITexture guiTexture => gameObject.guiTexture;
        public AudioSource audio => gameObject.audio;
        public Camera camera => gameObject.camera;
        public Light light => GetComponent<Light>();
        public Animation animation => gameObject.animation;
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field here, so changing it calls nothing. In Unity, enabled is a
        /// property whose setter sends OnEnable or OnDisable to the behaviour.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public bool useGUILayout = true;

        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

        /// <summary>Calls the named method on this behaviour after `time` seconds of game time.</summary>
        public void Invoke(string methodName, float time) => Host.Invoke(this, methodName, time);

        public static void print(object message) => Host.Log(message?.ToString());
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal int steppedFrame;
        internal double resumeAt = -1;
        internal Coroutine child;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPos;
        internal Quaternion localRot = Quaternion.identity;

        internal Transform root => parentTransform == null ? this : parentTransform.root;

        /// <summary>The parent; setting it keeps the world position and rotation.</summary>
        internal Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public Vector3 position
        {
            get => parentTransform == null ? localPos : parentTransform.position + parentTransform.rotation * localPos;
            set => localPos = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRot : parentTransform.rotation * localRot;
            set
            {
                Quaternion v = value.Normalized();
                localRot = parentTransform == null ? v : Quaternion.Inverse(parentTransform.rotation) * v;
            }
        }

        public Quaternion localRotation { get => localRot; set => localRot = value.Normalized(); }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up => rotation * Vector3.up;
        public Vector3 right => rotation * new Vector3(1, 0, 0);

        public Vector3 InverseTransformDirection(Vector3 direction) => Quaternion.Inverse(rotation) * direction;

        /// <summary>Rotates by Euler angles about the object's own axes.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) => localRot = (localRot * Quaternion.Euler(xAngle, yAngle, zAngle)).Normalized();

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) => position += rotation * translation;

        public void LookAt(Transform target) => LookAt(target.position);

        public void LookAt(Vector3 worldPosition)
        {
            if ((worldPosition - position).magnitude > 1e-5f) rotation = Quaternion.LookRotation(worldPosition - position);
        }

        /// <summary>A child by name, or a path of child names separated by '/'.</summary>
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public void DetachChildren()
        {
            foreach (Transform c in children.ToList()) c.parent = null;
        }
    }
}
