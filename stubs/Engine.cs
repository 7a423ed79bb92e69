// Stand-in for Unity's player loop, scene loading and message calls. The host drives it.
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
	internal static List<GameObject> objects = new List<GameObject>();
	internal static List<Coroutine> routines = new List<Coroutine>();
	internal static List<GameObject> destroys = new List<GameObject>();
	internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
	internal static string sceneToLoad;
	internal static int frame;
	static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
	static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

	public static void RegisterScene(string name, Action build) => scenes[name] = build;

	/// <summary>The key is down in the next frame.</summary>
	public static void PressKey(KeyCode key) => pressed.Add(key);

	/// <summary>One frame of 1/60 s.</summary>
	public static void Frame()
	{
		frame++;
		(down, pressed) = (pressed, down);
		pressed.Clear();
		ForEach(b => { if (!b.started) { b.started = true; Send(b, "Start"); } });
		Triggers();
		ForEach(b => Send(b, "Update"));
		foreach (Coroutine r in routines.ToArray())
			if (!r.done)
				r.Tick();
		ForEach(b => Send(b, "LateUpdate"));
		foreach (GameObject go in destroys.ToArray())
			DestroyNow(go);
		destroys.Clear();
		if (sceneToLoad != null)
		{
			Application.loadedLevelName = sceneToLoad;
			sceneToLoad = null;
			foreach (GameObject go in objects.ToArray())
				DestroyNow(go);
			touching.Clear();
			scenes[Application.loadedLevelName]();
		}
	}

	static void ForEach(Action<MonoBehaviour> message)
	{
		// Unlike Unity, a MonoBehaviour whose enabled is false still gets Start, Update and
		// LateUpdate.
		foreach (GameObject go in objects.ToArray())
			foreach (Component c in go.components.ToArray())
				if (go.activeSelf && !go.destroyed && c is MonoBehaviour b)
					message(b);
	}

	/// <summary>A trigger box that starts to overlap another collider tells its components.</summary>
	static void Triggers()
	{
		BoxCollider2D[] boxes = objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<BoxCollider2D>()).ToArray();
		foreach (BoxCollider2D t in boxes.Where(b => b.isTrigger))
			foreach (BoxCollider2D o in boxes)
			{
				// Unlike Unity, only the trigger's own components get OnTriggerEnter2D, no
				// Rigidbody2D is needed and OnTriggerExit2D is never sent.
				if (o == t || !t.Overlaps(o))
					touching.Remove((t, o));
				else if (touching.Add((t, o)))
					foreach (Component c in t.gameObject.components.ToArray())
						Send(c, "OnTriggerEnter2D", o);
			}
	}

	/// <summary>
	/// Unlike Unity, no OnDestroy message is sent.
	/// </summary>
	static void DestroyNow(GameObject go)
	{
		if (go.destroyed)
			return;
		go.SetActive(false);
		Stop(r => r.owner.gameObject == go);
		go.destroyed = true;
		go.components.ForEach(c => c.destroyed = true);
		objects.Remove(go);
	}

	internal static void Wake(Component c)
	{
		if (!c.awoken)
		{
			c.awoken = true;
			Send(c, "Awake");
		}
		Send(c, "OnEnable");
	}

	internal static void Stop(Predicate<Coroutine> which)
	{
		foreach (Coroutine r in routines.ToArray())
			if (which(r))
				r.Stop();
	}

	/// <summary>Calls a message method at any access level. As in Unity, an exception is logged and the frame goes on.</summary>
	internal static void Send(Component c, string message, params object[] args)
	{
		try
		{
			c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
		}
		catch (TargetInvocationException e)
		{
			Debug.Log(e.InnerException);
		}
	}
}
