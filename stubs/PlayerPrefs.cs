// Stand-in for UnityEngine.PlayerPrefs: kept in a file in the working directory.
namespace UnityEngine;

public static class PlayerPrefs
{
	const string File = "playerprefs.txt";
	static Dictionary<string, int> values;

	static Dictionary<string, int> Values => values ??= System.IO.File.Exists(File)
		? System.IO.File.ReadAllLines(File).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
		: new Dictionary<string, int>();

	public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out int v) ? v : defaultValue;

	/// <summary>
	/// Unlike Unity, a value set without Save is lost when the program ends.
	/// </summary>
	public static void SetInt(string key, int value) => Values[key] = value;

	public static void Save() => System.IO.File.WriteAllLines(File, Values.Select(p => p.Key + "=" + p.Value));

	public static void DeleteAll()
	{
		values = new Dictionary<string, int>();
		System.IO.File.Delete(File);
	}
}
