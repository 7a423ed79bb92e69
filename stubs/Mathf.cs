// Stand-in for UnityEngine.Mathf.
namespace UnityEngine;

public static class Mathf
{
	public static int Min(int a, int b) => Math.Min(a, b);
	public static float Min(float a, float b) => Math.Min(a, b);
	public static int FloorToInt(float f) => (int)Math.Floor(f);
}
