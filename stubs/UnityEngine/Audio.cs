// Stand-in for Unity's engine API (no Unity code): audio without sound — AudioClip (length in samples),
// AudioSource (play state; position advances with AudioSettings.dspTime, the unscaled clock, wraps when
// looping and stops at the clip's end), AudioSettings, and UnityEngine.Audio's AudioMixer/AudioMixerSnapshot.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public int samples { get; private set; }
		public int channels { get; private set; }
		public int frequency { get; private set; }
		public float length { get { return frequency == 0 ? 0f : (float)samples / frequency; } }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
		}
	}

	public static class AudioSettings
	{
		public static double dspTime { get { return Time.unscaledD; } }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop, mute;
		bool playing, paused;
		double startDsp, endDsp = double.MaxValue, pausedAt;

		// Seconds into the clip now, or -1 once (or while) it is not sounding.
		double Position()
		{
			if (paused) return pausedAt;
			if (!playing) return -1;
			double now = AudioSettings.dspTime, len = clip == null ? 0 : clip.length, pos = now - startDsp;
			if (now >= endDsp || len <= 0 || (!loop && pos >= len)) { playing = false; return -1; }
			if (pos < 0) return 0;
			return loop ? pos % len : pos;
		}

		public bool isPlaying { get { return Position() >= 0 && !paused; } }
		public int timeSamples
		{
			get { double p = Position(); return p <= 0 || clip == null ? 0 : (int)(p * clip.frequency); }
		}

		public void Play() { PlayScheduled(AudioSettings.dspTime); }
		public void PlayScheduled(double time) { playing = true; paused = false; startDsp = time; endDsp = double.MaxValue; }
		public void SetScheduledEndTime(double time) { endDsp = time; }
		public void Stop() { playing = paused = false; }
		public void Pause()
		{
			double p = Position();
			if (p < 0) return;
			pausedAt = p; paused = true;
		}
		public void UnPause()
		{
			if (!paused) return;
			paused = false;
			startDsp = AudioSettings.dspTime - pausedAt;
		}
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { }
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		readonly Dictionary<string, float> values = new Dictionary<string, float>();
		public bool SetFloat(string name, float value) { values[name] = value; return true; }
		public bool GetFloat(string name, out float value) { return values.TryGetValue(name, out value); }
	}

	public class AudioMixerSnapshot : Object
	{
		public void TransitionTo(float timeToReach) { }
	}
}
