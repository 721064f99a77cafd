// Stand-in for UnityEngine.Animator, AnimatorStateInfo, AnimatorControllerParameter(Type), RuntimeAnimatorController and StateMachineBehaviour (Unity engine; not on any registry).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }

    public class AnimatorControllerParameter
    {
        public string name;
        public AnimatorControllerParameterType type;
        public float defaultFloat;
        public int defaultInt;
        public bool defaultBool;
    }

    /// <summary>A controller asset. The controllers' graphs and clips do not exist here.</summary>
    public class RuntimeAnimatorController : Object
    {
    }

    public abstract class StateMachineBehaviour : Object
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public struct AnimatorStateInfo
    {
        internal string stateName;
        internal float enterTime;
        internal float stateSpeed;

        // Clips do not exist, so every state lasts one second.
        public float length { get { return 1f; } }
        public float speed { get { return stateSpeed; } }
        public float normalizedTime { get { return (Time.time - enterTime) * stateSpeed / length; } }

        public bool IsName(string name)
        {
            return stateName != null && (name == stateName || name == "Base Layer." + stateName);
        }
    }

    /// <summary>
    /// Keeps the parameters set on it (a parameter comes into being the first time it is set,
    /// since the controller graphs do not exist) and the current state of each layer. Play and
    /// CrossFade change the state and call OnStateExit / OnStateEnter on the StateMachineBehaviours
    /// the host attached to those states. Transitions are not evaluated: the host plays states and
    /// raises animation events (SendMessage) at the point the clip would.
    /// </summary>
    public class Animator : Behaviour
    {
        public float speed = 1f;
        // HOST API (not Unity's): the state a layer starts in and returns to on Rebind or a new controller.
        public string defaultState = "";

        RuntimeAnimatorController controller;
        readonly List<AnimatorControllerParameter> parameterList = new List<AnimatorControllerParameter>();
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly Dictionary<int, AnimatorStateInfo> layers = new Dictionary<int, AnimatorStateInfo>();
        readonly List<KeyValuePair<string, StateMachineBehaviour>> behaviours = new List<KeyValuePair<string, StateMachineBehaviour>>();

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return controller; }
            set
            {
                if (ReferenceEquals(controller, value)) return;
                controller = value;
                Rebind();
            }
        }

        public AnimatorControllerParameter[] parameters { get { return parameterList.ToArray(); } }

        // HOST API (not Unity's): attaches a StateMachineBehaviour to a state by name.
        public void AddStateBehaviour(string state, StateMachineBehaviour behaviour)
        {
            behaviours.Add(new KeyValuePair<string, StateMachineBehaviour>(state, behaviour));
        }

        public void SetBool(string name, bool value) { Set(name, AnimatorControllerParameterType.Bool, value); }
        public void SetFloat(string name, float value) { Set(name, AnimatorControllerParameterType.Float, value); }
        public void SetInteger(string name, int value) { Set(name, AnimatorControllerParameterType.Int, value); }
        public void SetTrigger(string name) { Set(name, AnimatorControllerParameterType.Trigger, true); }
        public void ResetTrigger(string name) { Set(name, AnimatorControllerParameterType.Trigger, false); }

        public bool GetBool(string name) { object v; return values.TryGetValue(name, out v) && v is bool b && b; }
        public float GetFloat(string name) { object v; return values.TryGetValue(name, out v) && v is float f ? f : 0f; }
        public int GetInteger(string name) { object v; return values.TryGetValue(name, out v) && v is int i ? i : 0; }

        void Set(string name, AnimatorControllerParameterType type, object value)
        {
            if (name == null) return;
            if (!values.ContainsKey(name))
                parameterList.Add(new AnimatorControllerParameter { name = name, type = type });
            else
            {
                // A parameter keeps its type; bools and triggers may be set through each other.
                var t = ParameterType(name);
                bool boolish = (t == AnimatorControllerParameterType.Bool || t == AnimatorControllerParameterType.Trigger) && value is bool;
                if (t != type && !boolish) return;
            }
            values[name] = value;
        }

        AnimatorControllerParameterType ParameterType(string name)
        {
            foreach (var p in parameterList) if (p.name == name) return p.type;
            return AnimatorControllerParameterType.Float;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo info;
            if (!layers.TryGetValue(layerIndex, out info))
                info = new AnimatorStateInfo { stateName = defaultState, enterTime = 0f, stateSpeed = speed };
            return info;
        }

        public void Play(string stateName, int layer = -1, float normalizedTime = 0f)
        {
            int l = layer < 0 ? 0 : layer;
            AnimatorStateInfo old = GetCurrentAnimatorStateInfo(l);
            var next = new AnimatorStateInfo { stateName = stateName, enterTime = Time.time - normalizedTime, stateSpeed = speed };
            foreach (var b in behaviours.ToArray()) if (b.Key == old.stateName) b.Value.OnStateExit(this, old, l);
            layers[l] = next;
            foreach (var b in behaviours.ToArray()) if (b.Key == stateName) b.Value.OnStateEnter(this, next, l);
        }

        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = 0f)
        {
            Play(stateName, layer, normalizedTimeOffset);
        }

        // Parameters go back to their defaults and every layer to its default state.
        public void Rebind()
        {
            foreach (var p in parameterList)
            {
                if (p.type == AnimatorControllerParameterType.Float) values[p.name] = p.defaultFloat;
                else if (p.type == AnimatorControllerParameterType.Int) values[p.name] = p.defaultInt;
                else values[p.name] = p.type == AnimatorControllerParameterType.Bool && p.defaultBool;
            }
            layers.Clear();
        }
    }
}
