/*
 * Ends runs of set lengths, presses play again and checks each way back into the run: paying gems
 * from the saved total, the no-gems dialog's wait timer and its video reward. Checks read dialog
 * indices, dialog texts and PlayerPrefManager's saved gem total.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Playing again: with gems, after a wait, or after a video.
/// </summary>
public class PlayAgainTests
{
	/// <summary>
	/// Clicks Yes. Every test sends it with too few gems, which opens dialog 2.
	/// </summary>
	const string NoGems = "click UI_UseJemsToPlayAgainController.OnClickYes_UseGems";

	static string[] PlayAgain(int x) => new[] { "move " + x, "click UI_Manager.ShowGameOverScreen", "click UI_Manager.GameOver_OnClickPlayAgain" };

	[Fact]
	public void YesWithEnoughGemsTakesThemInStepsAndPlaysOn()
	{
		Game.Start();
		Game.Run(PlayAgain(500));
		// Moving 500 saves 12 gems, and the first play again costs 10.
		Assert.Equal("10", UI_UseJemsToPlayAgainController.Instance.requiredJemCount.text);
		// A quick second tap takes nothing more.
		Game.Run("click UI_UseJemsToPlayAgainController.OnClickYes_UseGems", "run 0.1", "click UI_UseJemsToPlayAgainController.OnClickYes_UseGems", "run 0.4");
		// After 0.5 s, 4 of the 10 are taken; 3 s later all are, leaving 2.
		Assert.Equal(8, PlayerPrefManager.Instance.GetTotalJems());
		Game.Run("run 3");
		Assert.Equal(2, PlayerPrefManager.Instance.GetTotalJems());
		Assert.Equal("Run", Application.loadedLevelName);
		// The run resumes at the 500 reached, and the next play again costs 20.
		Assert.Equal(500, PointsManager.Instance.getDistanceTravelled_ForDisplay());
		Assert.Equal(20, PointsManager.Instance.getRequiredJemsToPlayAgain());
	}

	[Fact]
	public void YesWithoutEnoughGemsOpensNoGemsAndTakesNothingAndNoCloses()
	{
		Game.Start();
		Game.Run(PlayAgain(100));
		Game.Run(NoGems);
		Assert.Equal(new[] { 2 }, Game.Shown(UI_Manager.Instance.m_UIDialogList));
		Assert.Equal(2, PlayerPrefManager.Instance.GetTotalJems());

		// No keeps dialog 1 shown for at least 0.9 s, and it is gone within 1.1 s.
		Game.Run("click UI_Manager.GameOver_OnClickPlayAgain", "click UI_UseJemsToPlayAgainController.OnClickNo_UseGems", "run 0.9");
		Assert.Equal(new[] { 1 }, Game.Shown(UI_Manager.Instance.m_UIDialogList));
		Game.Run("run 0.2");
		Assert.Empty(Game.Shown(UI_Manager.Instance.m_UIDialogList));
	}

	[Fact]
	public void WaitingCountsDownThenThePanelPlaysAgain()
	{
		Game.Start();
		Game.Run(PlayAgain(0));
		Game.Run(NoGems);
		UI_NoJems_WatchVideoOrWait dialog = UI_NoJems_WatchVideoOrWait.Instance;
		Text timer = UI_WaitForAMinTimer.Instance.WaitTimerText;
		// 1:30 is 90 s. After 15.5 s, 74.5 s are left and shown as 1:15; after 89.5 s, the half
		// second left still shows as 00:01.
		Assert.Equal("1:30", timer.text);
		Game.Run("run 15.5");
		Assert.Equal("1:15", timer.text);
		Game.Run("run 74");
		Assert.Equal("00:01", timer.text);
		Assert.False(dialog.NoJems_WaitOverPlayAgainPanel.activeSelf);
		Game.Run("run 2");
		// After 91.5 s the wait-over panel replaces the still-wait panel.
		Assert.True(dialog.NoJems_WaitOverPlayAgainPanel.activeSelf);
		Assert.False(dialog.NoJems_StillWaitForAMinPanel.activeSelf);

		// A finished wait is not waited again.
		Game.Run("key Escape", "run 0.1", "click UI_Manager.GameOver_OnClickPlayAgain", NoGems);
		Assert.True(dialog.NoJems_WaitOverPlayAgainPanel.activeSelf);
		Game.Run("click UI_NoJems_WatchVideoOrWait.OnClick_PlayAgainButton", "run 0.6");
		Assert.Equal("Run", Application.loadedLevelName);
		// Playing again after the wait also raises the cost to 20.
		Assert.Equal(20, PointsManager.Instance.getRequiredJemsToPlayAgain());
	}

	[Fact]
	public void AfterAVideoFiftyGemsAreCollectedInStepsEndingOnTheSavedTotal()
	{
		Game.Start();
		Game.Run(PlayAgain(100));
		Game.Run(NoGems, "click UI_NoJems_WatchVideoOrWait.OnClick_WatchVideo", "run 1.1");
		// After 1.1 s the video leads to dialog 3, whose count starts at the saved 2.
		Assert.Equal(new[] { 3 }, Game.Shown(UI_Manager.Instance.m_UIDialogList));
		Text count = UI_WatchOverCollectJems.Instance.MoveOut_TotalJems_Text;
		Assert.Equal("2", count.text);

		// A quick second tap collects nothing more.
		Game.Run("click UI_WatchOverCollectJems.OnClickCollectJems", "run 0.05", "click UI_WatchOverCollectJems.OnClickCollectJems", "run 0.1");
		Assert.Equal("7", count.text);
		Game.Run("run 1.5");
		// The 50 gems arrive in steps, and the text and the saved total both end on 52.
		Assert.Equal("52", count.text);
		Assert.Equal(52, PlayerPrefManager.Instance.GetTotalJems());
		Game.Run("run 1");
		Assert.Empty(Game.Shown(UI_Manager.Instance.m_UIDialogList));
	}
}
