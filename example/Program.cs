// The host's part, the start of the program: builds the scenes, loads "Main", and runs it from
// commands typed one a line (see README.md).
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Main plays from the console; Run takes any reader and writer, so a file of commands can
        /// drive the same loop.
        /// </summary>
        public static void Main() => Run(Console.In, Console.Out);

        /// <summary>Registers the scenes in build order and loads "Main".</summary>
        public static void Start()
        {
            Runtime.Reset();
            Scenes.Register();
            SceneManager.LoadScene("Main");
            Runtime.Step();
        }

        public static void Run(TextReader input, TextWriter output)
        {
            Start();
            string line;
            // Each line is trimmed and run in turn; the quit request is checked after every
            // command, so no line after a quit is read.
            while ((line = input.ReadLine()) != null)
            {
                Command(line.Trim(), output);
                if (Application.quitRequested)
                {
                    output.WriteLine("Application.Quit: the game quits.");
                    return;
                }
            }
            output.WriteLine("End of input: the game quits.");
        }

        static void Command(string line, TextWriter output)
        {
            // Runs of spaces collapse and a blank line does nothing; a name with a space in it
            // can't be given, since click, down, up and show take exactly two words.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return;
            }
            string verb = words[0];
            string name = words.Length > 1 ? words[1] : null;
            if (verb == "show" && name == null)
            {
                ShowScene(output);
                return;
            }
            // TryNumber fails on a missing or malformed number, and then "wait" falls through to
            // the unknown-command reply, as does "axis" without exactly a name and a value.
            if (verb == "wait" && TryNumber(name, out float seconds))
            {
                Runtime.Run(seconds);
                return;
            }
            if (verb == "axis" && words.Length == 3 && TryNumber(words[2], out float value))
            {
                Input.SetAxis(name, value);
                return;
            }
            // && binds tighter than ||, so this rejects any other verb and any of these four with
            // other than one name: "click" alone or "up a b" is unknown.
            if (verb != "click" && verb != "down" && verb != "up" && verb != "show" || words.Length != 2)
            {
                output.WriteLine($"Unknown command: {line}");
                return;
            }
            // Find gives the first live scene object of that name, so of two alike only the first
            // can be reached, and prefabs are never found.
            GameObject go = GameObject.Find(name);
            if (go == null)
            {
                output.WriteLine($"No object named {name} in the scene.");
            }
            else if (verb == "click")
            {
                Runtime.Click(go);
            }
            else if (verb == "down")
            {
                Runtime.Press(go);
            }
            else if (verb == "up")
            {
                Runtime.Release(go);
            }
            else
            {
                ShowObject(go, output);
            }
        }

        static bool TryNumber(string text, out float value) =>
            float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

        static void ShowScene(TextWriter output)
        {
            output.WriteLine($"Scene {SceneManager.activeScene}, {Runtime.time:0.00} s");
            foreach (GameObject go in Runtime.sceneObjects)
            {
                Text text = go.GetComponent<Text>();
                if (text != null)
                {
                    // Texts come first with their line breaks shown as " / ", so each stays on one
                    // output line; every object follows with its position.
                    output.WriteLine($"  Text {go.name}: {text.text.Replace("\n", " / ")}");
                }
            }
            foreach (GameObject go in Runtime.sceneObjects)
            {
                output.WriteLine($"  {go.name} {go.transform.position}");
            }
        }

        static void ShowObject(GameObject go, TextWriter output)
        {
            output.WriteLine($"{go.name} position {go.transform.position} rotation {go.transform.rotation}");
            foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
            {
                output.Write($"  {script.GetType().Name}:");
                // Only public instance fields declared on the script's own class are listed, so
                // inherited fields and properties are left out.
                foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    output.Write($" {field.Name}={Describe(field.GetValue(script))}");
                }
                output.WriteLine();
            }
        }

        /// <summary>
        /// Unity objects print as their names, lists and arrays as bracketed lists of their items,
        /// so audios reads "[move, bow]", null as "none", and the rest in the invariant culture.
        /// </summary>
        static string Describe(object value)
        {
            if (value is UnityEngine.Object obj)
            {
                return obj.name;
            }
            if (value is IList list)
            {
                var parts = new string[list.Count];
                for (int n = 0; n < list.Count; n++)
                {
                    parts[n] = Describe(list[n]);
                }
                return "[" + string.Join(", ", parts) + "]";
            }
            return value == null ? "none" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
