using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows Unity Ads videos. A plain class: getInstance gives the one instance.
/// </summary>
public class UnityAdWrapper
{
	private static UnityAdWrapper Instance;

	public static UnityAdWrapper getInstance()
	{
		if(Instance == null)
			Instance = new UnityAdWrapper();
		return Instance;
	}

	public void ShowVideoAD_withoutSkip_GameOver()
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult_GameOver;
		Advertisement.Show("rewardedVideo", options);
	}

	//the watched video earns the collect-gems dialog
	void HandleShowResult_GameOver(ShowResult result)
	{
		if(result == ShowResult.Finished)
			UI_Manager.Instance.ShowDialog(3);
	}
}
