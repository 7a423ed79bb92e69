// Stand-in for UnityEngine.Screen: the host sets the size.
namespace UnityEngine;

public static class Screen
{
	public static int width, height;
}
