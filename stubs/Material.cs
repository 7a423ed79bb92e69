// Stand-in for UnityEngine.Material: a colour only.
namespace UnityEngine;

public class Material : Object
{
	public Color color;
}
