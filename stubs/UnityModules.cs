// Stand-in for the Unity engine's modules that the game calls: UnityEngine.SceneManagement (scenes that
// the host registers as builders, in build order), UnityEngine.UI (Image, Text), UnityEngine.Advertisements
// (no ad network: nothing is ever ready) and the Android bridge (AndroidJavaObject, which records its calls).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static int pending = -1;
        static Scene active;

        /// <summary>For the host: registers a scene's builder, in build order.</summary>
        public static void Add(string name, Action build) => scenes.Add((name, build));

        public static void LoadScene(string name) => pending = scenes.FindIndex(s => s.name == name);
        public static void LoadScene(int index) => pending = index;
        public static Scene GetActiveScene() => active;

        /// <summary>Drops the old scene's objects, Invokes and coroutines, then builds the new one.</summary>
        internal static void LoadPending()
        {
            if (pending < 0) return;
            var (name, build) = scenes[pending];
            active = new Scene { name = name, buildIndex = pending };
            pending = -1;
            Frames.Clear();
            build();
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour { }

    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() => false;
        public static void Show() { }
    }
}

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        static readonly Dictionary<string, AndroidJavaObject> statics = new Dictionary<string, AndroidJavaObject>();
        public readonly string className;
        /// <summary>For the host: each call made on this object, in order.</summary>
        public readonly List<(string method, object[] args)> calls = new List<(string, object[])>();

        public AndroidJavaObject(string className, params object[] args) => this.className = className;

        public void Call(string methodName, params object[] args) => calls.Add((methodName, args));

        /// <summary>Returns the object itself, as the Intent's setters do.</summary>
        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return this is T self ? self : default;
        }

        public T GetStatic<T>(string fieldName)
        {
            string key = className + "." + fieldName;
            if (typeof(T) == typeof(string)) return (T)(object)key;
            if (!statics.TryGetValue(key, out var kept)) statics[key] = kept = new AndroidJavaObject(key);
            return (T)(object)kept;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
