using UnityEngine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the scene that example/ builds, through its own commands.
/// </summary>
public static class Game
{
	/// <summary>
	/// A new player's start: nothing saved, the run's tallies and the wait timer at their start, and
	/// past the first launch's storyboard.
	/// </summary>
	public static void Start()
	{
		PlayerPrefs.DeleteAll();
		PointsManager.Reset_SO();
		Program.Start();
		UI_WaitForAMinTimer.Instance.Reset_Dialog();
		Run("run 2.1", "key Escape", "run 0.1");
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	public static string Run(params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			foreach (string command in commands)
				Program.Run(command);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	/// <summary>The indices of the active canvases or dialogs.</summary>
	public static int[] Shown(List<GameObject> list) => Enumerable.Range(0, list.Count).Where(i => list[i].activeSelf).ToArray();

	public static T[] Active<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectsOfType(typeof(T), false).Cast<T>().ToArray();
}
