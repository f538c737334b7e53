// Stand-in for Unity's audio: clips with a length and sources that log what they play.
using System;

namespace UnityEngine
{
	public class AudioClip : Object {
		public float length;

		public AudioClip(string szName, float fLength) {
			name = szName;
			length = fLength;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool playOnAwake = true;
		float fEnd = float.MinValue;

		// Playing lasts the clip's length in scaled game time.
		public bool isPlaying { get { return enabled && Time.time < fEnd; } }

		// Unity starts a playOnAwake source each time it becomes active.
		void OnEnable() {
			if(playOnAwake)
				Play();
		}

		public void Play() {
			fEnd = float.MinValue;
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip audioClip) {
			if(audioClip == null)
				return;
			Debug.Log("Audio: " + audioClip.name);
			fEnd = MathF.Max(fEnd, Time.time + audioClip.length);
		}
	}
}
