// Stand-in for UnityEngine.Application: a scene loads at the frame's end; a URL is printed.
namespace UnityEngine;

public static class Application
{
	public static string loadedLevelName;

	public static void LoadLevel(string name) => Engine.sceneToLoad = name;

	public static void OpenURL(string url) => Console.WriteLine("open URL: " + url);
}
