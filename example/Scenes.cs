// The host's scene builders: each scene is built in code from the scripts, with blank placeholder
// art (objects with circle colliders, no pictures). This file has the helpers the scenes share and
// the "Main" menu.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>The four scenes in build order: Application.loadedLevel and LoadLevel count in it.</summary>
        public static void Register()
        {
            SceneManager.AddScene("Main", BuildMain);
            SceneManager.AddScene("Game", BuildGame);
            SceneManager.AddScene("Tell", BuildTell);
            SceneManager.AddScene("footBall", BuildFootBall);
        }

        static void BuildMain()
        {
            GameObject loader = Make("LevelLoader", 0f, 0f);
            loader.AddComponent<LevelLoader>().anim = loader.AddComponent<Animator>();
            Clickable<LoadGame>(0f, 2f);
            Clickable<Tell>(0f, 0.5f);
            Clickable<ToFootBall>(0f, -1f);
            Clickable<Quit>(0f, -2.5f);
            Clickable<Choose_left>(-2f, -4f);
            Clickable<Choose_right>(2f, -4f);
            GameObject chooser = Make("Choose_Camera", 0f, 0f, -10f);
            chooser.AddComponent<Rigidbody2D>();
            chooser.AddComponent<Choose_Camera>();
            Make("mapValue", 0f, 0f).AddComponent<mapValue>();
        }

        /// <summary>An object of the scene at (x, y, z).</summary>
        static GameObject Make(string name, float x, float y, float z = 0f)
        {
            var go = new GameObject(name);
            go.transform.position = new Vector3(x, y, z);
            return go;
        }

        /// <summary>A child at a place relative to its parent, facing the parent's way.</summary>
        static GameObject Child(GameObject parent, string name, float x, float y)
        {
            var go = new GameObject(name);
            go.transform.parent = parent.transform;
            go.transform.localPosition = new Vector3(x, y, 0f);
            go.transform.localRotation = Quaternion.identity;
            return go;
        }

        static Collider2D Circle(GameObject go, float radius, bool trigger = false)
        {
            Collider2D collider = go.AddComponent<Collider2D>();
            collider.radius = radius;
            collider.isTrigger = trigger;
            return collider;
        }

        /// <summary>An object named as its script, with a collider to click and a click sound.</summary>
        static T Clickable<T>(float x, float y) where T : MonoBehaviour, new()
        {
            GameObject go = Make(typeof(T).Name, x, y);
            Circle(go, 0.4f, true);
            go.AddComponent<AudioSource>();
            return go.AddComponent<T>();
        }

        /// <summary>A UI button named as its script, on a panel or on its own.</summary>
        static void UIButton<T>(GameObject panel, float x, float y) where T : MonoBehaviour, new()
        {
            GameObject go = panel == null ? Make(typeof(T).Name, x, y) : Child(panel, typeof(T).Name, x, y);
            go.AddComponent<Button>();
            go.AddComponent<AudioSource>();
            go.AddComponent<T>();
        }

        /// <summary>A menu panel that slides, with its script.</summary>
        static GameObject Panel<T>(float x, float y) where T : MonoBehaviour, new()
        {
            GameObject panel = Make(typeof(T).Name, x, y);
            panel.AddComponent<Rigidbody2D>();
            panel.AddComponent<T>();
            return panel;
        }

        static Text Label(string name, float x, float y)
        {
            return Make(name, x, y).AddComponent<Text>();
        }

        /// <summary>A prefab that removes itself after its lifetime.</summary>
        static GameObject Effect(string name, float lifetime)
        {
            GameObject effect = GameObject.Prefab(name);
            effect.AddComponent<DestroyByTime>().lifetime = lifetime;
            return effect;
        }

        /// <summary>A pointer prefab named as its script, with its child Direction a little ahead.</summary>
        static GameObject Pointer<T>() where T : MonoBehaviour, new()
        {
            GameObject pointer = GameObject.Prefab(typeof(T).Name);
            Wire(pointer.AddComponent<T>(), "Direction", Child(pointer, "Direction", 0f, 0.5f).transform);
            return pointer;
        }

        static AudioClip[] Clips(params string[] names) => System.Array.ConvertAll(names, n => new AudioClip(n));

        /// <summary>Sets a script's public field that the many piece scripts share by name.</summary>
        static void Wire(Component script, string field, object value)
        {
            FieldInfo info = script.GetType().GetField(field) ?? throw new System.MissingFieldException(script.GetType().Name, field);
            info.SetValue(script, value);
        }
    }
}
