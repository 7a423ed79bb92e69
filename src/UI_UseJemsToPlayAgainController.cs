/*
 * Dialog offering to spend gems to continue a run. Yes compares the saved total with the required
 * count and opens dialog 2 if it is short. Otherwise it moves a gem icon five times, subtracting a
 * fifth of the cost after each move, then fades out and calls UI_Manager.PlayAgain one second
 * later. No fades out and closes dialog 1 after one second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UI_UseJemsToPlayAgainController : MyDialog
{
	public static UI_UseJemsToPlayAgainController Instance;
	
	public Animator UseJemsToPlayAgainAnimation;
	public GameObject DestinationPoint_B;
	public GameObject MoveInGem_A;
	public Text	     requiredJemCount;
	bool isUsingJems;

	void Awake()
	{
		Instance = this;
	}

	void OnEnable()
	{
	}
	
	public override void ShowDialog () {
		// The guard is cleared only here, so each opening of the dialog allows one spend.
		isUsingJems = false;
		UseJemsToPlayAgainAnimation.enabled = false;
		requiredJemCount.text = "" + PointsManager.Instance.getRequiredJemsToPlayAgain();
		PlayGameOverUseJemsToPlayAgainFadeInAnimation ();
	}
		
	public void PlayGameOverUseJemsToPlayAgainFadeInAnimation () {
		UseJemsToPlayAgainAnimation.enabled = true;
		UseJemsToPlayAgainAnimation.Play ("GameOverUseGemsToPlayAgainPanel_FadeIn");
	}
	
	public void PlayGameOverUseJemsToPlayAgainFadeOutAnimation () {
		UseJemsToPlayAgainAnimation.Play ("GameOverUseJemsToPlayAgainPanel_FadeOut");
	}
		
	public void OnClickYes_UseGems()
	{
		// A second tap while the gems are being taken would take them again.
		if (isUsingJems)
			return;
		//validate - if the user is not having enough jems then ask him to watch video or wait
		int totalJems = PlayerPrefManager.Instance.GetTotalJems ();	
		if (totalJems < PointsManager.Instance.getRequiredJemsToPlayAgain ()) {
			UI_Manager.Instance.ShowDialog (2);
		} else {
			isUsingJems = true;
			SoundManager.Instance.PlayButtonClickAudio ();
			StartCoroutine (StartJem_MoveInAnimation ());
		}
	}
	
	public void OnClickNo_UseGems()
	{
		SoundManager.Instance.PlayButtonClickAudio ();
		PlayGameOverUseJemsToPlayAgainFadeOutAnimation();
		Invoke ("MakeADelay_OnClickNo", 1.0f);
	}
	
	void MakeADelay_OnClickNo()
	{
		CancelInvoke ();
		UI_Manager.Instance.DisableDialog (1);
	}

	
	IEnumerator StartJem_MoveInAnimation () {
		Vector3 pointA = MoveInGem_A.transform.position;
		Vector3 pointB = DestinationPoint_B.transform.position;
		int reduceJems = PointsManager.Instance.getRequiredJemsToPlayAgain();
		// This is integer division: a cost of 12 takes 2 per step, or 10 in all, and a cost under
		// 5 takes nothing.
		reduceJems = reduceJems / 5;
		for(int i = 1; i <= 5; ++i)
		{
			// Waiting on the nested coroutine makes the five moves run one after another, and each
			// move restarts from pointA.
			yield return StartCoroutine (MoveObject (MoveInGem_A.transform, pointA, pointB, 0.2f));
			UI_ScoreDisplayController.Instance.reduceJemsCount (reduceJems);
		}
		PlayGameOverUseJemsToPlayAgainFadeOutAnimation ();
		Invoke ("MakeADelay_OnClickYes", 1.0f);
	}
	
	
	IEnumerator MoveObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
		float i = 0.0f;
		// With 0.2 s, i grows by deltaTime*5 per frame. It may pass 1, but Lerp clamps it, so the
		// gem ends exactly on endPos.
		float rate = 1.0f / time;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp (startPos, endPos, i);
			yield return null;
		}
	}
	
	void MakeADelay_OnClickYes()
	{
		CancelInvoke ();
		UI_Manager.Instance.PlayAgain ();
	}
}
