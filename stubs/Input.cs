// Stand-in for UnityEngine.Input: keys come from the host (Engine.PressKey).
namespace UnityEngine;

public static class Input
{
	public static bool GetKeyDown(KeyCode key) => Engine.down.Contains(key);
}
