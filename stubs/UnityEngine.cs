// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement).
// It is the screen and the speaker: it prints one line for each thing a player would see or hear,
// holds the loaded scene's objects and runs their Awake, Start, Invoke and Update as the Unity
// player does, and computes nothing for the game. Only the members that are called are here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return SceneManager.objects.Where(go => go.activeSelf).SelectMany(go => go.components).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            SceneManager.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        /// <summary>
        /// Activation changes call no OnEnable or OnDisable here, unlike Unity, which sends them.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Console.WriteLine(name + (value ? " shown" : " hidden"));
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            // What the scene's saved references would hold: a new object named after the field.
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.IsDefined(typeof(NonSerializedAttribute)) || field.GetValue(component) != null) continue;
                if (field.FieldType == typeof(GameObject))
                    field.SetValue(component, new GameObject(field.Name));
                else if (typeof(Component).IsAssignableFrom(field.FieldType))
                    field.SetValue(component, new GameObject(field.Name).AddComponent(field.FieldType));
            }
            // Awake runs even on an inactive object here; Unity defers it until the object is
            // first activated.
            MonoBehaviour.Send(component, "Awake");
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return gameObject.components.OfType<T>().FirstOrDefault();
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                OnEnabledChanged();
            }
        }

        internal virtual void OnEnabledChanged() { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.invokes.Add(Tuple.Create(Time.time + time, (Action)(() => Send(this, methodName))));
        }

        // Runs a message (Awake, Start, Update or an invoked method) the way Unity finds it: by name.
        internal static void Send(Component target, string message)
        {
            if (target.gameObject.destroyed) return;
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method == null) continue;
                try
                {
                    method.Invoke(target, null);
                }
                catch (TargetInvocationException e)
                {
                    // The exception ends the whole frame here, whereas Unity logs an exception
                    // thrown in Awake, Start or Update and goes on with the other objects.
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return;
            }
        }
    }

    /// <summary>
    /// The host's entry: runs one frame of game time.
    /// </summary>
    public static class PlayerLoop
    {
        internal static readonly List<Tuple<float, Action>> invokes = new List<Tuple<float, Action>>();
        internal static readonly List<Action> nextFrame = new List<Action>();

        public static void RunFrame(float seconds)
        {
            Time.time += seconds * Time.timeScale;
            Action[] callbacks = nextFrame.ToArray();
            nextFrame.Clear();
            foreach (Action callback in callbacks) callback();
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                MonoBehaviour.Send(behaviour, "Start");
            }
            foreach (Tuple<float, Action> due in invokes.Where(i => i.Item1 <= Time.time).ToArray())
            {
                invokes.Remove(due);
                due.Item2();
            }
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (behaviour.enabled && behaviour.gameObject.activeSelf) MonoBehaviour.Send(behaviour, "Update");
            }
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
        public static float time { get; internal set; }
    }

    public static class Resources
    {
        // Missing art and audio: a blank asset named after the path.
        public static T Load<T>(string path) where T : Object, new()
        {
            // Unity returns null when no asset is at the path.
            return new T { name = path };
        }

        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            return SceneManager.objects.SelectMany(go => go.components).Where(type.IsInstanceOfType).ToArray();
        }

        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return FindObjectsOfTypeAll(typeof(T)).Cast<T>().ToArray();
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only as long as the process, unlike Unity, which keeps them on disk between
        /// runs.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            object value;
            return values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;

        public bool isPlaying { get; private set; }

        bool Audible { get { return enabled && gameObject.activeSelf; } }

        public void Play()
        {
            if (!Audible) return;
            isPlaying = true;
            Console.WriteLine(name + ": plays " + clip.name + (loop ? " (loop)" : "") + " at volume " + volume);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (Audible) Console.WriteLine(name + ": plays " + clip.name + " at volume " + volume * volumeScale);
        }

        internal override void OnEnabledChanged()
        {
            if (enabled || !isPlaying) return;
            isPlaying = false;
            Console.WriteLine(name + ": stops");
        }
    }

    public static class Application
    {
        /// <summary>
        /// A fixed id here; Unity returns the built app's own identifier.
        /// </summary>
        public static string identifier { get { return "com.Company.ProductName"; } }

        public static void OpenURL(string url)
        {
            Console.WriteLine("Opens " + url);
        }
    }

    // The platform's game service: nobody is signed in, so nothing is sent and no callback comes.
    public static class Social
    {
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("Score " + score + " reported to leaderboard " + board);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Console.WriteLine("Progress " + progress + " reported to achievement " + achievementID);
        }

        public static void ShowLeaderboardUI()
        {
            Console.WriteLine("Leaderboard shown");
        }

        public static void ShowAchievementsUI()
        {
            Console.WriteLine("Achievements shown");
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string content;

        public string text
        {
            get { return content; }
            set
            {
                content = value;
                Console.WriteLine(name + ": " + value);
            }
        }
    }

    public class Image : Behaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static Scene active;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return active;
        }

        // Ends the loaded scene's objects and their Invokes; the host builds the new one.
        public static void LoadScene(string sceneName)
        {
            // The swap and sceneLoaded happen inside this call here, while Unity finishes
            // LoadScene on the following frame; no OnDestroy is sent either.
            foreach (GameObject go in objects) go.destroyed = true;
            objects.Clear();
            PlayerLoop.invokes.Clear();
            active = new Scene { name = sceneName };
            Console.WriteLine("Scene " + sceneName + " loaded");
            if (sceneLoaded != null) sceneLoaded(active, LoadSceneMode.Single);
        }
    }
}
