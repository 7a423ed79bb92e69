using UnityEngine;

/// <summary>
/// Follows the player's x, but not past the end of the last object the player finished.
/// </summary>
public class PlayerFollower : MonoBehaviour
{
	public static PlayerFollower Instance;

	private float LastBound = 0.0f;

	void Awake()
	{
		Instance = this;
	}

	void LateUpdate()
	{
		Vector3 pos = transform.position;
		pos.x = Mathf.Min(Player.Instance.transform.position.x, LastBound);
		transform.position = pos;
	}

	public void UpdatePlayerFollowLastBound(float bound)
	{
		LastBound = bound;
	}
}
