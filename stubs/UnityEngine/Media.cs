// Stand-in for Unity's animation and sound (UnityEngine: Animation, AnimationState, AnimationClip,
// AudioSource, AudioClip). Clips are blank placeholder art with a length: a state's time runs by its speed
// while it plays, and nothing is drawn. AudioSource plays nothing: there is no sound device here.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length { get; set; }
	}

	public class AnimationState
	{
		public float speed = 1f;
		public float time;
		public float length;
		internal bool playing;
	}

	public class Animation : Behaviour
	{
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		private string defaultClip;

		public AnimationState this[string name] { get { return states.TryGetValue(name, out AnimationState s) ? s : null; } }

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { length = clip.length };
			if (defaultClip == null) defaultClip = newName;
		}

		public bool IsPlaying(string name) { return this[name] != null && this[name].playing; }

		public bool Play() { return defaultClip != null && Play(defaultClip); }

		// Plays the state, stopping the others.
		public bool Play(string animation)
		{
			if (!states.ContainsKey(animation)) return false;
			foreach (var entry in states) entry.Value.playing = entry.Key == animation;
			return true;
		}

		public void CrossFade(string animation) { Play(animation); }

		internal void Advance(float deltaTime)
		{
			foreach (AnimationState s in states.Values) if (s.playing) s.time += s.speed * deltaTime;
		}

		internal override Component CopyFor(GameObject owner)
		{
			var c = (Animation)base.CopyFor(owner);
			c.states = new Dictionary<string, AnimationState>();
			foreach (var entry in states) c.states[entry.Key] = new AnimationState { speed = entry.Value.speed, time = entry.Value.time, length = entry.Value.length };
			return c;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;

		public void Play() { }
		public void Stop() { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
	}
}
