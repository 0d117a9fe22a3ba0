// Stand-in for the Unity engine: input that the host sets, and the application's quit flag.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>Host part: the touches of this frame.</summary>
        public static readonly List<Touch> touches = new List<Touch>();

        public static bool multiTouchEnabled { get; set; }

        public static int touchCount => touches.Count;

        public static Touch GetTouch(int index) => touches[index];

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;

        /// <summary>Host part: sets the value that GetAxis answers (0 by default).</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void Reset()
        {
            axes.Clear();
            touches.Clear();
        }
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
    }

    public static class Application
    {
        /// <summary>Host part: set once Quit has been called.</summary>
        public static bool quitRequested { get; internal set; }

        public static void Quit() => quitRequested = true;

        public static int loadedLevel => SceneManagement.SceneManager.activeIndex;

        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
    }
}
