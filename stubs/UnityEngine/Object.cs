// Stand-in for the engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform. Components get their messages (Awake, OnEnable, Start, Update, ...)
// from the frame loop in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }

    public class Object
    {
        static int nextId = 1;
        internal bool destroyed;
        readonly int id = nextId++;
        string objectName;

        public virtual string name { get => objectName; set => objectName = value; }

        public int GetInstanceID() => id;

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object o) => o is Object other ? this == other : o == null && IsNull(this);
        public override int GetHashCode() => id;
        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original, null, null, null, false);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Engine.Clone(original, parent, null, null, false);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object =>
            (T)Engine.Clone(original, parent, null, null, worldPositionStays);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            (T)Engine.Clone(original, null, position, rotation, true);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object =>
            (T)Engine.Clone(original, parent, position, rotation, true);

        public static void Destroy(Object obj) => Engine.Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);
        /// <summary>
        /// Empty here: Unity moves the object so it survives a scene load, while this call changes
        /// nothing.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(Type t) => Engine.SceneComponents(t, false).FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => Engine.SceneComponents(typeof(T), false).Cast<T>().ToArray();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        /// <summary>A prefab asset: not part of the scene, its components get no messages.</summary>
        internal bool isAsset;
        /// <summary>A blank placeholder: engine UI and art parts it is asked for are made on demand.</summary>
        internal bool blank;

        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            // Every object here gets a RectTransform as its first component, which transform
            // casts; Unity gives a plain GameObject a Transform instead.
            components.Add(new RectTransform { gameObjectRef = this });
            if (!asset) { Engine.sceneObjects.Add(this); Engine.version++; }
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => activeSelfValue;
        public bool activeInHierarchy => activeSelfValue && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public bool CompareTag(string t) => tag == t;

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            activeSelfValue = value;
            Engine.Refresh(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type t)
        {
            if (t == typeof(Transform) || t == typeof(RectTransform)) return transform;
            var c = (Component)Activator.CreateInstance(t, true);
            c.gameObjectRef = this;
            components.Add(c);
            Engine.version++;
            if (!isAsset) Engine.Refresh(this);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type t)
        {
            foreach (var c in components)
                if (t.IsInstanceOfType(c) && !c.destroyed) return c;
            // A missing component is added and returned here when Engine.MakesBlank allows it,
            // where Unity would return null.
            if (Engine.MakesBlank(this, t)) return Engine.Dress(AddComponent(t));
            return null;
        }
        public T[] GetComponents<T>() => components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray();
        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            foreach (var go in Engine.Tree(this))
                if (includeInactive || go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (c is T t && !c.destroyed) return t;
            return default;
        }
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) =>
            Engine.Tree(this).Where(go => includeInactive || go.activeInHierarchy)
                .SelectMany(go => go.components).Where(c => c is T && !c.destroyed).Cast<T>().ToArray();
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
                foreach (var c in t.gameObject.components)
                    if (c is T r && !c.destroyed) return r;
            return default;
        }

        public void SendMessage(string method) => Engine.Send(this, method, null);
        public void SendMessage(string method, object arg) => Engine.Send(this, method, arg);

        /// <summary>
        /// Matches the whole name only; Unity also reads a name containing '/' as a path through
        /// the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Engine.sceneObjects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
    }

    public class Component : Object
    {
        internal GameObject gameObjectRef;
        internal bool placeholdersFilled;
        public GameObject gameObject => gameObjectRef;
        public Transform transform => gameObjectRef.transform;
        public override string name { get => gameObjectRef.name; set => gameObjectRef.name = value; }
        public string tag { get => gameObjectRef.tag; set => gameObjectRef.tag = value; }
        public bool CompareTag(string t) => gameObjectRef.tag == t;
        public T GetComponent<T>() => gameObjectRef.GetComponent<T>();
        public Component GetComponent(Type t) => gameObjectRef.GetComponent(t);
        public T[] GetComponents<T>() => gameObjectRef.GetComponents<T>();
        public T GetComponentInChildren<T>() => gameObjectRef.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => gameObjectRef.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>() => gameObjectRef.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObjectRef.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        bool enabledValue = true;
        public bool enabled
        {
            get => enabledValue;
            set
            {
                if (enabledValue == value) return;
                enabledValue = value;
                if (gameObjectRef != null && !gameObjectRef.isAsset) { Engine.Refresh(gameObjectRef); EnabledChanged(); }
            }
        }
        internal virtual void EnabledChanged() { }
        public bool isActiveAndEnabled => enabled && gameObjectRef.activeInHierarchy;
    }

    public class Coroutine
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal float waitUntil;
        internal Coroutine waitFor;
        internal bool done;
    }

    public class YieldInstruction { }
    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void Invoke(string method, float time) => Engine.AddInvoke(this, method, time, -1f);
        public void InvokeRepeating(string method, float time, float repeatRate) => Engine.AddInvoke(this, method, time, repeatRate);
        public void CancelInvoke() => Engine.CancelInvoke(this, null);
        public void CancelInvoke(string method) => Engine.CancelInvoke(this, method);
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentRef;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent { get => parentRef; set => SetParent(value, true); }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public Vector3 position
        {
            // Only parent positions are summed; Unity also applies parent rotation and scale.
            get => parentRef == null ? localPosition : parentRef.position + localPosition;
            set => localPosition = parentRef == null ? value : value - parentRef.position;
        }
        /// <summary>
        /// Returns the local rotation unchanged; Unity's world rotation would include the parents'
        /// rotations.
        /// </summary>
        public Quaternion rotation { get => localRotation; set => localRotation = value; }
        public Vector3 eulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            parentRef?.children.RemoveAll(t => ReferenceEquals(t, this));
            Attach(p);
            if (worldPositionStays) position = world;
            if (!gameObjectRef.isAsset) Engine.Refresh(gameObjectRef);
        }

        /// <summary>Hangs this transform under p (none when null), keeping its local values.</summary>
        internal void Attach(Transform p)
        {
            parentRef = p;
            p?.children.Add(this);
        }
        public void Translate(Vector3 d) => localPosition += d;
        public void Translate(float x, float y, float z) => localPosition += new Vector3(x, y, z);
        /// <summary>
        /// Returns the direction unchanged, where Unity rotates it by the transform's world
        /// rotation.
        /// </summary>
        public Vector3 TransformDirection(Vector3 d) => d;

        /// <summary>
        /// Each missing path part creates a blank child, where Unity returns null for a path that
        /// does not resolve.
        /// </summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                // A child that no data describes: a blank one of that name.
                t = t.children.FirstOrDefault(c => c.name == part) ?? ((GameObject)Engine.Blank(typeof(GameObject), part, t.gameObject)).transform;
            }
            return t;
        }
        /// <summary>
        /// With no parent this does nothing, while Unity reorders a root object among the scene's
        /// roots.
        /// </summary>
        public void SetSiblingIndex(int i) { if (parentRef == null) return; var l = parentRef.children; l.RemoveAll(t => ReferenceEquals(t, this)); l.Insert(Mathf.Clamp(i, 0, l.Count), this); }
        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);
        public Vector2 anchorMin, anchorMax, pivot = new Vector2(0.5f, 0.5f);
        /// <summary>
        /// Built from sizeDelta and pivot alone; Unity also uses the anchors and the parent's rect.
        /// </summary>
        public Rect rect => new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y);
    }
}
