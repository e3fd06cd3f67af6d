// Stand-in for the Unity engine and its UI, which cannot run here: only the members the game's
// scripts call, plus the handles through which example/ drives it as the engine would
// (GameObject.All, Time.Tick, Input.pressedKey and touched, Application.pending and quitting).
// Nothing is drawn; log lines go to standard output.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;

        /// <summary>True only while the object exists and is not destroyed.</summary>
        public static implicit operator bool(Object o)
        {
            return (object)o != null && !o.destroyed;
        }

        /// <summary>Takes the object out of the scene.</summary>
        public static void Destroy(Object o)
        {
            // Destruction happens at once here, while Unity waits until the end of the frame. A
            // destroyed object's children also stay in All here, whereas Unity destroys them with
            // it.
            o.destroyed = true;
            var gameObject = o as GameObject;
            if (gameObject == null)
            {
                ((Component)o).gameObject.components.Remove((Component)o);
                return;
            }
            GameObject.All.Remove(gameObject);
            foreach (Object c in gameObject.components)
                c.destroyed = true;
        }

        /// <summary>Keeps the object's GameObject through a level load.</summary>
        public static void DontDestroyOnLoad(Object o)
        {
            (o as GameObject ?? ((Component)o).gameObject).kept = true;
        }

        /// <summary>
        /// The copy gets no Awake and takes neither the source's children nor its active state, all
        /// of which Unity's Instantiate gives.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name) { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var c in source.components)
            {
                var component = (Component)c.MemberwiseClone();
                component.gameObject = copy;
                copy.components.Add(component);
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        /// <summary>The live objects of the loaded scenes, in the order they were made.</summary>
        public static readonly List<GameObject> All = new List<GameObject>();
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public string tag = "Untagged";
        public bool kept;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            // The Transform is not put in components, so GetComponent<Transform>() gives null
            // here, unlike Unity.
            transform = new Transform { gameObject = this };
            All.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only the flag changes: no OnEnable or OnDisable is sent, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return All.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>
        /// eulerAngles and rotation are separate fields here, whereas in Unity setting one changes
        /// the other.
        /// </summary>
        public Vector3 eulerAngles;
        public Quaternion rotation;
        public Transform parent;

        public Transform FindChild(string name)
        {
            return GameObject.All.Where(g => g.transform.parent == this && g.name == name).Select(g => g.transform).FirstOrDefault();
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp(t, 0, 1);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Quaternion
    {
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static int Max(int a, int b)
        {
            return Math.Max(a, b);
        }

        /// <summary>Lerps from a to b the short way round the circle.</summary>
        public static float LerpAngle(float a, float b, float t)
        {
            float delta = ((b - a) % 360 + 360) % 360;
            if (delta > 180)
                delta -= 360;
            return a + delta * Clamp(t, 0, 1);
        }
    }

    public static class Time
    {
        static double now;
        public static float timeScale = 1;

        /// <summary>Scaled game time since the game started.</summary>
        public static float time { get { return (float)now; } }

        /// <summary>The host moves game time on by one frame's step.</summary>
        public static void Tick(double step)
        {
            now += step * timeScale;
        }
    }

    public enum KeyCode
    {
        Escape,
    }

    public static class Input
    {
        /// <summary>Set by the host for the one frame in which a key is pressed or the screen touched.</summary>
        public static KeyCode? pressedKey;
        public static bool touched;

        public static bool GetKeyDown(KeyCode key)
        {
            return pressedKey == key;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && touched;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this run, whereas Unity's PlayerPrefs are saved on the
        /// device.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AsyncOperation
    {
        public int level;
        /// <summary>Reaches 1 once the host has loaded the level.</summary>
        public float progress;
    }

    public static class Application
    {
        public static int loadedLevel;
        /// <summary>The load the host finishes in the next frame.</summary>
        public static AsyncOperation pending;
        public static bool quitting;

        public static void OpenURL(string url)
        {
            Console.WriteLine("Application: open " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Application: quit");
            quitting = true;
        }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            return pending = new AsyncOperation { level = index };
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("log: " + message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("error: " + message);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
    }

    public class BoxCollider : Behaviour
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Sprite : Object
    {
    }
}

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        float current;
        float max = 1;
        public float minValue;

        /// <summary>Held within minValue..maxValue.</summary>
        public float value
        {
            get { return current; }
            set { current = Mathf.Clamp(value, minValue, max); }
        }

        public float maxValue
        {
            get { return max; }
            set { max = value; this.value = current; }
        }
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}
