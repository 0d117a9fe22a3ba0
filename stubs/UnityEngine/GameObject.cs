// Stand-in for the Unity engine: GameObject, Component and MonoBehaviour, with coroutine waits.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        internal bool destroyed;

        /// <summary>Host part: a new object in the current scene.</summary>
        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            SetInScene(inScene);
        }

        /// <summary>
        /// Host part: an object kept out of the scene for Instantiate to clone. It and its children
        /// get no messages; only their clones do.
        /// </summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public Transform transform { get; }

        /// <summary>Host part: the first live object of the scene with that name, or null.</summary>
        public static GameObject Find(string name) => Runtime.objects.Find(o => o.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (inScene && !Runtime.building && component is MonoBehaviour behaviour)
            {
                Runtime.Send(behaviour, "Awake");
            }
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Host part: every component of that type.</summary>
        public T[] GetComponents<T>() where T : class => components.FindAll(c => c is T).ConvertAll(c => c as T).ToArray();

        internal void SetInScene(bool value)
        {
            if (inScene != value)
            {
                inScene = value;
                if (value)
                {
                    Runtime.objects.Add(this);
                }
                else
                {
                    Runtime.objects.Remove(this);
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.SetInScene(value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        /// <summary>A copy with the same field values, for a cloned object.</summary>
        internal virtual Component CopyFor(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Runtime.StartCoroutine(this, routine);

        internal override Component CopyFor(GameObject owner)
        {
            var copy = (MonoBehaviour)base.CopyFor(owner);
            copy.started = false;
            return copy;
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator body;
        internal int resumeFrame;
        internal double resumeTime;
        internal bool done;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
