// Stand-in for UnityEngine.Quaternion: nothing here rotates.
namespace UnityEngine;

public struct Quaternion
{
	public static Quaternion identity => new Quaternion();
}
