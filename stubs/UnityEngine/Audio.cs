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
		public int frequency { get; private set; }
		public float length { get { return frequency == 0 ? 0f : (float)samples / frequency; } }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, samples = lengthSamples, frequency = frequency };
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
		double startAt, offset, endAt = double.MaxValue, cue;   // sounding from startAt (dsp time) at offset seconds into the clip

		// Seconds into the clip now (it stops itself at its end or its scheduled end), or -1 when it is not playing.
		double Position()
		{
			if (paused) return offset;
			if (!playing) return -1;
			double now = AudioSettings.dspTime, len = clip == null ? 0 : clip.length;
			double pos = offset + Math.Max(0, now - startAt);
			if (now >= endAt || len <= 0 || (!loop && pos >= len)) { Stop(); return -1; }
			return loop ? pos % len : pos;
		}

		public bool isPlaying { get { return Position() >= 0 && !paused; } }
		public float time
		{
			get { double p = Position(); return (float)(p < 0 ? cue : p); }
			set
			{
				if (paused) offset = value;
				else if (Position() >= 0) { offset = value; startAt = Math.Max(startAt, AudioSettings.dspTime); }
				else cue = value;
			}
		}
		public int timeSamples { get { return clip == null ? 0 : (int)(time * clip.frequency); } }

		public void Play() { PlayScheduled(AudioSettings.dspTime); }
		public void PlayScheduled(double dspTime)
		{
			playing = true; paused = false;
			startAt = dspTime; offset = cue; cue = 0; endAt = double.MaxValue;
		}
		public void SetScheduledEndTime(double dspTime) { endAt = dspTime; }
		public void Stop() { playing = paused = false; cue = 0; }
		public void Pause()
		{
			double p = Position();
			if (p < 0 || paused) return;
			offset = p; paused = true;
		}
		public void UnPause()
		{
			if (!paused) return;
			paused = false;
			startAt = AudioSettings.dspTime;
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
