/*
 * Stand-in for the Unity engine (not Unity's code): the components the scripts use. Colliders are
 * axis-aligned boxes at their object's position; clips and audio are state only, with no lengths
 * but the one an AnimationClip is given; the nav mesh is the ground plane y = 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    internal struct Box
    {
        public Vector3 min, max;

        public Box(Vector3 center, Vector3 size)
        {
            min = center - size * 0.5f;
            max = center + size * 0.5f;
        }

        public Box Expand(float r) => new Box { min = min - new Vector3(r, r, r), max = max + new Vector3(r, r, r) };

        public bool Overlaps(Box o) =>
            min.x < o.max.x && o.min.x < max.x && min.y < o.max.y && o.min.y < max.y && min.z < o.max.z && o.min.z < max.z;

        public bool Contains(Vector3 p) =>
            p.x > min.x && p.x < max.x && p.y > min.y && p.y < max.y && p.z > min.z && p.z < max.z;

        /// <summary>Distance along the ray to where it enters the box, or infinity.</summary>
        public float Entry(Vector3 o, Vector3 d)
        {
            float near = 0, far = float.PositiveInfinity;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1e-9f)
                {
                    if (os[i] < lo[i] || os[i] > hi[i]) return float.PositiveInfinity;
                    continue;
                }
                float a = (lo[i] - os[i]) / ds[i], b = (hi[i] - os[i]) / ds[i];
                near = Math.Max(near, Math.Min(a, b));
                far = Math.Min(far, Math.Max(a, b));
            }
            return near <= far ? near : float.PositiveInfinity;
        }
    }

    public abstract class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 center;

        internal abstract Box Bounds();
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal override Box Bounds() => new Box(transform.position + center, size);
    }

    public class CapsuleCollider : Collider
    {
        public float radius = 0.5f;
        public float height = 2f;

        internal override Box Bounds() => new Box(transform.position + center, new Vector3(2 * radius, height, 2 * radius));
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Material : Object { }

    public class Sprite : Object { }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    public class Animator : Behaviour { }

    public class AudioClip : Object { }

    /// <summary>A source that plays keeps playing until it is stopped or paused.</summary>
    public class AudioSource : Behaviour
    {
        public bool playOnAwake;
        bool paused;
        public AudioClip oneShot { get; private set; }
        public bool isPlaying { get; private set; }

        void OnEnable()
        {
            if (playOnAwake) Play();
        }

        public void Play()
        {
            isPlaying = true;
            paused = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            oneShot = clip;
            Play();
        }

        public void Stop()
        {
            isPlaying = paused = false;
            oneShot = null;
        }

        public void Pause()
        {
            paused = isPlaying;
            isPlaying = false;
        }

        public void UnPause()
        {
            if (paused) Play();
        }
    }

    public class AnimationEvent
    {
        public float time;
        public string functionName;
    }

    public class AnimationClip : Object
    {
        public float length;
        public AnimationEvent[] events = new AnimationEvent[0];
    }

    /// <summary>
    /// Named clips are state only; the default clip has a length and events, plays when the object
    /// is enabled if playAutomatically is set, calls each event's function on the object's scripts
    /// at its time, and stops at its end.
    /// </summary>
    public class Animation : Behaviour
    {
        public AnimationClip clip;
        public bool playAutomatically = true;
        Dictionary<string, float> playing = new Dictionary<string, float>();

        public IEnumerable<string> Playing => playing.Keys;

        void OnEnable()
        {
            if (!playAutomatically || clip == null) return;
            playing.Clear();
            Play(clip.name);
        }

        /// <summary>Stops the other clips; a clip already playing goes on from where it is.</summary>
        public void Play(string name)
        {
            if (playing.ContainsKey(name)) return;
            playing.Clear();
            playing[name] = 0;
        }

        public void Stop(string name) => playing.Remove(name);

        internal override Component Clone()
        {
            var a = (Animation)base.Clone();
            a.playing = new Dictionary<string, float>();
            return a;
        }

        internal void Advance(float dt)
        {
            if (clip == null || !playing.TryGetValue(clip.name, out var t)) return;
            bool end = t + dt >= clip.length;
            foreach (var e in clip.events.Where(e => e.time >= t && (e.time < t + dt || end))) Engine.SendMessage(gameObject, e.functionName);
            if (end) playing.Remove(clip.name);
            else if (playing.ContainsKey(clip.name)) playing[clip.name] = t + dt;
        }
    }

    /// <summary>A top-down camera: screen point (x, y) looks straight down onto world (x, z).</summary>
    public class Camera : Behaviour
    {
        public static Camera main =>
            Engine.Scene().Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        public Ray ScreenPointToRay(Vector3 p) =>
            new Ray(transform.position + new Vector3(p.x, 0, p.y), new Vector3(0, -1, 0));
    }

    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        Vector3 destination;
        public bool hasPath { get; private set; }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasPath = true;
            return true;
        }

        void Update()
        {
            if (!hasPath) return;
            transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
            if (Vector3.Distance(transform.position, destination) < 0.01f) hasPath = false;
        }
    }

    public struct NavMeshHit
    {
        public Vector3 position;
    }

    /// <summary>The walkable nav mesh is the ground plane y = 0.</summary>
    public static class NavMesh
    {
        public static bool SamplePosition(Vector3 source, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = new Vector3(source.x, 0, source.z) };
            return Math.Abs(source.y) <= maxDistance;
        }
    }
}
