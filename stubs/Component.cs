// Stand-in for UnityEngine.Component.
namespace UnityEngine;

public class Component : Object
{
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	internal bool awoken, started;

	internal Component CopyTo(GameObject go)
	{
		Component c = (Component)MemberwiseClone();
		c.gameObject = go;
		c.awoken = c.started = false;
		go.components.Add(c);
		return c;
	}
}
