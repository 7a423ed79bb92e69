using UnityEngine;

/// <summary>
/// The run's tallies. Static, so that Play Again's scene reload keeps them.
/// </summary>
public class PointsManager : MonoBehaviour
{
	public static PointsManager Instance;

	//gems of this life, one per passed object
	private static int TotalPoints = 0;
	//the player's furthest x in this life, 1 unit = 1 m
	private static float Distance = 0.0f;
	//distance banked by the earlier lives of this run
	private static float BankedDistance = 0.0f;
	private static int RequiredJemsToPlayAgain = 10;

	void Awake()
	{
		Instance = this;
	}

	void Update()
	{
		if(Player.Instance.transform.position.x > Distance)
			Distance = Player.Instance.transform.position.x;
	}

	public void IncrementPoints()
	{
		++TotalPoints;
	}

	public int GetTotalPoints()
	{
		return TotalPoints;
	}

	public int getDistanceTravelled_ForDisplay()
	{
		return Mathf.FloorToInt(BankedDistance + Distance);
	}

	public int getTotalScore()
	{
		return getDistanceTravelled_ForDisplay() + TotalPoints;
	}

	public int getRequiredJemsToPlayAgain()
	{
		return RequiredJemsToPlayAgain;
	}

	public void incrementJemsPlayingAgain()
	{
		RequiredJemsToPlayAgain += 10;
	}

	/// <summary>
	/// Banks this life's distance and zeroes the gems, which game over already added to the saved total.
	/// </summary>
	public void Reset_For_PlayAgain()
	{
		BankedDistance += Distance;
		Distance = 0.0f;
		TotalPoints = 0;
	}

	public static void Reset_SO()
	{
		TotalPoints = 0;
		Distance = 0.0f;
		BankedDistance = 0.0f;
		RequiredJemsToPlayAgain = 10;
	}
}
