// Stands in for Unity's engine (legacy Animation and Animator) as plain state; not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		public float length = 0.5f;
	}

	// A played animation counts as playing for its length (0.5 s scaled time by default) divided by its speed.
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		internal string current;
		internal float endTime = float.NegativeInfinity;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out var s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public bool Play(string animation)
		{
			AnimationState s = this[animation];
			current = animation;
			endTime = Time.time + s.length / (s.speed != 0 ? System.Math.Abs(s.speed) : 1f);
			return true;
		}
		public bool isPlaying { get { return Time.time < endTime; } }
		public bool IsPlaying(string name) { return current == name && isPlaying; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out var b) && b; }
	}
}
