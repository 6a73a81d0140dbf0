// Stand-in for Unity's physics (plain spheres), sound, animation, rendering flags and the small
// services the scripts call: Debug, Random, Resources and assets, scenes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity = Vector3.zero;
        public Vector3 angularVelocity = Vector3.zero;
    }

    /// <summary>Every collider is a sphere of `radius` (set by the host) around its object.</summary>
    public class Collider : Component
    {
        static int ids;
        internal readonly int id = ++ids;
        public bool enabled = true;
        public float radius = 0.5f;

        internal Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody rb = t.GetComponent<Rigidbody>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }
    }

    public class CapsuleCollider : Collider { }

    public class BoxCollider : Collider { }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        static List<Collider> Active()
        {
            return Engine.SceneObjects.SelectMany(o => o.components).OfType<Collider>().Where(c => c.enabled).ToList();
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            return Active().Where(c => Vector3.Distance(c.transform.position, position) <= radius + c.radius).ToArray();
        }

        /// <summary>Moves every body by its velocity, then sends OnCollisionEnter for each pair of
        /// colliders that began to touch somewhere along the step.</summary>
        internal static void Step(float dt)
        {
            List<Collider> cols = Active();
            var before = cols.ToDictionary(c => c, c => c.transform.position);
            var body = cols.ToDictionary(c => c, c => c.attachedRigidbody);
            foreach (Rigidbody rb in Engine.SceneObjects.SelectMany(o => o.components).OfType<Rigidbody>())
                rb.transform.position = rb.transform.position + rb.velocity * dt;
            var now = new HashSet<(Collider, Collider)>();
            var began = new List<(Collider, Collider)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider a = cols[i].id < cols[j].id ? cols[i] : cols[j];
                    Collider b = a == cols[i] ? cols[j] : cols[i];
                    Rigidbody ra = body[a], rb = body[b];
                    if ((ra == null && rb == null) || ra == rb) continue;
                    float reach = a.radius + b.radius;
                    Vector3 d0 = before[a] - before[b];
                    Vector3 d1 = a.transform.position - b.transform.position;
                    Vector3 dv = d1 - d0;
                    float len = Vector3.Dot(dv, dv);
                    float t = len > 0 ? Math.Clamp(-Vector3.Dot(d0, dv) / len, 0f, 1f) : 0f;
                    if ((d0 + dv * t).magnitude > reach) continue;
                    if (!contacts.Contains((a, b))) began.Add((a, b));
                    if (d1.magnitude <= reach) now.Add((a, b));
                }
            contacts.Clear();
            contacts.UnionWith(now);
            foreach ((Collider a, Collider b) in began)
            {
                Send(a.gameObject, b.gameObject);
                Send(b.gameObject, a.gameObject);
            }
        }

        static void Send(GameObject to, GameObject other)
        {
            Collision c = new Collision { gameObject = other };
            foreach (MonoBehaviour mb in to.components.OfType<MonoBehaviour>().ToList()) Engine.Call(mb, "OnCollisionEnter", c);
        }
    }

    /// <summary>Plays a clip of `length` seconds of real time (or forever with `loop`): the host only
    /// reads whether it is playing.</summary>
    public class AudioSource : Behaviour
    {
        public bool loop;
        public float length = 1f;
        bool playing;
        float startedAt;

        public bool isPlaying { get { return playing && enabled && gameObject.live && (loop || Engine.realTime - startedAt < length); } }

        public void Play()
        {
            if (!enabled || !gameObject.live) return;
            playing = true;
            startedAt = Engine.realTime;
        }

        public void Stop() { playing = false; }
    }

    public class Animation : Behaviour
    {
        /// <summary>The clip last cross-faded to (host side).</summary>
        public string current;
        public bool CrossFade(string animation) { current = animation; return true; }
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        /// <summary>Both ends included.</summary>
        public static float Range(float min, float max) { return min + (max - min) * (float)(rng.Next() / (double)(int.MaxValue - 1)); }

        /// <summary>The upper end excluded.</summary>
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
    }

    public class Sprite : Object { }

    public class Texture : Object { }

    public class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
    }

    /// <summary>Assets are the files under Resources/ beside the build (copied from src/Resources).</summary>
    public static class Resources
    {
        static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        public static T[] LoadAll<T>(string path) where T : Object, new()
        {
            string dir = Path.Combine(Root, path);
            if (!Directory.Exists(dir)) return new T[0];
            return Directory.GetFiles(dir).OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal)
                .Select(f => new T { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
        }

        public static T Load<T>(string path) where T : Object, new()
        {
            string dir = Path.GetDirectoryName(Path.Combine(Root, path));
            string file = Path.GetFileName(path);
            if (!Directory.Exists(dir) || !Directory.GetFiles(dir, file + ".*").Any()) return null;
            return new T { name = file };
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool allowSceneActivation = true;
        public bool isDone { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            if (!Engine.HasScene(sceneName)) { Debug.LogError("Scene '" + sceneName + "' is not in the build"); return; }
            Engine.Load(sceneName, null);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            if (!Engine.HasScene(sceneName)) { Debug.LogError("Scene '" + sceneName + "' is not in the build"); return null; }
            AsyncOperation op = new AsyncOperation();
            Engine.Load(sceneName, op);
            return op;
        }
    }
}
