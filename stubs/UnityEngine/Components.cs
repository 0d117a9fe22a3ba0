// Stand-in for the Unity engine: sound, animation and trail components. Nothing is heard or drawn;
// each keeps the state that its callers set, for a host to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>Host part: a named clip with no sound in it.</summary>
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        /// <summary>Host part: how many times Play was called.</summary>
        public int playCount { get; private set; }

        public void Play()
        {
            playCount++;
        }
    }

    public class Animator : Component
    {
        Dictionary<string, bool> values = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => values[name] = value;

        /// <summary>A trigger reads as a bool that is set.</summary>
        public void SetTrigger(string name) => values[name] = true;

        public bool GetBool(string name) => values.TryGetValue(name, out bool value) && value;

        internal override Component CopyFor(GameObject owner)
        {
            var copy = (Animator)base.CopyFor(owner);
            copy.values = new Dictionary<string, bool>(values);
            return copy;
        }
    }

    public class TrailRenderer : Component
    {
        public bool enabled = true;
    }
}
