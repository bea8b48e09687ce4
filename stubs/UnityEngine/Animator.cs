// Stand-in for the Unity engine's Animator (not the engine): bool parameters, and a controller
// that the example gives, saying which bool starts which state of a 1 s clip.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>Stand-in only: which bool leads to which state.</summary>
        public readonly Dictionary<string, string> controller = new Dictionary<string, string>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        string state;
        internal float time;

        public void SetBool(string name, bool value)
        {
            bool was = GetBool(name);
            bools[name] = value;
            if (!controller.TryGetValue(name, out var leadsTo))
                return;
            if (value && !was)
            {
                state = leadsTo;
                time = 0;
            }
            if (!value && state == leadsTo)
                state = null;
        }

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state, time);
    }

    public struct AnimatorStateInfo
    {
        readonly string state;

        /// <summary>Seconds in the state over the 1 s clip.</summary>
        public readonly float normalizedTime;

        internal AnimatorStateInfo(string state, float time)
        {
            this.state = state;
            normalizedTime = time;
        }

        public bool IsName(string name) => state != null && name == state;
    }
}
