// Stands in for the Spine runtime plug-in so the scripts run here. Written from the scripts' calls,
// not the maker's code: it only keeps which animation plays on which track; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

/// <summary>The component that plays a skeleton's animations.</summary>
public class SkeletonAnimation : MonoBehaviour
{
	public string initialSkinName;
	public bool loop;
	public float timeScale = 1f;

	// What track 0 plays now, and the animation set on the component, which Reset goes back to.
	public string current;
	public string startAnimation;
	Spine.AnimationState _state;

	/// <summary>Made on first use; a copied component gets its own.</summary>
	public Spine.AnimationState state
	{
		get
		{
			if (_state == null || _state.owner != this)
				_state = new Spine.AnimationState(this);
			return _state;
		}
	}

	/// <summary>Reads what track 0 plays; setting it plays that animation on track 0 with loop.</summary>
	public string AnimationName
	{
		get { return current; }
		set
		{
			startAnimation = value;
			state.SetAnimation(0, value, loop);
		}
	}

	/// <summary>Rebuilds the skeleton: all tracks cleared, then the component's animation again.</summary>
	public void Reset()
	{
		_state = null;
		current = null;
		if (startAnimation != null)
			state.SetAnimation(0, startAnimation, loop);
	}
}

namespace Spine
{
	public class AnimationState
	{
		public readonly SkeletonAnimation owner;
		/// <summary>Track index to animation name (track 0 also sets the component's AnimationName).</summary>
		public readonly Dictionary<int, string> tracks = new Dictionary<int, string>();
		public readonly Dictionary<int, bool> loops = new Dictionary<int, bool>();

		public AnimationState(SkeletonAnimation owner)
		{
			this.owner = owner;
		}

		public void SetAnimation(int trackIndex, string animationName, bool loop)
		{
			tracks[trackIndex] = animationName;
			loops[trackIndex] = loop;
			if (trackIndex == 0 && owner != null)
				owner.current = animationName;
		}
	}

	public class SkeletonData
	{
	}

	public class Event
	{
	}
}
