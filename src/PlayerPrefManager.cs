using UnityEngine;

/// <summary>
/// The saved values, over PlayerPrefs.
/// </summary>
public class PlayerPrefManager : MonoBehaviour
{
	public static PlayerPrefManager Instance;

	// Static, since every scene load wakes this again: one launch is counted per app run.
	private static bool IsLaunchCounted = false;

	void Awake()
	{
		Instance = this;
		if(IsLaunchCounted == false)
		{
			IsLaunchCounted = true;
			SetInt("GameLaunches", GetGameLaunches() + 1);
		}
	}

	void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.Save();
	}

	public int GetGameLaunches()
	{
		return PlayerPrefs.GetInt("GameLaunches");
	}

	public int GetBestScore()
	{
		return PlayerPrefs.GetInt("BestScore");
	}

	public void SetBestScore(int score)
	{
		SetInt("BestScore", score);
	}

	public int GetTotalJems()
	{
		return PlayerPrefs.GetInt("TotalJems");
	}

	public void SetTotalJems(int jems)
	{
		SetInt("TotalJems", jems);
	}
}
