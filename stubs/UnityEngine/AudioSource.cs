// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Plays nothing; records the clips it was asked to play.
	/// </summary>
	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		public bool isPlaying;
		public List<AudioClip> played = new List<AudioClip>();
		float _volume = 1;

		public float volume {
			get { return _volume; }
			set { _volume = Mathf.Clamp(value, 0, 1); }
		}

		public void Play() {
			isPlaying = true;
			played.Add(clip);
		}

		public void Stop() {
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip) {
			played.Add(clip);
		}
	}
}
