/*
 * Dialog shown when the player lacks gems. It shows the wait panel and starts the shared
 * countdown, then switches to the play-again panel when the timer calls
 * EnableNoJems_PlayAgainPanel. Watching a video fades the panel out, and one second later it
 * closes dialog 2 and requests a non-skippable ad.
 */
using UnityEngine;
using UnityEngine.UI;
     
public class UI_NoJems_WatchVideoOrWait : MyDialog
{
	public static UI_NoJems_WatchVideoOrWait Instance;
	
	public GameObject NoJems_WaitOverPlayAgainPanel;
	public GameObject NoJems_StillWaitForAMinPanel;
	
	public Animator	NoJems_WatchVideoOrWaitPanelAnimation;
	
	void Awake()
	{
		Instance = this;
	}

	public override void ShowDialog () {
		// The panels are set before the timer's ShowDialog runs, because that call can switch
		// straight to the play-again panel if the count has already reached zero.
		NoJems_StillWaitForAMinPanel.SetActive (true);
		NoJems_WaitOverPlayAgainPanel.SetActive (false);
		UI_WaitForAMinTimer.Instance.ShowDialog ();
		NoJems_WatchVideoOrWaitPanelAnimation.enabled = false;
		PlayNoJems_WatchVideoOrWaitPanelnFadeInAnimation ();
	}
	
	public void PlayNoJems_WatchVideoOrWaitPanelnFadeInAnimation()
	{
		NoJems_WatchVideoOrWaitPanelAnimation.enabled = true;
		NoJems_WatchVideoOrWaitPanelAnimation.Play ("NoJemsWatchAVideoDialogFadeIn");
	}
	
	public void PlayNoJems_WatchVideoOrWaitPanelnFadeOutAnimation()
	{
		NoJems_WatchVideoOrWaitPanelAnimation.enabled = true;
		NoJems_WatchVideoOrWaitPanelAnimation.Play ("NoJemsWatchAVideoDialogFadeOut");
	}
	
	public void OnClick_WatchVideo()
	{
		PlayNoJems_WatchVideoOrWaitPanelnFadeOutAnimation();
		Invoke ("MakeADelay_OnClick_WatchVideo", 1.0f);
	}
	
	void MakeADelay_OnClick_WatchVideo()
	{
		// CancelInvoke drops any other pending Invoke on this component as well.
		CancelInvoke ();
		UI_Manager.Instance.DisableDialog (2);
		PlayVideoAdd ();
	}
	
	void PlayVideoAdd()
	{
		UnityAdWrapper.getInstance ().ShowVideoAD_withoutSkip_GameOver();
	}
	
	public void EnableNoJems_PlayAgainPanel () {
		NoJems_WaitOverPlayAgainPanel.SetActive (true);
		NoJems_StillWaitForAMinPanel.SetActive (false);
	}
	
	public void OnClick_PlayAgainButton () {
		UI_Manager.Instance.PlayAgain ();
	}
}
