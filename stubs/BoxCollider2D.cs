// Stand-in for UnityEngine.BoxCollider2D: an axis-aligned box.
namespace UnityEngine;

public class BoxCollider2D : Collider2D
{
	public Vector2 size;

	internal bool Overlaps(BoxCollider2D o)
	{
		Vector3 a = transform.position, b = o.transform.position;
		return Math.Abs(a.x + offset.x - b.x - o.offset.x) * 2 < size.x + o.size.x
			&& Math.Abs(a.y + offset.y - b.y - o.offset.y) * 2 < size.y + o.size.y;
	}
}
