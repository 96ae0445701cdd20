// A plain stand-in for the Unity engine, which these machines lack: only the members that the game's
// scripts call, plus the player loop that the engine runs (scene loads, Awake/Start/FixedUpdate/
// Update, coroutines and sphere collisions). Written from the scripts' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Unity also reads a destroyed object as false; this stub has no Destroy, so only null is
        /// false.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;

        /// <summary>Copies a game object and its scripts' fields; the copy is awoken at once and started with the next frame.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in source.components.Skip(1))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            PlayerLoop.Awake(copy);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public readonly List<Component> components = new List<Component>();

        /// <summary>A new object joins the loaded scene, inside parent when one is given.</summary>
        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            AddComponent<Transform>().parent = parent?.transform;
            PlayerLoop.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public static GameObject Find(string name) => PlayerLoop.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// This only sets the flag; Unity also sends OnEnable or OnDisable to the object's scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => PlayerLoop.Step(routine);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;

        /// <summary>Turns by angle degrees about axis, in the object's own frame.</summary>
        public void Rotate(Vector3 axis, float angle)
        {
            float length = MathF.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            float half = angle * MathF.PI / 360f, s = MathF.Sin(half) / length;
            Quaternion a = rotation, b = new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(half));
            rotation = new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }
    }

    public class Collider : Component
    {
        /// <summary>Every collider is a sphere about its object's position.</summary>
        public float radius;
    }

    public class Collision
    {
        public Collider collider;
    }

    public class Renderer : Component
    {
        /// <summary>Each renderer has one material of its own.</summary>
        public Material sharedMaterial = new Material();
        /// <summary>
        /// Unity gives material as a copy made for this renderer, apart from sharedMaterial; here
        /// both are one object.
        /// </summary>
        public Material material => sharedMaterial;
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
        public readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        public readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public Vector4 GetVector(string name) => vectors.GetValueOrDefault(name);
        public float GetFloat(string name) => floats.GetValueOrDefault(name);
        public void SetVector(string name, Vector4 value) => vectors[name] = value;

        public override string ToString() =>
            $"offset {mainTextureOffset}" + string.Concat(vectors.Select(v => $" {v.Key} {v.Value}")) + string.Concat(floats.Select(f => $" {f.Key} {f.Value}"));
    }

    public record struct Vector2(float x, float y);

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public record struct Vector4(float x, float y, float z, float w)
    {
        public static Vector4 operator *(Vector4 a, float d) => new Vector4(a.x * d, a.y * d, a.z * d, a.w * d);
    }

    public record struct Quaternion(float x, float y, float z, float w)
    {
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
    }

    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>Buttons pressed for the coming frame; the loop lets them go after it.</summary>
        public static readonly HashSet<string> buttonsDown = new HashSet<string>();

        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);
    }

    public static class Time
    {
        public static float time;
        /// <summary>
        /// This is fixed, and Frame sets Time.time to frame/60; Unity measures both from the real
        /// clock.
        /// </summary>
        public static float deltaTime = 1f / 60;
    }

    public static class Mathf
    {
        public static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    public static class Random
    {
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool hasQuit;
        /// <summary>
        /// This only sets the flag that Program's loops check; Unity closes the running player.
        /// </summary>
        public static void Quit() => hasQuit = true;
    }

    public static class Resources
    {
        public static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
        public static Object Load(string path) => prefabs.GetValueOrDefault(path);
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class ExecuteInEditModeAttribute : Attribute
    {
    }

    /// <summary>The engine's player loop: the loaded scene, its messages, frames, coroutines and collisions.</summary>
    public static class PlayerLoop
    {
        public static List<GameObject> objects = new List<GameObject>();
        /// <summary>Each scene's builder, which makes its objects as the engine would load them.</summary>
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string sceneName;
        static int frame;
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static List<(IEnumerator routine, float at)> coroutines = new List<(IEnumerator, float)>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        public static void Load(string name)
        {
            sceneName = name;
            objects = new List<GameObject>();
            coroutines = new List<(IEnumerator, float)>();
            touching = new HashSet<(Collider, Collider)>();
            started.Clear();
            scenes[name]();
            foreach (var go in objects.ToList())
                Awake(go);
        }

        public static void Awake(GameObject go)
        {
            foreach (var script in go.components.OfType<MonoBehaviour>())
                Send(script, "Awake");
        }

        /// <summary>Sends a message to every script of an object, each started first.</summary>
        public static void SendAll(GameObject go, string message, params object[] args)
        {
            foreach (var script in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (started.Add(script))
                    Send(script, "Start");
                Send(script, message, args);
            }
        }

        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(script, method.GetParameters().Length == 0 ? null : args);
        }

        public static void Frame()
        {
            var scene = objects;
            Time.time = ++frame / 60f;
            // A load during the frame ends what is left of the old scene's frame.
            IEnumerable<GameObject> Live() => scene.ToList().Where(o => objects == scene && o.activeInHierarchy);
            // FixedUpdate runs exactly once per frame here; Unity runs it on its own fixed step,
            // zero or more times a frame.
            foreach (var go in Live())
                SendAll(go, "FixedUpdate");
            Collide(Live().ToList());
            foreach (var go in Live())
                SendAll(go, "Update");
            var due = coroutines.Where(c => Time.time >= c.at).ToList();
            coroutines.RemoveAll(due.Contains);
            foreach (var c in due)
                Step(c.routine);
            Input.buttonsDown.Clear();
        }

        /// <summary>Runs a coroutine to its next yield; a WaitForSeconds holds it until Time.time has moved on so far.</summary>
        public static void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        static void Collide(List<GameObject> live)
        {
            var colliders = live.SelectMany(o => o.components.OfType<Collider>()).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    Vector3 p = a.transform.position, q = b.transform.position;
                    float dx = p.x - q.x, dy = p.y - q.y, dz = p.z - q.z, reach = a.radius + b.radius;
                    // Any two overlapping spheres get the messages here; Unity needs a Rigidbody
                    // on one side and uses the real collider shapes.
                    if (dx * dx + dy * dy + dz * dz < reach * reach)
                        now.Add((a, b));
                }
            foreach (var (a, b) in now.Except(touching).ToList())
                Touch(a, b, "OnCollisionEnter");
            foreach (var (a, b) in touching.Except(now).ToList())
                Touch(a, b, "OnCollisionExit");
            touching = now;
        }

        static void Touch(Collider a, Collider b, string message)
        {
            SendAll(a.gameObject, message, new Collision { collider = b });
            SendAll(b.gameObject, message, new Collision { collider = a });
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene loads at once, even mid-frame; Unity finishes the current frame before the new
        /// scene loads.
        /// </summary>
        public static void LoadScene(string sceneName) => PlayerLoop.Load(sceneName);
    }
}
