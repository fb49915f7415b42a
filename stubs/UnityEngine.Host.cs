// Stand-in for the Unity player itself: the small host that the example and the tests drive. It
// keeps the scene's objects, calls the scripts' messages in Unity's order (Awake, Start,
// FixedUpdate with the physics step, Update, coroutines and Invoke, LateUpdate, then Destroy and
// LoadLevel at the end of the frame), and plays the device: frames, touches, tilt, keys, screen
// size and the scene builders registered by name. Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Game.Tests")]
[assembly: InternalsVisibleTo("Example")]

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Seconds of one frame and of one physics step.</summary>
        public const float FrameTime = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        static bool building;
        static double fixedTime;
        internal static string pendingLevel;
        internal static double time;
        internal static double realTime;
        internal static readonly List<string> urls = new List<string>();
        internal static readonly List<string> movies = new List<string>();

        public static int frameCount { get; private set; }
        public static bool quitRequested { get; private set; }
        /// <summary>Exceptions thrown by scripts and engine errors, as Unity's console would log them.</summary>
        public static readonly List<string> errors = new List<string>();
        public static readonly List<string> log = new List<string>();
        public static IReadOnlyList<string> openedUrls => urls;
        public static IReadOnlyList<string> playedMovies => movies;

        /// <summary>Empties the world: no objects, scenes, prefs, input or logs; default device.</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects.ToList()) DestroyNow(o);
            objects.Clear();
            builders.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingDestroy.Clear();
            pendingAwake.Clear();
            pendingLevel = null;
            building = false;
            time = realTime = fixedTime = 0;
            frameCount = 0;
            quitRequested = false;
            errors.Clear();
            log.Clear();
            urls.Clear();
            movies.Clear();
            Physics.Reset();
            Physics.ignored.Clear();
            PlayerPrefs.store.Clear();
            Input.touchList.Clear();
            Input.keysDown.Clear();
            Input.acceleration = new Vector3(0, 0, -1);
            Input.lastPosition = Vector3.zero;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            // The screen starts at 1136 by 640 pixels and keeps that size until SetScreen changes
            // it, where Unity reports the running device's real size.
            Screen.width = 1136;
            Screen.height = 640;
            iPhoneSettings.generation = iPhoneGeneration.iPhone5;
            Application.loadedLevelName = "";
            AudioListener.pause = false;
            AudioListener.volume = 1;
        }

        // ---- scenes -------------------------------------------------------------------------

        /// <summary>What LoadLevel(name) builds: the code that creates that scene's objects.</summary>
        public static void Register(string scene, Action build) => builders[scene] = build;

        /// <summary>Loads a scene now, as the player does at start-up.</summary>
        public static void Load(string scene) => LoadNow(scene);

        /// <summary>
        /// Runs scene-building code: the objects it makes wake (Awake) together once it returns,
        /// as a loaded scene's objects do, so fields set by the builder are in place first.
        /// </summary>
        static void Build(Action build)
        {
            bool outer = !building;
            building = true;
            try { build(); }
            finally
            {
                if (outer)
                {
                    building = false;
                    var awake = pendingAwake.ToList();
                    pendingAwake.Clear();
                    foreach (MonoBehaviour b in awake)
                        if (!b.awoken && !b.destroyed && b.gameObject.inScene && b.gameObject.activeInHierarchy) AwakeNow(b);
                }
            }
        }

        /// <summary>An object kept out of the scene, for Instantiate to copy (a prefab asset).</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            prefab.isAsset = true;
            return prefab;
        }

        /// <summary>Blank placeholder art.</summary>
        public static Texture2D Texture(string name) => new Texture2D { name = name };

        public static AudioClip Clip(string name, float length) => new AudioClip { name = name, clipLength = length };

        static void LoadNow(string scene)
        {
            foreach (GameObject o in objects.Where(o => o.transform.parent == null).ToList()) DestroyNow(o);
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingDestroy.Clear();
            Physics.Reset();
            Application.loadedLevelName = scene;
            if (builders.TryGetValue(scene, out Action build)) Build(build);
            else Error($"Level '{scene}' couldn't be loaded because it is not registered with the host");
        }

        // ---- device -------------------------------------------------------------------------

        public static void SetScreen(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }

        /// <summary>Puts the object on a physics layer (0 by default).</summary>
        public static void SetLayer(GameObject g, int layer) => g.layer = layer;

        /// <summary>Objects on these two layers pass through each other without any message.</summary>
        public static void IgnoreLayerCollision(int layer1, int layer2) => Physics.ignored.Add((Math.Min(layer1, layer2), Math.Max(layer1, layer2)));

        public static void SetGeneration(iPhoneGeneration generation) => iPhoneSettings.generation = generation;

        /// <summary>Holds the device at this tilt (in g; flat on its back is (0, 0, -1)).</summary>
        public static void Tilt(Vector3 acceleration) => Input.acceleration = acceleration;

        /// <summary>A finger goes down at a screen point; the next frame sees it begin.</summary>
        public static void Press(Vector2 position, int finger = 0)
        {
            Input.touchList.RemoveAll(t => t.fingerId == finger);
            Input.touchList.Add(new Touch { fingerId = finger, position = position, phase = TouchPhase.Began });
        }

        /// <summary>The finger slides to a new point; the next frame sees it move.</summary>
        public static void Move(Vector2 position, int finger = 0) => Change(finger, t =>
        {
            t.deltaPosition = new Vector2(position.x - t.position.x, position.y - t.position.y);
            t.position = position;
            t.phase = TouchPhase.Moved;
            return t;
        });

        /// <summary>The finger lifts; the next frame sees it end.</summary>
        public static void Lift(int finger = 0) => Change(finger, t =>
        {
            t.phase = TouchPhase.Ended;
            return t;
        });

        static void Change(int finger, Func<Touch, Touch> change)
        {
            int i = Input.touchList.FindIndex(t => t.fingerId == finger);
            if (i >= 0) Input.touchList[i] = change(Input.touchList[i]);
        }

        public static Vector2 Centre(GUITexture texture)
        {
            Rect r = texture.screenRect;
            return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
        }

        /// <summary>A finger taps the centre of the named object's GUITexture: down one frame, up the next.</summary>
        public static void Tap(string objectName) => Tap(GameObject.Find(objectName).guiTexture);

        public static void Tap(GUITexture texture)
        {
            Press(Centre(texture));
            Frame();
            Lift();
            Frame();
        }

        /// <summary>The key is down for the next frame.</summary>
        public static void Key(KeyCode key)
        {
            Input.keysDown.Add(key);
        }

        /// <summary>The app goes to the background (true) or comes back (false).</summary>
        public static void AppPause(bool paused)
        {
            foreach (MonoBehaviour b in Behaviours()) Call(b, "OnApplicationPause", paused);
        }

        internal static void Quit()
        {
            quitRequested = true;
            foreach (MonoBehaviour b in Behaviours()) Call(b, "OnApplicationQuit");
        }

        // ---- the frame ----------------------------------------------------------------------

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        public static void Seconds(float seconds) => Frames((int)Math.Round(seconds / FrameTime));

        public static void Frame()
        {
            frameCount++;
            // Every frame here lasts exactly FrameTime times timeScale, where in Unity a frame's
            // length varies with the device's load. Timing in the scripts therefore comes out the
            // same on every run.
            float dt = FrameTime * Time.timeScale;
            time += dt;
            realTime += FrameTime;
            Time.deltaTime = dt;

            for (int round = 0; round < 4; round++)
            {
                var starting = Behaviours().Where(b => !b.started && b.enabled).ToList();
                if (starting.Count == 0) break;
                foreach (MonoBehaviour b in starting)
                    if (!b.destroyed && !b.started)
                    {
                        b.started = true;
                        Call(b, "Start");
                    }
            }

            fixedTime += dt;
            while (fixedTime >= FrameTime - 1e-7)
            {
                fixedTime -= FrameTime;
                Time.deltaTime = FrameTime;
                foreach (MonoBehaviour b in Running()) Call(b, "FixedUpdate");
                Physics.Step(FrameTime);
            }
            Time.deltaTime = dt;

            foreach (MonoBehaviour b in Running()) Call(b, "Update");
            RunInvokes();
            RunCoroutines();
            foreach (MonoBehaviour b in Running()) Call(b, "LateUpdate");

            while (pendingDestroy.Count > 0)
            {
                var batch = pendingDestroy.ToList();
                pendingDestroy.Clear();
                foreach (Object o in batch) DestroyNow(o);
            }
            if (pendingLevel != null)
            {
                string scene = pendingLevel;
                pendingLevel = null;
                LoadNow(scene);
            }

            Input.keysDown.Clear();
            if (Input.touchList.Count > 0) Input.lastPosition = Input.touchList[0].position;
            Input.touchList.RemoveAll(t => t.phase == TouchPhase.Ended);
            for (int i = 0; i < Input.touchList.Count; i++)
            {
                Touch t = Input.touchList[i];
                t.phase = TouchPhase.Stationary;
                t.deltaPosition = new Vector2(0, 0);
                Input.touchList[i] = t;
            }
        }

        static List<MonoBehaviour> Behaviours() => objects.Where(o => o.inScene && o.activeInHierarchy)
            .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.awoken && !b.destroyed).ToList();

        static IEnumerable<MonoBehaviour> Running() =>
            Behaviours().Where(b => b.started && b.enabled).Where(b => !b.destroyed && b.gameObject.activeInHierarchy);

        // ---- objects ------------------------------------------------------------------------

        internal static void ComponentAdded(Component c)
        {
            if (c is MonoBehaviour b && c.gameObject.inScene && c.gameObject.activeInHierarchy)
            {
                if (building) pendingAwake.Add(b);
                else AwakeNow(b);
            }
        }

        internal static void Activated(GameObject g)
        {
            if (!g.inScene || !g.activeInHierarchy) return;
            foreach (MonoBehaviour b in Tree(g).Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
                if (!b.awoken)
                {
                    if (building) pendingAwake.Add(b);
                    else AwakeNow(b);
                }
        }

        static IEnumerable<GameObject> Tree(GameObject g) =>
            new[] { g }.Concat(g.transform.children.SelectMany(c => Tree(c.gameObject)));

        static void AwakeNow(MonoBehaviour b)
        {
            b.awoken = true;
            Call(b, "Awake");
        }

        internal static void Destroy(Object obj)
        {
            if (obj != null) pendingDestroy.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
                    if (b.awoken) Call(b, "OnDestroy");
                foreach (Component c in g.components) c.destroyed = true;
                g.destroyed = true;
                g.transform.parent?.children.Remove(g.transform);
                objects.Remove(g);
            }
            else if (obj is Transform)
                Error("Destroying the transform component is not permitted");
            else if (obj is Component c)
            {
                if (c is MonoBehaviour b && b.awoken) Call(b, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        /// <summary>Copies the object's whole tree with its components' values; the root gets "(Clone)".</summary>
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject root = CloneTree(source, null, map);
            root.name = source.name + "(Clone)";
            root.transform.position = position ?? source.transform.position;
            root.transform.rotation = rotation ?? source.transform.rotation;
            foreach (var pair in map.ToList())
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            Activated(root);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            copy.activeSelf = source.activeSelf;
            map[source] = copy;
            map[source.transform] = copy.transform;
            if (parent != null)
            {
                copy.transform.parentTransform = parent;
                parent.children.Add(copy.transform);
            }
            copy.transform.localPos = source.transform.localPos;
            copy.transform.localRot = source.transform.localRot;
            foreach (Component c in source.components.Skip(1).Where(c => !c.destroyed))
            {
                var clone = (Component)Activator.CreateInstance(c.GetType());
                clone.gameObject = copy;
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in source.transform.children.ToList()) CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }

        /// <summary>
        /// A script keeps its serialized fields (public and not [NonSerialized]); an engine
        /// component keeps all its state. References inside the copied tree point into the copy.
        /// </summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            bool script = from is MonoBehaviour && from.GetType().Namespace != "UnityEngine";
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only a script's public fields without [NonSerialized] are copied. Unity's
                    // Instantiate also copies private fields marked [SerializeField], which here
                    // keep the values that the new instance starts with.
                    if (script && t != typeof(Behaviour) && (!f.IsPublic || (f.Attributes & FieldAttributes.NotSerialized) != 0)) continue;
                    if (t == typeof(MonoBehaviour) || f.IsInitOnly) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out Object mapped)) return mapped;
            if (value is Material m) return m.Copy();
            if (value is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            return value;
        }

        // ---- messages, coroutines, Invoke ---------------------------------------------------

        /// <summary>Calls every script on the object that has the message, as SendMessage and physics do.</summary>
        internal static void SendToAll(GameObject target, string message, object argument)
        {
            if (target.destroyed) return;
            foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
                if (b.awoken && !b.destroyed) Call(b, message, argument);
        }

        /// <summary>
        /// Calls the named method, public or not, with the argument if it takes one; a method that
        /// returns IEnumerator runs as a coroutine. False when the script has no such method.
        /// </summary>
        internal static bool Call(MonoBehaviour b, string message, object argument = null)
        {
            var key = (b.GetType(), message);
            if (!methods.TryGetValue(key, out MethodInfo[] found))
            {
                var list = new List<MethodInfo>();
                for (Type t = b.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == message && m.GetParameters().Length <= 1 && !list.Any(l => l.GetBaseDefinition() == m.GetBaseDefinition())));
                methods[key] = found = list.ToArray();
            }
            if (found.Length == 0) return false;
            MethodInfo method = found.FirstOrDefault(m => m.GetParameters().Length == (argument == null ? 0 : 1)) ?? found[0];
            object[] args = method.GetParameters().Length == 0 ? null : new[] { argument };
            try
            {
                if (method.Invoke(b, args) is IEnumerator routine) StartCoroutine(b, routine);
            }
            catch (TargetInvocationException e)
            {
                Error($"{b.GetType().Name}.{message}: {e.InnerException}");
            }
            return true;
        }

        internal static void Error(string message) => errors.Add(message);
        internal static void Log(string message) => log.Add(message);

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            Step(c);
            if (!c.done) coroutines.Add(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext())
                {
                    c.done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                Error($"{c.owner.GetType().Name} coroutine: {e}");
                c.done = true;
                return;
            }
            c.steppedFrame = frameCount;
            object wait = c.routine.Current;
            c.child = wait as Coroutine;
            c.resumeAt = wait is WaitForSeconds w ? time + w.seconds : -1;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.done || c.steppedFrame == frameCount) continue;
                // Coroutines stop here only when their owner is destroyed or out of the scene.
                // Unity also stops them when the owner's GameObject is deactivated, and this check
                // does not look at that.
                if (c.owner.destroyed || !c.owner.gameObject.inScene)
                {
                    c.done = true;
                    continue;
                }
                if (c.child != null ? !c.child.done : c.resumeAt >= 0 && time < c.resumeAt - 1e-6) continue;
                Step(c);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay) => invokes.Add((owner, method, time + delay));

        static void RunInvokes()
        {
            foreach (var due in invokes.Where(i => time >= i.at - 1e-6).ToList())
            {
                invokes.Remove(due);
                if (!due.owner.destroyed) Call(due.owner, due.method);
            }
        }
    }
}
