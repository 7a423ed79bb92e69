using UnityEngine;

/// <summary>
/// Signs the player in to the game service.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager Instance;

	void Awake()
	{
		Instance = this;
		Social.localUser.Authenticate((bool success) => {});
	}

	public bool isPlayerAuth()
	{
		return Social.localUser.authenticated;
	}
}
