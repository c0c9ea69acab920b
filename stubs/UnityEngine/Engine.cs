// Stand-in for the Unity engine's player loop: scenes, frames, messages, contacts and input.
// Engine is the host surface for the example and the tests; the game's scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Wait
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public float due;
        }

        internal static List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static List<GameObject> all = new List<GameObject>();
        internal static List<GameObject> destroyQueue = new List<GameObject>();
        internal static List<Wait> waits = new List<Wait>();
        internal static int frame, pendingScene = -1;
        internal static Dictionary<string, int> held = new Dictionary<string, int>();
        internal static HashSet<string> heldBefore = new HashSet<string>();
        internal static List<Touch> touches = new List<Touch>();
        internal static Vector2? click;
        internal static List<string> gui = new List<string>(), log = new List<string>();
        static GameObject tapped;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static string prefsFile;

        /// <summary>The GUI items drawn in the last frame: kind, rect, texture name or text.</summary>
        public static IReadOnlyList<string> Gui => gui;
        /// <summary>Scene loads, sounds, opened URLs and quit, in order.</summary>
        public static IReadOnlyList<string> Log => log;
        public static List<GameObject> Live => all.Where(o => o.InScene).ToList();
        public static bool QuitRequested { get; internal set; }
        public static string PrefsFile { get => prefsFile; set { prefsFile = value; PlayerPrefs.Load(); } }

        public static void AddScene(string name, Action build) => scenes.Add((name, build));
        public static GameObject Prefab(string name) => new GameObject(name) { prefab = true };
        public static void Hold(string key, int frames = 1) => held[key] = frames;
        public static void Touch(TouchPhase phase, float x, float y) => touches.Add(new Touch { phase = phase, position = new Vector2(x, y) });
        public static void Click(float x, float y) => click = new Vector2(x, y);
        public static void Tap(GameObject target) => tapped = target;

        public static void Reset()
        {
            foreach (var o in all.ToList()) Kill(o);
            all.Clear(); scenes.Clear(); destroyQueue.Clear(); waits.Clear(); touching.Clear();
            held.Clear(); heldBefore.Clear(); touches.Clear(); gui.Clear(); log.Clear();
            frame = 0; pendingScene = -1; click = null; tapped = null; QuitRequested = false;
            PrefsFile = null;
            // A fixed seed makes every run repeat the same random values. Unity seeds its
            // generator differently on each run.
            Random.source = new System.Random(0);
            Application.platform = RuntimePlatform.LinuxPlayer;
        }

        public static void Step()
        {
            if (pendingScene >= 0)
            {
                var scene = scenes[pendingScene];
                pendingScene = -1;
                foreach (var o in Live.Where(o => !o.transform.Root.gameObject.persistent)) Kill(o);
                scene.build();
                log.Add("load " + scene.name);
            }
            Wake(Behaviours());
            foreach (var b in Behaviours().Where(b => !b.hasStarted && b.enabled)) { b.hasStarted = true; Send(b, "Start"); }
            Each("FixedUpdate");
            Contacts();
            if (tapped) foreach (var b in tapped.components.OfType<MonoBehaviour>().ToList()) Send(b, "OnMouseDown");
            Each("Update");
            foreach (var w in waits.Where(w => w.due <= Time.time + Time.step / 2).ToList())
            {
                waits.Remove(w);
                if (!w.owner.gameObject.InScene) continue;
                if (w.routine == null) Send(w.owner, w.method);
                else Resume(w);
            }
            gui.Clear();
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
            Each("OnGUI");
            foreach (var o in destroyQueue.ToList()) Kill(o);
            destroyQueue.Clear();
            frame++;
            touches.Clear(); click = null; tapped = null;
            heldBefore = new HashSet<string>(held.Keys);
            foreach (var key in held.Keys.ToList()) if (--held[key] <= 0) held.Remove(key);
        }

        internal static void Resume(Wait w)
        {
            if (!w.routine.MoveNext()) return;
            w.due = Time.time + (w.routine.Current is WaitForSeconds s ? s.seconds : Time.step);
            waits.Add(w);
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.transform.parent = parent;
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            foreach (var c in original.components.Where(c => !(c is Transform)))
            {
                var part = copy.Add((Component)c.ShallowCopy());
                if (part is MonoBehaviour b) b.hasAwoken = b.hasStarted = false;
            }
            foreach (var child in original.transform.children) Clone(child.gameObject, copy.transform);
            return copy;
        }

        internal static void AwakeAll(GameObject root)
        {
            Wake(root.components.OfType<MonoBehaviour>().ToList());
            foreach (var child in root.transform.children.ToList()) AwakeAll(child.gameObject);
        }

        static void Wake(List<MonoBehaviour> behaviours)
        {
            // Send drops messages to disabled behaviours, so a disabled script is marked awoken
            // without ever getting Awake. Unity calls Awake on a disabled script of an active
            // object.
            foreach (var b in behaviours.Where(b => !b.hasAwoken)) { b.hasAwoken = true; Send(b, "Awake"); }
        }

        static List<MonoBehaviour> Behaviours() => Live.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Each(string method)
        {
            foreach (var b in Behaviours().Where(b => b.hasStarted)) Send(b, method);
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // Messages are found by name, public or not; one that takes an argument may also be declared without it.
        static void Send(MonoBehaviour target, string name, object argument = null)
        {
            var key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // Every message, trigger and collision ones included, skips disabled behaviours here.
            // Unity still sends trigger and collision events to disabled MonoBehaviours.
            if (method == null || !target.enabled) return;
            var args = method.GetParameters().Length == 0 ? null : new[] { argument };
            method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        static void SendAll(GameObject target, string name, object argument)
        {
            foreach (var b in target.components.OfType<MonoBehaviour>().ToList()) Send(b, name, argument);
        }

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 p = a.transform.position, q = b.transform.position;
            return Math.Abs(p.x - q.x) < (a.size.x + b.size.x) / 2 && Math.Abs(p.y - q.y) < (a.size.y + b.size.y) / 2;
        }

        static void Contacts()
        {
            touching.RemoveWhere(p => !p.Item1.gameObject.InScene || !p.Item2.gameObject.InScene);
            var colliders = Live.SelectMany(o => o.components.OfType<Collider>()).ToList();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject) continue;
                    bool trigger = a.isTrigger || b.isTrigger, was = touching.Contains((a, b)), now = Overlap(a, b);
                    if (now && !was)
                    {
                        touching.Add((a, b));
                        if (trigger) { SendAll(a.gameObject, "OnTriggerEnter", b); SendAll(b.gameObject, "OnTriggerEnter", a); }
                        else
                        {
                            SendAll(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
                            SendAll(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
                        }
                    }
                    else if (was && !now)
                    {
                        touching.Remove((a, b));
                        // Leaving a solid contact sends nothing here, and no Stay messages are
                        // sent. Unity sends OnCollisionExit, plus OnTriggerStay and
                        // OnCollisionStay while contacts last.
                        if (trigger) { SendAll(a.gameObject, "OnTriggerExit", b); SendAll(b.gameObject, "OnTriggerExit", a); }
                    }
                }
        }

        /// <summary>
        /// Sends no OnDisable or OnDestroy, which Unity calls on a destroyed object's scripts.
        /// </summary>
        static void Kill(GameObject o)
        {
            if (o.destroyed) return;
            o.destroyed = true;
            foreach (var c in o.components) c.destroyed = true;
            foreach (var child in o.transform.children.ToList()) Kill(child.gameObject);
            all.Remove(o);
        }
    }
}
