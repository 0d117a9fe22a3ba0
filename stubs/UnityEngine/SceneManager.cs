// Stand-in for the Unity engine: the scene registry. A host registers each scene's builder by name,
// in build order; loading a scene drops the current scene's objects and builds the new one.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static string pending;

        /// <summary>Host part: the name of the scene that is loaded now.</summary>
        public static string activeScene { get; private set; } = "";

        internal static int activeIndex { get; private set; } = -1;

        /// <summary>Host part: registers a scene; its index is the order of registration.</summary>
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        /// <summary>The scene is built at the end of the frame (or at the next frame when called between frames).</summary>
        public static void LoadScene(string sceneName) => pending = sceneName;

        internal static void LoadScene(int index) => LoadScene(scenes[index].name);

        internal static void LoadPending()
        {
            if (pending == null)
            {
                return;
            }
            string name = pending;
            pending = null;
            int index = scenes.FindIndex(s => s.name == name);
            if (index < 0)
            {
                Console.WriteLine($"Scene '{name}' is not built.");
                return;
            }
            activeScene = name;
            activeIndex = index;
            Runtime.Build(scenes[index].build);
        }

        internal static void Reset()
        {
            scenes.Clear();
            pending = null;
            activeScene = "";
            activeIndex = -1;
        }
    }
}
