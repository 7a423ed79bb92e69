// Stand-in for UnityEngine.Debug: prints.
namespace UnityEngine;

public static class Debug
{
	public static void Log(object message) => Console.WriteLine(message);
}
