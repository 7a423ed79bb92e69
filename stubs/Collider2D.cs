// Stand-in for UnityEngine.Collider2D.
namespace UnityEngine;

public class Collider2D : Behaviour
{
	public bool isTrigger;
	public Vector2 offset;
}
