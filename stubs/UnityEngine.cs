// Stand-in for the Unity engine, not Unity itself: only the members that src/ calls, a flat scene
// of objects, the lifecycle calls (Awake, OnEnable, Start, OnDisable, OnDestroy) and a frame loop
// that example/ drives through Engine. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static Object FindObjectOfType(Type type)
        {
            return GameObject.scene.Where(go => go.active).SelectMany(go => go.components).FirstOrDefault(type.IsInstanceOfType);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.kept = true;
        }

        /// <summary>
        /// Runs OnDisable and OnDestroy and removes the object at once, unlike Unity, which puts
        /// off the actual destruction until after the current frame's update.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            if (obj.active)
            {
                obj.Call("OnDisable");
            }
            obj.Call("OnDestroy");
            GameObject.scene.Remove(obj);
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();

        internal bool active = true;

        internal bool kept;

        public string name;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return scene.FirstOrDefault(go => go.active && go.name == name);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(require.type.IsInstanceOfType))
                {
                    AddComponent(require.type);
                }
            }
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            // Awake runs here even on an inactive object, unlike Unity, which waits until the
            // object is first activated.
            component.Call("Awake");
            if (active)
            {
                component.Call("OnEnable");
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(string type)
        {
            return components.FirstOrDefault(c => c.GetType().Name == type);
        }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            active = value;
            Call(value ? "OnEnable" : "OnDisable");
        }

        /// <summary>
        /// Calls the method of that name, private ones too, on each component that has it.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            // A message with no receiver is ignored, unlike Unity, whose default option requires a
            // receiver and logs an error.
            Call(methodName, value);
        }

        internal void Call(string method, params object[] args)
        {
            foreach (Component component in components.ToArray())
            {
                component.Call(method, args);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        internal bool started;

        internal void Call(string method, params object[] args)
        {
            MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null)
            {
                info.Invoke(this, args);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// What the engine's player loop does here: example/ runs the frames and builds each scene, and
    /// the SDK stand-ins queue their answers for a later frame.
    /// </summary>
    public static class Engine
    {
        static readonly List<Action> queue = new List<Action>();

        public static Action<int> SceneBuilder;

        internal static void Enqueue(Action callback)
        {
            queue.Add(callback);
        }

        /// <summary>
        /// Start for each component on an active object that has not started, then the callbacks
        /// queued before this frame began.
        /// </summary>
        public static void RunFrame()
        {
            Action[] due = queue.ToArray();
            queue.Clear();
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                foreach (Component component in go.components.ToArray())
                {
                    if (go.active && !component.started)
                    {
                        component.started = true;
                        component.Call("Start");
                    }
                }
            }
            foreach (Action callback in due)
            {
                callback();
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class Header : Attribute
    {
        public readonly string header;

        public Header(string header)
        {
            this.header = header;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this process's memory, unlike Unity, which keeps PlayerPrefs between
        /// runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class Application
    {
        /// <summary>
        /// Prints the address instead of opening it as Unity does.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Destroys every object that is not kept, then has example/ build the scene.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            // The old scene is destroyed and the new one built immediately, unlike Unity, where
            // LoadScene completes on the next frame.
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                if (!go.kept)
                {
                    Object.Destroy(go);
                }
            }
            Console.WriteLine("LoadScene: " + sceneBuildIndex);
            Engine.SceneBuilder(sceneBuildIndex);
        }
    }
}
