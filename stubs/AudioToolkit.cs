// Stand-in for the audio toolkit plug-in: a volume kept per category, and its random type.
using System.Collections.Generic;

public static class AudioController
{
	static readonly Dictionary<string, float> volumes = new Dictionary<string, float>();

	public static float GetCategoryVolume(string category) { return volumes.GetValueOrDefault(category, 1f); }

	public static void SetCategoryVolume(string category, float volume) { volumes[category] = volume; }
}

public class UnityRandom
{
	public UnityRandom(int seed) { }
}
