// Stand-in for UnityEngine.Random.
namespace UnityEngine;

public static class Random
{
	static System.Random random = new System.Random();

	/// <summary>From min up to, not including, max.</summary>
	public static int Range(int min, int max) => random.Next(min, max);
}
