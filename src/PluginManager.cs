using UnityEngine;

/// <summary>
/// The game service's leaderboard, the store page and the share pages.
/// </summary>
public class PluginManager : MonoBehaviour
{
	public static PluginManager Instance;

	public string LeaderBoardID;
	public string StoreURL;
	//the store URL and the text are added to these
	public string FacebookShareURL;
	public string ShareURL;

	void Awake()
	{
		Instance = this;
	}

	public void SubmitScoreToLeaderBoard(int score)
	{
		Social.ReportScore(score, LeaderBoardID, (bool success) => {});
	}

	public void OnClickLeaderBoard()
	{
		Social.ShowLeaderboardUI();
	}

	public void RateApp()
	{
		Application.OpenURL(StoreURL);
	}

	public void Share_GameScore_OnFB(int score)
	{
		Application.OpenURL(FacebookShareURL + System.Uri.EscapeDataString(StoreURL) + "&quote=" + System.Uri.EscapeDataString("My best score: " + score));
	}

	public void shareGame()
	{
		Application.OpenURL(ShareURL + System.Uri.EscapeDataString(StoreURL));
	}
}
