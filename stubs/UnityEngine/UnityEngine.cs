// Stand-in for the Unity engine: the members these scripts call and a plain player loop; no physics, no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static void Destroy(Object obj) => PlayerLoop.doomed.Add(obj);

        internal virtual void End() => destroyed = true;

        public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);

        public static bool operator !=(Object a, Object b) => !(a == b);
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new();
        internal readonly List<Component> components = new();
        public string name;
        public Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// Inactive objects are found here too, unlike Unity, whose GameObject.Find returns only
        /// active ones.
        /// </summary>
        public static GameObject Find(string name) => scene.Find(g => g.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default;
        }

        /// <summary>
        /// Only the flag changes here; in Unity deactivating an object also stops its scripts from
        /// getting Update.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public void SendMessage(string methodName, object value = null)
        {
            // A method name no script has is silently skipped, while Unity's SendMessage reports
            // an error when no receiver is found.
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
            {
                script.Call(methodName, value);
            }
        }

        internal override void End()
        {
            base.End();
            components.ForEach(c => c.End());
            scene.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message) => Console.WriteLine(message);

        internal void Call(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (!destroyed && method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator routine)
            {
                PlayerLoop.Run(this, routine);
            }
        }
    }

    public static class PlayerLoop
    {
        internal static readonly List<Object> doomed = new();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float resume)> coroutines = new();

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            MonoBehaviour[] scripts = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start");
            }
            Array.ForEach(scripts, s => s.Call("FixedUpdate"));
            Array.ForEach(scripts, s => s.Call("Update"));
            foreach (var coroutine in coroutines.Where(c => Time.time >= c.resume).ToArray())
            {
                coroutines.Remove(coroutine);
                Run(coroutine.owner, coroutine.routine);
            }
            doomed.ForEach(o => o.End());
            doomed.Clear();
            Input.EndFrame();
        }

        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            if (owner != null && routine.MoveNext())
            {
                coroutines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 position;
        public Vector3 localScale = new Vector3 { x = 1, y = 1, z = 1 };

        public void Translate(float x, float y, float z) => position = new Vector3 { x = position.x + x, y = position.y + y, z = position.z + z };
    }

    public class Camera : Component
    {
        /// <summary>
        /// The first camera in the scene counts as main here; Unity picks the enabled camera tagged
        /// MainCamera.
        /// </summary>
        public static Camera main => GameObject.scene.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }

    public class Collider2D : Component
    {
    }

    public class Collision2D
    {
    }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// Velocity is only stored: nothing moves bodies or applies gravityScale, unlike Unity's
        /// physics.
        /// </summary>
        public Vector2 velocity;
        public float gravityScale = 1;
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public static Vector2 zero => new Vector2();
        public static Vector2 left => new Vector2 { x = -1 };
        public static Vector2 right => new Vector2 { x = 1 };

        public static Vector2 operator *(Vector2 a, float d) => new Vector2 { x = a.x * d, y = a.y * d };

        public override string ToString() => $"({x}, {y})";
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Mathf
    {
        public static float Sign(float f) => f >= 0 ? 1 : -1;

        public static float Abs(float f) => Math.Abs(f);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public enum KeyCode
    {
        Space,
        LeftArrow,
        RightArrow,
        E
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new();
        static readonly HashSet<KeyCode> held = new();
        static readonly HashSet<KeyCode> changed = new();

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        public static void SetKey(KeyCode key, bool down)
        {
            if (down ? held.Add(key) : held.Remove(key))
            {
                changed.Add(key);
            }
        }

        public static void ResetInputAxes()
        {
            axes.Clear();
            held.Clear();
            changed.Clear();
        }

        /// <summary>
        /// The set value comes back at once, while Unity's GetAxis can smooth keyboard input over
        /// several frames.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => changed.Contains(key) && GetKey(key);

        public static bool GetKeyUp(KeyCode key) => changed.Contains(key) && !GetKey(key);

        internal static void EndFrame() => changed.Clear();
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> scenes = new();
        static Scene active;

        public static void AddScene(string sceneName, Action build) => scenes[sceneName] = build;

        public static Scene GetActiveScene() => active;

        /// <summary>
        /// The scene is rebuilt at once here; Unity's LoadScene finishes loading in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            GameObject.scene.ToList().ForEach(g => g.End());
            active.name = sceneName;
            scenes[sceneName]();
        }
    }
}
