// Stand-in for UnityEngine.Transform: a position only.
namespace UnityEngine;

public class Transform
{
	public Vector3 position;
}
