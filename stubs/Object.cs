// Stand-in for UnityEngine.Object: a destroyed object compares equal to null.
namespace UnityEngine;

public class Object
{
	public string name;
	internal bool destroyed;

	public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
	public static bool operator !=(Object a, Object b) => !(a == b);
	public static implicit operator bool(Object o) => o != null;

	/// <summary>Copies the original's GameObject and its components at position, in the original's active state.</summary>
	public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
	{
		GameObject from = ((Component)(Object)original).gameObject, go = new GameObject(from.name + "(Clone)");
		go.SetActive(false);
		go.tag = from.tag;
		go.transform.position = position;
		T copy = null;
		foreach (Component c in from.components)
		{
			Component k = c.CopyTo(go);
			if (c == (Object)original)
				copy = (T)(Object)k;
		}
		go.SetActive(from.activeSelf);
		return copy;
	}

	/// <summary>Removes the GameObject at the end of the frame.</summary>
	public static void Destroy(Object obj) => Engine.destroys.Add((GameObject)obj);

	public static Object[] FindObjectsOfType(System.Type type, bool includeInactive) =>
		Engine.objects.Where(g => includeInactive || g.activeSelf).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
}
