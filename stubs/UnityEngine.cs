/* Stand-in for the Unity engine: a plain scene of GameObjects and components that lets the
 * game's scripts run without Unity. Nothing is rendered; GUI, Debug and audio print lines. */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool mDestroyed;

        public virtual string name { get; set; }

        /* Clones a GameObject with its components and children, named as Unity does */
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be cloned in this stub: any other original makes the cast null
            // and this throws, whereas Unity also clones components (with their GameObject) and
            // assets.
            GameObject copy = (original as GameObject).Clone();
            copy.name += "(Clone)";
            return copy as T;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Instantiate(original);
            (copy as GameObject).transform.position = position;
            (copy as GameObject).transform.rotation = rotation;
            return copy;
        }

        /* Takes a GameObject and its children out of the scene and off its parent */
        public static void Destroy(Object obj)
        {
            // Unity destroys at the end of the frame and also accepts components and assets; this
            // stub removes the GameObject at once and takes only GameObjects.
            GameObject go = obj as GameObject;
            go.transform.SetParent(null);
            go.Leave();
        }

        /* As in Unity, a destroyed object equals null */
        public static bool operator ==(Object a, Object b)
        {
            if (a is null || a.mDestroyed)
                return b is null || b.mDestroyed;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }
    }

    public sealed class GameObject : Object
    {
        static List<GameObject> sScene = new List<GameObject>();
        List<Component> mComponents = new List<Component>();
        bool mActive = true;

        public GameObject(string name) : this(name, new Transform())
        {
            sScene.Add(this);
        }

        /* An object outside the scene, as a loaded prefab is */
        internal GameObject(string name, Transform transform)
        {
            this.name = name;
            Add(transform);
        }

        public Transform transform { get { return mComponents[0] as Transform; } }
        public bool activeSelf { get { return mActive; } }
        public bool activeInHierarchy { get { return mActive && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            mActive = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return Add(new T()) as T;
        }

        internal Component Add(Component component)
        {
            component.gameObject = this;
            mComponents.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in mComponents)
            {
                if (component is T) return component as T;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            List<T> found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        void Collect<T>(List<T> found, bool includeInactive) where T : Component
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component component in mComponents)
            {
                if (component is T) found.Add(component as T);
            }
            for (int i = 0; i < transform.childCount; ++i)
                transform.GetChild(i).gameObject.Collect(found, includeInactive);
        }

        /* Calls the method of that name, whatever its access, on each component */
        public void SendMessage(string methodName)
        {
            foreach (Component component in mComponents.ToArray())
            {
                // This stub tries every component, Transform included, and reports nothing when
                // none has the method; Unity calls only MonoBehaviour methods and by default logs
                // an error when there is no receiver.
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null) method.Invoke(component, null);
            }
        }

        /* An active object of that name in the scene */
        public static GameObject Find(string name)
        {
            // Only the whole name is matched here; Unity's Find also reads a name containing '/'
            // as a hierarchy path.
            return sScene.Find(go => go.name == name && go.activeInHierarchy);
        }

        internal GameObject Clone()
        {
            GameObject copy = MemberwiseClone() as GameObject;
            copy.mComponents = mComponents.ConvertAll(component => component.Copy(copy));
            for (int i = 0; i < transform.childCount; ++i)
                transform.GetChild(i).gameObject.Clone().transform.SetParent(copy.transform);
            sScene.Add(copy);
            return copy;
        }

        internal void Leave()
        {
            mDestroyed = true;
            sScene.Remove(this);
            for (int i = 0; i < transform.childCount; ++i)
                transform.GetChild(i).gameObject.Leave();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get { return gameObject.name; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Copy(GameObject owner)
        {
            Component copy = MemberwiseClone() as Component;
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    /* Plain stored values, with no hierarchy math */
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localPosition;
        public Quaternion localRotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Transform mParent;
        List<Transform> mChildren = new List<Transform>();

        public Transform parent { get { return mParent; } }
        public int childCount { get { return mChildren.Count; } }

        public Transform GetChild(int index)
        {
            return mChildren[index];
        }

        public void SetParent(Transform parent)
        {
            if (!(mParent is null)) mParent.mChildren.Remove(this);
            mParent = parent;
            if (!(parent is null)) parent.mChildren.Add(this);
        }

        internal override Component Copy(GameObject owner)
        {
            Transform copy = base.Copy(owner) as Transform;
            copy.mParent = null;
            copy.mChildren = new List<Transform>();
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class MeshRenderer : Component
    {
        public int sortingOrder;
    }

    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        ScreenSpaceCamera,
        WorldSpace,
    }

    public class Canvas : Component
    {
        public RenderMode renderMode;
        public Camera worldCamera;
    }

    public class Camera : Component
    {
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }

    public struct Color32
    {
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            // Unity shows the level in its console, not in the text; this prefix is the stub's
            // own.
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    /* The stand-in renderer prints each label with its position */
    public static class GUI
    {
        public static void Label(Rect position, string text)
        {
            Console.WriteLine("GUI.Label ({0}, {1}): {2}", position.x, position.y, text);
        }
    }

    /* Saved values, kept in memory */
    public static class PlayerPrefs
    {
        static Dictionary<string, int> sInts = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            sInts.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            sInts[key] = value;
        }

        public static void DeleteAll()
        {
            sInts.Clear();
        }
    }

    public static class Time
    {
        static Stopwatch sClock = Stopwatch.StartNew();

        /* Seconds since the last read; the host reads it once a frame */
        public static float deltaTime
        {
            // Each read restarts the clock, so a second read in the same frame gives almost zero;
            // in Unity every read within a frame gives the same value.
            get
            {
                float seconds = (float)sClock.Elapsed.TotalSeconds;
                sClock.Restart();
                return seconds;
            }
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    public class AudioClip : Object
    {
    }

    /* The stand-in speaker prints the clip's name */
    public static class AudioSource
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            Console.WriteLine("Audio: {0} (volume {1})", clip.name, volume);
        }
    }

    /* Reads the Resources folder beside the running program; null for a missing file */
    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (File.Exists(file + ".prefab")) return LoadLayout(file + ".prefab");
            if (File.Exists(file + ".json")) return new TextAsset(File.ReadAllText(file + ".json"));
            if (File.Exists(file + ".wav")) return new AudioClip { name = Path.GetFileName(path) };
            return null;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }

        /* One object a line, indented two spaces a level: name, components, field=x,y */
        static GameObject LoadLayout(string file)
        {
            List<Transform> levels = new List<Transform>();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                int level = (line.Length - line.TrimStart().Length) / 2;
                GameObject go = new GameObject(words[0], new RectTransform());
                Component last = null;
                for (int i = 1; i < words.Length; ++i)
                {
                    string[] pair = words[i].Split('=');
                    if (pair.Length == 1)
                    {
                        Type type = Array.Find(typeof(Resources).Assembly.GetTypes(), t => t.Name == words[i]);
                        last = go.Add(Activator.CreateInstance(type) as Component);
                        continue;
                    }
                    string[] xy = pair[1].Split(',');
                    Vector2 value = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
                    last.GetType().GetField(pair[0]).SetValue(last, value);
                }
                if (level > 0) go.transform.SetParent(levels[level - 1]);
                levels.RemoveRange(level, levels.Count - level);
                levels.Add(go.transform);
            }
            return levels[0].gameObject;
        }
    }
}
