// Stand-in for UnityEngine.Time: a frame is 1/60 s, scaled.
namespace UnityEngine;

public static class Time
{
	public static float timeScale = 1;
	public static float deltaTime => timeScale / 60f;
}
