/*
 * Stand-in for the Unity engine (not Unity's code): the frame loop. One Frame() call is one frame
 * of 1/30 s: pending scene load; Awake then OnEnable for behaviours that became active; Start
 * before a behaviour's first Update; FixedUpdate, trigger physics and WaitForFixedUpdate (not at
 * timeScale 0); Update; coroutines waiting on null or WaitForSeconds (scaled time); animations;
 * then time advances. An exception in a script is logged, as Unity does, and the frame goes on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 30f;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static double time;
        static int frame;
        static readonly List<Routine> routines = new List<Routine>();
        static List<Collider> colliders = new List<Collider>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Set by Application.Quit.</summary>
        public static bool quit;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
            public double until;
            public bool fixedStep;
        }

        /// <summary>Keeps the object out of the scene, as a prefab asset is.</summary>
        public static GameObject Prefab(GameObject go)
        {
            go.asset = true;
            roots.Remove(go);
            return go;
        }

        /// <summary>Every object of the loaded scene, depth first, active or not.</summary>
        public static IEnumerable<GameObject> Scene() => roots.ToArray().SelectMany(r => r.transform.Tree()).Select(t => t.gameObject);

        internal static void Unload()
        {
            foreach (var go in roots.ToArray()) Object.Destroy(go);
            routines.Clear();
            touching.Clear();
        }

        public static void Frame()
        {
            BuildSettings.LoadPending();
            var all = Scene().ToList();
            colliders = all.SelectMany(g => g.components.OfType<Collider>()).ToList();
            foreach (var b in Behaviours(all, false))
            {
                bool on = b.gameObject.activeInHierarchy && b.enabled;
                if (b.gameObject.activeInHierarchy && !b.awoken) { b.awoken = true; Send(b, "Awake"); }
                if (on && !b.wasEnabled) Send(b, "OnEnable");
                b.wasEnabled = on;
            }
            foreach (var b in Behaviours(all, false))
            {
                if (b.started || !b.enabled || !b.gameObject.activeInHierarchy) continue;
                b.started = true;
                Send(b, "Start");
            }
            if (Time.timeScale > 0)
            {
                foreach (var b in Behaviours(all, true)) Send(b, "FixedUpdate");
                Triggers();
                Resume(true);
            }
            foreach (var b in Behaviours(all, true)) Send(b, "Update");
            Resume(false);
            foreach (var a in all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Animation>()))
                a.Advance(Time.deltaTime);
            time += Time.deltaTime;
            frame++;
            Input.Clear();
        }

        static IEnumerable<Behaviour> Behaviours(List<GameObject> all, bool running)
        {
            foreach (var b in all.SelectMany(g => g.components.OfType<Behaviour>()).ToList())
                if (!running || (b.started && b.enabled && b.gameObject.activeInHierarchy)) yield return b;
        }

        /// <summary>Calls the named method, if the object's type has it, as Unity's messages do.</summary>
        internal static void Send(Component target, string name, object arg = null)
        {
            var type = target.GetType();
            if (!methods.TryGetValue((type, name), out var m))
            {
                for (var t = type; m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == (arg == null ? 0 : 1));
                methods[(type, name)] = m;
            }
            if (m == null) return;
            try { m.Invoke(target, arg == null ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        /// <summary>SendMessage: the named method on every script of the object.</summary>
        internal static void SendMessage(GameObject go, string name, object arg = null)
        {
            foreach (var b in go.components.OfType<MonoBehaviour>().ToList()) Send(b, name, arg);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            var r = new Routine { owner = owner, steps = steps };
            if (Step(r)) routines.Add(r);
        }

        static bool Step(Routine r)
        {
            try
            {
                if (!r.steps.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return false;
            }
            r.frame = frame;
            r.fixedStep = r.steps.Current is WaitForFixedUpdate;
            r.until = r.steps.Current is WaitForSeconds w ? time + w.seconds : 0;
            return true;
        }

        static void Resume(bool fixedStep)
        {
            foreach (var r in routines.ToList())
            {
                if (!r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (r.fixedStep == fixedStep && r.frame < frame && time + 1e-6 >= r.until && !Step(r)) routines.Remove(r);
            }
        }

        static bool Live(Collider c) => c.enabled && c.gameObject.activeInHierarchy;

        /// <summary>
        /// Trigger pairs: two live colliders whose boxes overlap, one a trigger, one under a
        /// Rigidbody, not both under the same one. A collider that is switched off or hidden leaves
        /// its pairs without an exit message, as in Unity.
        /// </summary>
        static void Triggers()
        {
            var live = colliders.Where(Live).OrderBy(c => c.id).ToList();
            var bodies = live.Select(c => c.GetComponentInParent<Rigidbody>()).ToList();
            var boxes = live.Select(c => c.Bounds()).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider a = live[i], b = live[j];
                    if (!(a.isTrigger || b.isTrigger) || (bodies[i] == null && bodies[j] == null) || bodies[i] == bodies[j]) continue;
                    if (boxes[i].Overlaps(boxes[j])) now.Add((a, b));
                }
            foreach (var (a, b) in now.Where(p => !touching.Contains(p)).ToList())
            {
                SendMessage(a.gameObject, "OnTriggerEnter", b);
                SendMessage(b.gameObject, "OnTriggerEnter", a);
            }
            foreach (var (a, b) in touching.Where(p => !now.Contains(p) && Live(p.Item1) && Live(p.Item2)).ToList())
            {
                SendMessage(a.gameObject, "OnTriggerExit", b);
                SendMessage(b.gameObject, "OnTriggerExit", a);
            }
            touching = now;
        }

        /// <summary>
        /// The nearest live collider box along the ray, among the scene's colliders at the start of
        /// the frame; a box holding the start is skipped.
        /// </summary>
        internal static bool Cast(Vector3 origin, Vector3 direction, float radius, float maxDistance, out RaycastHit hit)
        {
            hit = default;
            var dir = direction.normalized;
            float best = maxDistance;
            foreach (var c in colliders.Where(Live))
            {
                var box = c.Bounds().Expand(radius);
                if (box.Contains(origin)) continue;
                float t = box.Entry(origin, dir);
                if (t < best)
                {
                    best = t;
                    hit = new RaycastHit { collider = c, point = origin + dir * t };
                }
            }
            return hit.collider != null;
        }
    }
}
