// Plays the program as a player would: it starts as the program does, then clicks and waits.
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Play
    {
        /// <summary>Starts the program at its "Main" menu.</summary>
        public static void Start() => Example.Program.Start();

        public static GameObject Find(string name) => GameObject.Find(name);

        public static void Click(string name) => Runtime.Click(Find(name) ?? throw new ArgumentException(name + " is not in the scene"));

        public static void Wait(float seconds) => Runtime.Run(seconds);

        /// <summary>The object's position, or throws if it is gone.</summary>
        public static Vector3 At(string name) => (Find(name) ?? throw new ArgumentException(name + " is not in the scene")).transform.position;

        public static void Near(float x, float y, string name)
        {
            Vector3 p = At(name);
            Assert.True(Math.Abs(p.x - x) < 0.2f && Math.Abs(p.y - y) < 0.2f, $"{name} is at {p}, not near ({x}, {y})");
        }

        /// <summary>From "Main", starts a battle and waits for "Game" to load.</summary>
        public static void Battle()
        {
            Start();
            Click("LoadGame");
            Wait(1.1f);
        }

        /// <summary>The object's turn about z, in degrees from -180 to 180.</summary>
        public static float Turn(string name)
        {
            Quaternion q = Find(name).transform.rotation;
            return Normal((float)(2.0 * Math.Atan2(q.z, q.w) * 180.0 / Math.PI));
        }

        static float Normal(float degrees) => (degrees % 360f + 540f) % 360f - 180f;

        /// <summary>
        /// Clicks the piece, watches its pointer swing until it points that many degrees off the
        /// piece's facing (anticlockwise when positive), clicks the piece again and waits out the dash.
        /// </summary>
        public static void Dash(string piece, float degrees = 0f)
        {
            Click(piece);
            Aim(piece, Stick(piece, "stick"), degrees);
        }

        /// <summary>The archer's Move option, aimed and dashed as Dash does.</summary>
        public static void ArcherMove(string archer, float degrees = 0f)
        {
            Click(archer);
            Click(archer + "Move");
            Aim(archer, Stick(archer, "stick"), degrees);
        }

        /// <summary>The archer's Shoot option: the bow swings, and the second click looses the arrow.</summary>
        public static void ArcherShoot(string archer, float degrees = 0f)
        {
            Click(archer);
            Click(archer + "Shoot");
            Aim(archer, Stick(archer, "Bow"), degrees);
        }

        static void Aim(string piece, string pointer, float degrees)
        {
            Swing(pointer, piece, degrees, 1f);
            Click(piece);
            Wait(1f);
        }

        /// <summary>Runs frames until the pointer is within the tolerance of that many degrees off the piece's facing, then one more.</summary>
        static void Swing(string pointer, string piece, float degrees, float tolerance)
        {
            while (Math.Abs(Normal(Turn(pointer) - Turn(piece) - degrees)) > tolerance)
            {
                Runtime.Step();
            }
            Runtime.Step();
        }

        /// <summary>
        /// Football: presses and releases the player's button to show its stick, watches the stick
        /// turn until it points that many degrees off the player's facing, then presses again (the
        /// player turns that way, and shoots if it holds the ball) and holds the button that long.
        /// </summary>
        public static void Steer(string button, string player, float degrees, float hold)
        {
            Click(button);
            Swing(Stick(player, "stick"), player, degrees, 1.5f);
            Runtime.Press(Find(button));
            Wait(hold);
            Runtime.Release(Find(button));
        }

        /// <summary>The name of a prefab that the piece's script holds in that field.</summary>
        static string Stick(string piece, string field)
        {
            foreach (MonoBehaviour script in Find(piece).GetComponents<MonoBehaviour>())
            {
                FieldInfo info = script.GetType().GetField(field);
                if (info != null)
                {
                    return ((GameObject)info.GetValue(script)).name;
                }
            }
            throw new ArgumentException(piece + " has no " + field);
        }
    }
}
