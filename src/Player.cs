using UnityEngine;

/// <summary>
/// The player, tagged "Player". Its running is not in these scripts.
/// </summary>
public class Player : MonoBehaviour
{
	public static Player Instance;

	void Awake()
	{
		Instance = this;
	}
}
