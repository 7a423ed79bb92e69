/*
 * Dialog shown after a watched video. It moves a gem icon ten times, adding 5 gems per step (50 in
 * all) to the saved total and updating its own total text. The guard flag, cleared in ShowDialog,
 * blocks a second collection until the dialog opens again. After the loop it fades out and closes
 * dialog 3 one second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UI_WatchOverCollectJems : MyDialog
{	
	public static UI_WatchOverCollectJems Instance;
	
	public Animator WatchOverCollectJemsAnimation;
	public Text	MoveOut_TotalJems_Text;
	public GameObject DestinationPoint_B;
	public GameObject MoveInGem_A;
	bool isCollectingJems;


	void Awake()
	{
		Instance = this;
	}
	
	public override void ShowDialog () {
		Debug.Log ("UI_WatchOverCollectJems - ShowDialog");
		isCollectingJems = false;
		int total_jems = PlayerPrefManager.Instance.GetTotalJems ();
		MoveOut_TotalJems_Text.text = ""+total_jems;
		WatchOverCollectJemsAnimation.enabled = false;
		PlayWatchOverCollectJemsPanelFadeInAnimation ();
	}
	
	public void PlayWatchOverCollectJemsPanelFadeInAnimation () {
		WatchOverCollectJemsAnimation.enabled = true;
		WatchOverCollectJemsAnimation.Play ("WatchOverCollectJemsFadeIn");
	}

	public void PlayWatchOverCollectJemsPanelFadeOutAnimation () {
		WatchOverCollectJemsAnimation.enabled = true;
		WatchOverCollectJemsAnimation.Play ("WatchOverCollectJemsFadeOut");
	}
	
	public void OnClickCollectJems() {
		// The gems of one video are collected once.
		if (isCollectingJems)
			return;
		isCollectingJems = true;
		StartCoroutine (StartJem_MoveInAnimation ());
	}

	IEnumerator StartJem_MoveInAnimation () {
		Vector3 pointA = MoveInGem_A.transform.position;
		Vector3 pointB = DestinationPoint_B.transform.position;
		for(int i = 1; i <= 10; ++i)
		{
			// Each move lasts 0.1 s and is awaited, so the ten moves take about one second in all.
			yield return StartCoroutine (MoveObject (MoveInGem_A.transform, pointA, pointB, 0.1f));
			// This step's +5 is saved first, so the text shows the stored total.
			UI_ScoreDisplayController.Instance.IncreaseJemsCount (5);
			int total_jems = PlayerPrefManager.Instance.GetTotalJems();
			MoveOut_TotalJems_Text.text = "" + total_jems;
		}
		PlayWatchOverCollectJemsPanelFadeOutAnimation ();
		Invoke ("MakeADelay_ToDisableDialog", 1.0f);
	}
	
	
	IEnumerator MoveObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
		float i = 0.0f;
		float rate = 1.0f/time;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp (startPos, endPos, i);
			yield return null;
		}
	}
	
	void MakeADelay_ToDisableDialog () {
		// CancelInvoke also drops any other pending Invoke on this component before dialog 3 is
		// closed.
		CancelInvoke ();
		UI_Manager.Instance.DisableDialog (3);
	}
	
}
