/*
 * On each enable, adds the run's points to the saved gem total and submits the score. It then
 * fills the score texts, decides whether to show the best-score stamp, and shows an interstitial
 * ad if one is ready. The other methods change the saved total and refresh the two total texts;
 * every gem count is read from and written to PlayerPrefManager.
 */
using UnityEngine;
using UnityEngine.UI;
	
public class UI_ScoreDisplayController : MonoBehaviour
{
	public Text	Score_Text;
	public Text	Star_Text;
	public Text Distance_Text;
	public Text TotalJems_Text;
	public Text	MoveIn_TotalJems_Text;
	public Text	MoveOut_TotalJems_Text;
	
	public Text	BestScore_Text;
	
	public GameObject BestScore_StampImage;
	
	public static UI_ScoreDisplayController Instance;
	
	void Awake()
	{
		Instance = this;
	}
	
	void OnEnable()
	{
		// OnEnable runs on every activation, so each activation adds GetTotalPoints to the saved
		// total again.
		UpdatePlayerScore ();
	}

	//Total Gems, Score saving in each game over, sending to leaderboard and best score update happens in this method 
	void UpdatePlayerScore()
	{

		int totalJems = PlayerPrefManager.Instance.GetTotalJems ();
		totalJems = totalJems + PointsManager.Instance.GetTotalPoints ();
		PlayerPrefManager.Instance.SetTotalJems (totalJems);
		TotalJems_Text.text = "" + totalJems;
		MoveIn_TotalJems_Text.text = "" + totalJems;
		
		//update the score
		int score = PointsManager.Instance.getTotalScore ();
		PluginManager.Instance.SubmitScoreToLeaderBoard (score);
		Score_Text.text = ""+ score;
		Star_Text.text = "Jems : " + PointsManager.Instance.GetTotalPoints();
		Distance_Text.text = "   Distance : " + PointsManager.Instance.getDistanceTravelled_ForDisplay () + "mtr";
		int bestScore = PlayerPrefManager.Instance.GetBestScore ();
		// A best score is only saved or shown above 500. With score 600 and best 550, 600 is saved
		// and shown. With score 400 and best 700, 700 is shown. With score 450 and best 0, the
		// stamp is hidden.
		if ((score > 500) && (score > bestScore))
		{
			PlayerPrefManager.Instance.SetBestScore (score);
			
			BestScore_Text.text = "" + score;
			BestScore_Text.gameObject.SetActive (true);
			BestScore_StampImage.SetActive (true);
		}
		else if (bestScore > 500)
		{			
			BestScore_Text.text = "" + bestScore;
			BestScore_Text.gameObject.SetActive (true);
			BestScore_StampImage.SetActive (true);
		}
		else
		{
			BestScore_Text.gameObject.SetActive (false);
			BestScore_StampImage.SetActive (false);
		}

		if(GoogleMobileAdsWrapper.getInstance().IsInterstisialsAdReady)
			GoogleMobileAdsWrapper.getInstance().ShowInterstitial();
	}
	
	public void UpdateTotalGems ()
	{
		int totalJems = PlayerPrefManager.Instance.GetTotalJems ();
		TotalJems_Text.text = "" + totalJems;
		MoveIn_TotalJems_Text.text = "" + totalJems;
	}

		
	public void reduceJemsCount (int reduceJems) {
		int totalJems = PlayerPrefManager.Instance.GetTotalJems ();
		// There is no lower bound here; callers check the balance first.
		totalJems = totalJems - reduceJems;
		PlayerPrefManager.Instance.SetTotalJems (totalJems);
		UpdateTotalGems ();
	}

	public void IncreaseJemsCount (int incrementJem) {
		int totalJems = PlayerPrefManager.Instance.GetTotalJems ();
		totalJems = totalJems + incrementJem;
		PlayerPrefManager.Instance.SetTotalJems (totalJems);
		UpdateTotalGems ();
	}
	
}
