/*
 * Drives the engine from standard input. Start registers one builder under both scene names, asks
 * for "HomeScreen" and steps two frames; Main then hands each line to Run until input ends. Run
 * turns a line into frames, key presses, reflective method calls or a state dump. It prints any
 * exception, so one bad command does not end the session. Show reads the components' static
 * Instance fields, so it relies on a loaded scene.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The host's part: builds the scene, loads "HomeScreen" and runs the typed commands, one a line.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Start()
	{
		Engine.RegisterScene("HomeScreen", SceneBuilder.Build);
		Engine.RegisterScene("Run", SceneBuilder.Build);
		Screen.width = 1280;
		Screen.height = 720;
		Application.LoadLevel("HomeScreen");
		// The load, then the scene's first frame.
		Engine.Frame();
		Engine.Frame();
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.FirstOrDefault())
			{
				case "click":
					// The words after the method are parsed as ints and boxed, so "click
					// PluginManager.SubmitScoreToLeaderBoard 5" calls it with 5; a non-number
					// throws and is reported below.
					Click(words[1], words.Skip(2).Select(n => (object)int.Parse(n)).ToArray());
					break;
				case "key":
					// The key counts as down only during the next Engine.Frame, so a run or move
					// must follow.
					Engine.PressKey(Enum.Parse<KeyCode>(words[1]));
					break;
				case "move":
					float x = float.Parse(words[1]);
					// The player runs one unit a frame, so that the triggers on the way fire.
					while (Player.Instance.transform.position.x != x)
					{
						Vector3 pos = Player.Instance.transform.position;
						// Steps one unit toward x and snaps on the last step, so the exact != test
						// ends: from 0 to 2.5 the x goes 1, 2, 2.5.
						pos.x = Math.Abs(x - pos.x) <= 1 ? x : pos.x + Math.Sign(x - pos.x);
						Player.Instance.transform.position = pos;
						Engine.Frame();
					}
					break;
				case "run":
					// Seconds become 1/60 s frames, rounded: "run 0.5" steps 30 frames, and zero
					// or a negative time steps none.
					for (int i = (int)Math.Round(float.Parse(words[1]) * 60); i > 0; --i)
						Engine.Frame();
					break;
				case "show":
					Show();
					break;
				case null:
					break;
				default:
					Console.WriteLine("unknown command " + words[0] + ": use click, key, move, run or show");
					break;
			}
		}
		catch (Exception e)
		{
			// MethodInfo.Invoke wraps an exception thrown by the method in
			// TargetInvocationException, so the inner message is the useful one.
			Console.WriteLine(line + ": " + (e.InnerException ?? e).Message);
		}
	}

	/// <summary>Calls a public method of the scene's active component of that type, as a button would.</summary>
	static void Click(string typeAndMethod, object[] args)
	{
		string[] parts = typeAndMethod.Split('.');
		// The type is found by name in the scripts' assembly, and only an active component
		// qualifies; with several, the first is used.
		Type type = typeof(UI_Manager).Assembly.GetType(parts[0]) ?? throw new ArgumentException("no script named " + parts[0]);
		Object target = Object.FindObjectsOfType(type, false).FirstOrDefault() ?? throw new ArgumentException("no active " + parts[0] + " in the scene");
		MethodInfo method = type.GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance) ?? throw new ArgumentException("no public method " + parts[1]);
		method.Invoke(target, args);
	}

	static string Names(IEnumerable<GameObject> objects) => string.Join(", ", objects.Where(go => go.activeSelf).Select(go => go.name));

	/// <summary>
	/// Only active components count, so the inactive prefabs made by SceneBuilder are left out.
	/// </summary>
	static string Xs<T>() where T : MonoBehaviour => string.Join(" ", Object.FindObjectsOfType(typeof(T), false).Select(c => ((T)c).transform.position.x));

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName + ", time scale " + Time.timeScale);
		Console.WriteLine("canvases: " + Names(UI_Manager.Instance.m_UICanvasList));
		Console.WriteLine("dialogs: " + Names(UI_Manager.Instance.m_UIDialogList));
		Console.WriteLine("panels: " + Names(SceneBuilder.Panels));
		foreach (Text text in Object.FindObjectsOfType(typeof(Text), false))
			Console.WriteLine("  " + text.gameObject.name + " \"" + text.text + "\" size " + text.fontSize);
		foreach (Animator animator in Object.FindObjectsOfType(typeof(Animator), false).Where(a => ((Animator)a).state != null))
			Console.WriteLine("animator " + animator.gameObject.name + ": " + animator.state);
		Console.WriteLine("player x " + Player.Instance.transform.position.x + ", follower x " + PlayerFollower.Instance.transform.position.x);
		Console.WriteLine("blocks x: " + Xs<MyBlock>());
		Console.WriteLine("objects x: " + Xs<MyObject>());
		Console.WriteLine("background " + ColorManager.Instance.Background_Material.color);
		Console.WriteLine("saved: gems " + PlayerPrefManager.Instance.GetTotalJems() + ", best score " + PlayerPrefManager.Instance.GetBestScore() + ", launches " + PlayerPrefManager.Instance.GetGameLaunches());
	}
}
