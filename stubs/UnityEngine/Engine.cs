// Stand-in for the engine's runtime: the scene's objects, component messages, the frame loop
// (Start, FixedUpdate, Update, coroutines, Invoke, LateUpdate, destruction), Instantiate's deep
// copy, and the blank placeholders that stand for missing scene data and art.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The part of the engine the host program drives: scene, frames, placeholders.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> sceneObjects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, float at, float repeat)> invokes = new List<(MonoBehaviour, string, float, float)>();
        static readonly List<(Object obj, float at)> pendingDestroy = new List<(Object, float)>();
        static readonly HashSet<Component> awoken = new HashSet<Component>();
        static readonly HashSet<Component> enabledNow = new HashSet<Component>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Raised by Application.Quit.</summary>
        public static event Action QuitRequested;
        internal static void RequestQuit() => QuitRequested?.Invoke();

        static bool loading;
        static float fixedTime;

        /// <summary>Exceptions that the game's messages threw (logged, as the engine does).</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>As the engine does: a script's exception is logged and the other scripts go on.</summary>
        static void Report(string where, Exception e)
        {
            Errors.Add(e);
            Debug.LogError(where + ": " + e);
        }

        /// <summary>
        /// Loads a scene: build creates its objects; then the placeholders fill what they leave
        /// out, arrange may place them, and Awake and OnEnable run, as when the engine loads a scene.
        /// </summary>
        public static void LoadScene(Action build, Action arrange = null)
        {
            loading = true;
            try
            {
                build();
                foreach (var g in sceneObjects.ToList())
                    foreach (var c in g.components.ToList()) FillPlaceholders(c);
                arrange?.Invoke();
            }
            finally { loading = false; }
            var objects = sceneObjects.ToList();
            foreach (var g in objects.Where(o => o.transform.parent == null)) Refresh(g);
        }

        /// <summary>Forgets the whole scene and the static engine state, for a fresh start.</summary>
        public static void Reset()
        {
            // The old scene is unloaded: its objects are destroyed (OnDisable, OnDestroy).
            foreach (var g in sceneObjects.Where(o => o.transform.parent == null).ToList()) DestroyNow(g);
            sceneObjects.Clear(); coroutines.Clear(); invokes.Clear(); pendingDestroy.Clear(); timed.Clear(); version++;
            awoken.Clear(); enabledNow.Clear(); started.Clear(); Errors.Clear();
            Time.Reset(); Input.Clear(); fixedTime = 0; Physics2D.Reset(); Camera.mainCamera = null;
            QuitRequested = null;
        }

        internal static IEnumerable<GameObject> Tree(GameObject root)
        {
            yield return root;
            foreach (var c in root.transform.children.ToList())
                foreach (var g in Tree(c.gameObject)) yield return g;
        }

        internal static GameObject Find(Transform root, string path)
        {
            var t = root;
            foreach (var part in path.Split('/')) t = t.children.First(c => c.name == part);
            return t.gameObject;
        }

        internal static IEnumerable<Component> SceneComponents(Type t, bool includeInactive) =>
            sceneObjects.ToList().Where(g => !g.destroyed && (includeInactive || g.activeInHierarchy))
                .SelectMany(g => g.components).Where(c => t.IsInstanceOfType(c) && !c.destroyed);

        /// <summary>The scene's instance of a component type, active or not.</summary>
        public static Component FindInScene(Type t) => SceneComponents(t, true).FirstOrDefault();

        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo Message(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out var found)) return found;
            MethodInfo m = null;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
                m = t.GetMethods(All | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
            return messages[(type, name)] = m;
        }

        internal static object Call(Component c, string name, params object[] args)
        {
            var m = Message(c.GetType(), name);
            if (m == null) return null;
            var ps = m.GetParameters();
            object result;
            try { result = m.Invoke(c, ps.Length == 0 ? null : args.Take(ps.Length).ToArray()); }
            catch (TargetInvocationException e)
            {
                Report(c.GetType().Name + "." + name, e.InnerException);
                return null;
            }
            // Any message that returns an IEnumerator is started as a coroutine, whereas Unity
            // accepts that only for some messages, such as Start, and reports an error for Awake
            // or Update.
            if (result is IEnumerator routine && c is MonoBehaviour mb) mb.StartCoroutine(routine);
            return result;
        }

        internal static void Send(GameObject g, string name, object arg)
        {
            foreach (var c in g.components.ToList())
                if (c is MonoBehaviour) Call(c, name, arg);
        }

        static bool Live(Component c) => !c.destroyed && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled);

        /// <summary>Runs Awake, OnEnable and OnDisable for an object's tree as its state now asks.</summary>
        internal static void Refresh(GameObject root)
        {
            version++;
            if (root.isAsset || loading) return;
            foreach (var g in Tree(root).ToList())
                foreach (var c in g.components.ToList())
                {
                    if (!(c is MonoBehaviour) || c.destroyed) continue;
                    if (g.activeInHierarchy && awoken.Add(c)) Call(c, "Awake");
                    bool live = Live(c);
                    if (live && enabledNow.Add(c)) Call(c, "OnEnable");
                    else if (!live && enabledNow.Remove(c))
                    {
                        if (!g.activeInHierarchy) StopCoroutines((MonoBehaviour)c);
                        Call(c, "OnDisable");
                    }
                }
        }

        // ---------------------------------------------------------------- frame loop

        /// <summary>One frame of dt seconds of game time (before timeScale).</summary>
        public static void Frame(float dt)
        {
            EndOfFrame();
            Time.Advance(dt);
            foreach (var c in AllLive())
                if (!started.Contains(c) && Live(c)) { started.Add(c); Call(c, "Start"); }
            // Fixed steps of fixedDeltaTime, as many as the frame's time holds.
            for (fixedTime += Time.deltaTime; fixedTime >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime)
            {
                Time.inFixedStep = true;
                // Physics is stepped before the scripts' FixedUpdate here, whereas Unity calls
                // FixedUpdate first and simulates after it.
                Physics2D.Step();
                foreach (var c in AllLive()) if (started.Contains(c) && Live(c)) Call(c, "FixedUpdate");
                Time.inFixedStep = false;
                // What a fixed step destroys is gone before the next one.
                EndOfFrame();
            }
            Physics2D.MouseEvents();
            foreach (var c in AllLive()) if (started.Contains(c) && Live(c)) Call(c, "Update");
            RunCoroutines();
            RunInvokes();
            RunTimed();
            foreach (var c in AllLive()) if (started.Contains(c) && Live(c)) Call(c, "LateUpdate");
            // OnWillRenderObject reaches every live script each frame, renderer or not, whereas
            // Unity sends it only to objects whose renderer a camera is about to draw.
            foreach (var c in AllLive()) if (Live(c)) { Call(c, "OnWillRenderObject"); Call(c, "OnRenderObject"); }
            EndOfFrame();
            Input.EndFrame();
        }

        /// <summary>The objects destroyed in the last frame (or by an action between frames) go.</summary>
        public static void EndOfFrame()
        {
            foreach (var (obj, at) in pendingDestroy.ToList())
                if (at <= Time.time) { pendingDestroy.RemoveAll(d => ReferenceEquals(d.obj, obj) && d.at == at); DestroyNow(obj); }
        }

        /// <summary>Bumped whenever the scene's objects, components or their activity change.</summary>
        internal static int version;
        static int liveVersion = -1;
        static List<Component> live;

        static List<Component> AllLive()
        {
            if (liveVersion != version)
            {
                // The game's scripts and the row layout: the engine's other UI parts get no messages.
                live = sceneObjects.Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components)
                    .Where(c => c is MonoBehaviour && !c.destroyed && (c.GetType().Assembly != typeof(Engine).Assembly || c is UI.HorizontalLayoutGroup)).ToList();
                liveVersion = version;
            }
            return live;
        }

        static int collidersVersion = -1;
        static List<Collider2D> colliders;

        /// <summary>The scene's active, enabled 2D colliders.</summary>
        internal static List<Collider2D> Colliders()
        {
            if (collidersVersion != version)
            {
                colliders = SceneComponents(typeof(Collider2D), false).Cast<Collider2D>().ToList();
                collidersVersion = version;
            }
            return colliders.Where(c => c.enabled && !c.destroyed).ToList();
        }

        // ---------------------------------------------------------------- coroutines and Invoke

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var co in coroutines)
                if ((object)co.owner == owner) co.done = true;
        }

        static void Step(Coroutine co)
        {
            while (!co.done && co.stack.Count > 0)
            {
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; break; }
                if (co.waitFor != null && !co.waitFor.done) return;
                co.waitFor = null;
                if (co.waitUntil > Time.time) return;
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Report(co.owner.GetType().Name + " coroutine", e);
                    co.done = true;
                    return;
                }
                if (!more) { co.stack.Pop(); continue; }
                switch (top.Current)
                {
                    case WaitForSeconds w: co.waitUntil = Time.time + w.seconds; return;
                    case IEnumerator nested: co.stack.Push(nested); continue;
                    case Coroutine other: co.waitFor = other; return;
                    // Any other yielded value, null included, resumes at the next frame's
                    // coroutine pass after Update, so a wait for the end of the frame or for a
                    // fixed step is not kept as Unity keeps it.
                    default: return;
                }
            }
            co.done = true;
        }

        static void RunCoroutines()
        {
            foreach (var co in coroutines.ToList())
                if (!co.done && co.stack.Count > 0 && (co.waitFor != null ? co.waitFor.done : true) && co.waitUntil <= Time.time) Step(co);
            coroutines.RemoveAll(c => c.done);
        }

        static readonly List<(float at, Action action)> timed = new List<(float, Action)>();

        /// <summary>Runs an action of the engine's own (an animation event) after a delay of game time.</summary>
        internal static void After(float delay, Action action) => timed.Add((Time.time + delay, action));

        static void RunTimed()
        {
            foreach (var t in timed.Where(t => t.at <= Time.time).ToList())
            {
                timed.Remove(t);
                try { t.action(); }
                catch (TargetInvocationException e) { Report("animation event", e.InnerException); }
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat) => invokes.Add((owner, method, Time.time + time, repeat));
        internal static void CancelInvoke(MonoBehaviour owner, string method) => invokes.RemoveAll(i => (object)i.owner == owner && (method == null || i.method == method));

        static void RunInvokes()
        {
            foreach (var inv in invokes.ToList())
            {
                if (inv.at > Time.time || !invokes.Contains(inv)) continue;
                invokes.RemoveAll(i => ReferenceEquals(i.owner, inv.owner) && i.method == inv.method && i.at == inv.at);
                if (inv.owner.destroyed) continue;
                if (inv.repeat > 0) invokes.Add((inv.owner, inv.method, inv.at + inv.repeat, inv.repeat));
                if (inv.owner.gameObject.activeInHierarchy) Call(inv.owner, inv.method);
            }
        }

        // ---------------------------------------------------------------- destruction

        internal static void Destroy(Object obj, float t)
        {
            if (ReferenceEquals(obj, null)) return;
            pendingDestroy.Add((obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            version++;
            if (obj is GameObject g)
            {
                foreach (var child in Tree(g).Reverse().ToList())
                {
                    foreach (var c in child.components.ToList()) DestroyComponent(c);
                    child.destroyed = true;
                    sceneObjects.RemoveAll(o => ReferenceEquals(o, child));
                }
                g.transform.parentRef?.children.RemoveAll(t => ReferenceEquals(t, g.transform));
            }
            else if (obj is Component c) DestroyComponent(c);
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour mb)
            {
                if (enabledNow.Remove(c)) Call(c, "OnDisable");
                if (awoken.Contains(c)) Call(c, "OnDestroy");
                StopCoroutines(mb);
                CancelInvoke(mb, null);
            }
            awoken.Remove(c); started.Remove(c);
            c.destroyed = true;
            if (!(c is Transform)) c.gameObject.components.RemoveAll(o => ReferenceEquals(o, c));
            Physics2D.Forget(c);
        }

        // ---------------------------------------------------------------- Instantiate

        internal static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation, bool worldPositionStays)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original is Component oc ? oc.gameObject : original as GameObject;
            if (source == null) return (Object)CopyObject(original, new Dictionary<object, object>());
            var map = new Dictionary<object, object>();
            var copy = CopyTree(source, map);
            copy.name = source.name + "(Clone)";
            foreach (var g in Tree(copy))
                foreach (var c in g.components)
                    Remap(c, map);
            if (position.HasValue) copy.transform.localPosition = position.Value;
            if (rotation.HasValue) copy.transform.localRotation = rotation.Value;
            if (parent != null)
            {
                copy.transform.Attach(parent);
                if (worldPositionStays && !position.HasValue) copy.transform.position = source.transform.position;
                else if (position.HasValue) copy.transform.position = position.Value;
            }
            else if (!position.HasValue) copy.transform.localPosition = source.transform.position;
            foreach (var g in Tree(copy).ToList()) { g.isAsset = false; sceneObjects.Add(g); }
            version++;
            Refresh(copy);
            return original is Component ? (Object)map[original] : copy;
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
        {
            var g = new GameObject(src.name, true) { layer = src.layer, tag = src.tag, blank = src.blank, activeSelfValue = src.activeSelfValue };
            map[src] = g;
            var t = (RectTransform)g.transform;
            var st = (RectTransform)src.transform;
            t.localPosition = st.localPosition; t.localScale = st.localScale; t.localRotation = st.localRotation; t.sizeDelta = st.sizeDelta;
            map[st] = t;
            foreach (var c in src.components.Skip(1))
            {
                if (c.destroyed) continue;
                var cc = (Component)CopyObject(c, map);
                cc.gameObjectRef = g;
                g.components.Add(cc);
            }
            foreach (var child in src.transform.children)
            {
                var cg = CopyTree(child.gameObject, map);
                cg.transform.Attach(t);
            }
            return g;
        }

        static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", All);

        static object CopyObject(object o, Dictionary<object, object> map)
        {
            // The copy shares each field's value with the original, apart from engine events and,
            // in copied trees, the arrays and lists of objects that Remap rebuilds; Unity's
            // Instantiate copies serialized lists, arrays and plain classes, so here a list of
            // numbers is one list for both.
            var copy = memberwiseClone.Invoke(o, null);
            map[o] = copy;
            if (copy is Object uo) uo.destroyed = false;
            // Engine value holders (events, lists of options) are copied, so listeners added to a
            // clone don't reach the original.
            if (copy is Object)
                foreach (var f in Fields(copy.GetType()))
                {
                    var v = f.GetValue(copy);
                    if (v is Events.UnityEventBase ev) f.SetValue(copy, ev.Copy());
                }
            return copy;
        }

        static IEnumerable<FieldInfo> Fields(Type t)
        {
            for (; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(All | BindingFlags.DeclaredOnly))
                    if (!f.IsLiteral && !f.IsInitOnly || f.DeclaringType.Assembly != typeof(Engine).Assembly) yield return f;
        }

        /// <summary>Points a copied component's references into the copied tree at the copies.</summary>
        static void Remap(Component c, Dictionary<object, object> map)
        {
            foreach (var f in Fields(c.GetType()))
            {
                if (f.DeclaringType.Assembly == typeof(Engine).Assembly && (f.Name == "gameObjectRef" || f.Name == "parentRef" || f.Name == "children")) continue;
                var v = f.GetValue(c);
                if (v == null) continue;
                if (v is Events.UnityEventBase ev) ev.Remap(map);
                else if (v is Object && map.TryGetValue(v, out var m)) f.SetValue(c, m);
                else if (v is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
                {
                    var na = (Array)arr.Clone();
                    for (int i = 0; i < na.Length; i++) if (na.GetValue(i) is object e && map.TryGetValue(e, out var me)) na.SetValue(me, i);
                    f.SetValue(c, na);
                }
                else if (v is IList list && v.GetType().IsGenericType && typeof(Object).IsAssignableFrom(v.GetType().GetGenericArguments()[0]))
                {
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var e in list) nl.Add(e != null && map.TryGetValue(e, out var me) ? me : e);
                    f.SetValue(c, nl);
                }
            }
        }

        // ---------------------------------------------------------------- placeholders

        static bool IsEngineType(Type t) => t.Assembly == typeof(Engine).Assembly || t.Namespace != null && t.Namespace.StartsWith("UnityEngine");

        /// <summary>Engine UI and art parts that a blank object hands out on demand.</summary>
        internal static bool MakesBlank(GameObject g, Type t) =>
            g.blank && typeof(Component).IsAssignableFrom(t) && IsEngineType(t) && !t.IsAbstract
            && !typeof(Collider2D).IsAssignableFrom(t) && !typeof(Rigidbody2D).IsAssignableFrom(t);

        static bool Serialized(FieldInfo f) =>
            (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) && !f.IsStatic && !f.IsInitOnly
            && f.GetCustomAttribute<NonSerializedAttribute>() == null && f.GetCustomAttribute<HideInInspector>() == null;

        /// <summary>
        /// What the scene or prefab data leaves out of a game component's serialized fields:
        /// engine references get blank objects named after the field (children of the component's
        /// object), game components the scene's instance, strings "", lists and arrays empty.
        /// </summary>
        public static void FillPlaceholders(Component c, ICollection<string> given = null)
        {
            // Once per component: a prefab's copies keep what their prefab data left.
            if (IsEngineType(c.GetType()) || c.placeholdersFilled) return;
            c.placeholdersFilled = true;
            for (var t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(All | BindingFlags.DeclaredOnly))
                {
                    if (!Serialized(f) || given != null && given.Contains(f.Name)) continue;
                    var ft = f.FieldType;
                    if (f.GetValue(c) is IList items && !(f.GetValue(c) is string))
                    {
                        var et = ft.IsArray ? ft.GetElementType() : ft.IsGenericType ? ft.GetGenericArguments()[0] : null;
                        if (et != null && typeof(Object).IsAssignableFrom(et) && IsEngineType(et))
                            for (int i = 0; i < items.Count; i++)
                                if (items[i] == null) items[i] = Blank(et, f.Name + i, c.gameObject);
                        continue;
                    }
                    if (f.GetValue(c) != null) continue;
                    if (ft == typeof(string)) f.SetValue(c, "");
                    else if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
                    else if (typeof(Object).IsAssignableFrom(ft))
                    {
                        // Unity leaves a missing reference null, whereas here a field of a game
                        // component type gets the scene's instance of it, or null if there is
                        // none, and an engine reference gets a blank object.
                        if (!IsEngineType(ft)) { if (!c.gameObject.isAsset) f.SetValue(c, FindInScene(ft)); continue; }
                        var blank = Blank(ft, f.Name, c.gameObject);
                        if (blank != null) f.SetValue(c, blank);
                    }
                }
        }

        /// <summary>A blank renderer shows a blank sprite named after its object.</summary>
        internal static Component Dress(Component c)
        {
            if (c is SpriteRenderer r && r.sprite == null) r.sprite = (Sprite)Blank(typeof(Sprite), c.name, null);
            return c;
        }

        /// <summary>A blank object of an engine type, named after what it stands for.</summary>
        public static Object Blank(Type t, string name, GameObject parent)
        {
            if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
            {
                var g = new GameObject(name, parent != null && parent.isAsset) { blank = true };
                g.transform.Attach(parent?.transform);
                if (t == typeof(GameObject)) return g;
                if (t == typeof(Transform) || t == typeof(RectTransform) || t == typeof(Component)) return g.transform;
                if (t.IsAbstract) return null;
                return Dress(g.AddComponent(t));
            }
            if (t.IsAbstract) return null;
            var o = (Object)Activator.CreateInstance(t, true);
            o.name = name;
            return o;
        }
    }
}
