// Stand-in for UnityEngine.GameObject, without a hierarchy.
namespace UnityEngine;

public class GameObject : Object
{
	public string tag = "Untagged";
	public Transform transform = new Transform();
	internal List<Component> components = new List<Component>();
	bool active = true;

	public bool activeSelf => active;

	public GameObject(string name)
	{
		this.name = name;
		Engine.objects.Add(this);
	}

	public T AddComponent<T>() where T : Component, new()
	{
		T c = new T();
		c.gameObject = this;
		components.Add(c);
		if (active)
			Engine.Wake(c);
		return c;
	}

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	/// <summary>Activation wakes the components; deactivation stops their coroutines and disables them.</summary>
	public void SetActive(bool value)
	{
		if (active == value)
			return;
		active = value;
		if (!value)
			Engine.Stop(r => r.owner.gameObject == this && !r.invoke);
		// Unlike Unity, OnEnable and OnDisable also go to components whose enabled is false.
		foreach (Component c in components.ToArray())
			if (value)
				Engine.Wake(c);
			else
				Engine.Send(c, "OnDisable");
	}
}
