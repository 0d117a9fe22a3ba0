// Stand-in for the Unity engine: the host part that runs frames. Each frame: scripts that have not
// started get Start, bodies move and overlaps are told, then Update, then the coroutines that are
// due, then the objects due to go are destroyed. Presses and releases come between frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Runtime
    {
        const int framesPerSecond = 60;

        /// <summary>Game time of one frame, in seconds.</summary>
        public const float frameTime = 1f / framesPerSecond;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<GameObject, double> doomed = new Dictionary<GameObject, double>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static bool building;

        static int frameCount;

        /// <summary>Game time in seconds: frames run times the frame time.</summary>
        public static double time => frameCount / (double)framesPerSecond;

        /// <summary>The live objects of the scene, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> sceneObjects => objects;

        /// <summary>Clears the scene, the clock, the input and the scene registry.</summary>
        public static void Reset()
        {
            Clear();
            frameCount = 0;
            Random.source = new System.Random(1);
            Input.Reset();
            Application.quitRequested = false;
            SceneManager.Reset();
        }

        public static void Step()
        {
            SceneManager.LoadPending();
            frameCount++;
            for (int n = 0; n < objects.Count; n++)
            {
                foreach (MonoBehaviour behaviour in objects[n].GetComponents<MonoBehaviour>())
                {
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        if (Send(behaviour, "Start") is IEnumerator routine)
                        {
                            StartCoroutine(behaviour, routine);
                        }
                    }
                }
            }
            MoveBodies();
            foreach (GameObject go in objects.ToArray())
            {
                Tell(go, "Update");
            }
            foreach (Coroutine routine in coroutines.ToArray())
            {
                if (frameCount >= routine.resumeFrame && time >= routine.resumeTime - 1e-9 && !routine.done)
                {
                    Advance(routine);
                }
            }
            foreach (KeyValuePair<GameObject, double> entry in new List<KeyValuePair<GameObject, double>>(doomed))
            {
                if (time >= entry.Value - 1e-9)
                {
                    Remove(entry.Key);
                }
            }
            SceneManager.LoadPending();
        }

        /// <summary>Runs frames for that many seconds of game time.</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / frameTime); n > 0; n--)
            {
                Step();
            }
        }

        /// <summary>A press on the object: OnMouseDown where it has a collider, and OnPointerDown.</summary>
        public static void Press(GameObject go)
        {
            if (go.GetComponent<Collider2D>() != null)
            {
                Tell(go, "OnMouseDown");
            }
            foreach (IPointerDownHandler handler in go.GetComponents<IPointerDownHandler>())
            {
                handler.OnPointerDown(new PointerEventData());
            }
        }

        /// <summary>A release on the object: OnMouseUp where it has a collider, OnPointerUp, and a Button's onClick.</summary>
        public static void Release(GameObject go)
        {
            if (go.GetComponent<Collider2D>() != null)
            {
                Tell(go, "OnMouseUp");
            }
            foreach (IPointerUpHandler handler in go.GetComponents<IPointerUpHandler>())
            {
                handler.OnPointerUp(new PointerEventData());
            }
            // onClick fires on any release of an object that has a Button, whether or not a press
            // came before it, while a Unity Button clicks only when it is pressed and released on
            // the same object.
            go.GetComponent<Button>()?.onClick.Invoke();
        }

        /// <summary>Press, one frame, release.</summary>
        public static void Click(GameObject go)
        {
            Press(go);
            Step();
            Release(go);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Coroutine { owner = owner, body = body };
            coroutines.Add(routine);
            Advance(routine);
            return routine;
        }

        static void Advance(Coroutine routine)
        {
            bool more;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Report(routine.owner, "coroutine", e);
                more = false;
            }
            if (!more)
            {
                routine.done = true;
                coroutines.Remove(routine);
                return;
            }
            routine.resumeFrame = frameCount + 1;
            routine.resumeTime = routine.body.Current is WaitForSeconds wait ? time + wait.seconds : 0.0;
        }

        internal static void DestroyLater(GameObject go, float seconds)
        {
            double when = time + seconds;
            if (!doomed.TryGetValue(go, out double earlier) || when < earlier)
            {
                doomed[go] = when;
            }
        }

        static void Remove(GameObject go)
        {
            doomed.Remove(go);
            if (go.destroyed)
            {
                return;
            }
            go.transform.parent?.children.Remove(go.transform);
            Forget(go);
        }

        static void Forget(GameObject go)
        {
            go.destroyed = true;
            go.SetInScene(false);
            foreach (Coroutine routine in coroutines)
            {
                routine.done |= routine.owner.gameObject == go;
            }
            coroutines.RemoveAll(r => r.done);
            foreach (Transform child in go.transform.children)
            {
                Forget(child.gameObject);
            }
        }

        internal static void Build(Action build)
        {
            Clear();
            building = true;
            try
            {
                build();
            }
            finally
            {
                building = false;
            }
            foreach (GameObject go in objects.ToArray())
            {
                Tell(go, "Awake");
            }
        }

        static void Clear()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                go.inScene = false;
            }
            objects.Clear();
            coroutines.Clear();
            doomed.Clear();
            touching.Clear();
        }

        /// <summary>Awake for every script of a new tree.</summary>
        internal static void Wake(GameObject root)
        {
            Tell(root, "Awake");
            foreach (Transform child in root.transform.children.ToArray())
            {
                Wake(child.gameObject);
            }
        }

        /// <summary>Bodies move by their velocity; then each pair of colliders on different roots that starts to overlap is told.</summary>
        static void MoveBodies()
        {
            var colliders = new List<Collider2D>();
            foreach (GameObject go in objects)
            {
                Rigidbody2D body = go.GetComponent<Rigidbody2D>();
                if (body != null)
                {
                    Vector3 p = go.transform.position;
                    // Only velocity moves a body here, with no gravity, drag or mass at work,
                    // while a Unity Rigidbody2D falls under gravity by default and is stepped on a
                    // fixed physics clock.
                    go.transform.position = new Vector3(p.x + body.velocity.x * frameTime, p.y + body.velocity.y * frameTime, p.z);
                }
                Collider2D collider = go.GetComponent<Collider2D>();
                if (collider != null)
                {
                    colliders.Add(collider);
                }
            }
            var now = new HashSet<(Collider2D, Collider2D)>();
            var begun = new List<(Collider2D a, Collider2D b, Vector2 point)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    // A pair is told of an overlap even when neither object has a Rigidbody2D,
                    // whereas Unity sends 2D collision and trigger messages only when at least one
                    // of the two has one.
                    if (a.transform.root == b.transform.root)
                    {
                        continue;
                    }
                    Vector2 pa = a.transform.position, pb = b.transform.position;
                    Vector2 d = pb - pa;
                    float reach = a.radius + b.radius;
                    if (d.x * d.x + d.y * d.y < reach * reach)
                    {
                        now.Add((a, b));
                        if (!touching.Contains((a, b)))
                        {
                            begun.Add((a, b, pa + d * (a.radius / reach)));
                        }
                    }
                }
            }
            touching = now;
            foreach ((Collider2D a, Collider2D b, Vector2 point) in begun)
            {
                if (a.isTrigger || b.isTrigger)
                {
                    Tell(a.gameObject, "OnTriggerEnter2D", b);
                    Tell(b.gameObject, "OnTriggerEnter2D", a);
                }
                else
                {
                    Tell(a.gameObject, "OnCollisionEnter2D", new Collision2D(b.gameObject, point));
                    Tell(b.gameObject, "OnCollisionEnter2D", new Collision2D(a.gameObject, point));
                }
            }
        }

        static void Tell(GameObject go, string message, params object[] args)
        {
            foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>())
            {
                Send(behaviour, message, args);
            }
        }

        /// <summary>Calls the script's method of that name, private or public, if it has one.</summary>
        internal static object Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            Type type = behaviour.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
            {
                method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(type, message)] = method;
            }
            if (method == null || method.GetParameters().Length != args.Length)
            {
                return null;
            }
            try
            {
                return method.Invoke(behaviour, args);
            }
            catch (TargetInvocationException e)
            {
                Report(behaviour, message, e.InnerException);
                return null;
            }
        }

        /// <summary>As in the engine, a script's exception is reported and the frame goes on.</summary>
        static void Report(MonoBehaviour behaviour, string where, Exception e) =>
            Console.Error.WriteLine($"{behaviour.GetType().Name}.{where} on {behaviour.name}: {e.GetType().Name}: {e.Message}");
    }
}
