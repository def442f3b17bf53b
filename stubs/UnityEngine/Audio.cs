// Stands in for Unity's engine (audio clips and sources) as plain state, nothing heard; not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		// Clips played with PlayClipAtPoint, for tests to read.
		public static readonly List<AudioClip> clipsPlayedAtPoint = new List<AudioClip>();
		public AudioClip clip;
		internal bool playing;
		public int playCount;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; playCount++; }
		public void Stop() { playing = false; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { clipsPlayedAtPoint.Add(clip); }
	}
}
