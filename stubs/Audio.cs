using System.Collections.Generic;

/// <summary>
/// Stands in for the audio device behind the sound manager (the engine's sound system and the
/// machine's sound output). Nothing is heard: it keeps each sample and piece of music it was asked
/// to play, and the volumes it was given, so a caller can see them.
/// </summary>
internal static class AudioDevice
{
	internal static readonly List<int> PlayedSamples = new List<int>();

	internal static int Music = -1;

	internal static bool MusicLooping;

	internal static float MusicVolume = 1f;

	internal static float SampleVolume = 1f;

	internal static void PlaySample(int sample)
	{
		PlayedSamples.Add(sample);
	}

	internal static void PlayMusic(int music, bool looping)
	{
		Music = music;
		MusicLooping = looping;
	}

	internal static void SetMusicVolume(float volume)
	{
		MusicVolume = volume;
	}

	internal static void SetSampleVolume(float volume)
	{
		SampleVolume = volume;
	}
}
