/// <summary>
/// The game over screen: the run's score, gems and distance, the saved gems and the best score.
/// </summary>
public class GameOverTests
{
	[Fact]
	public void GameOverSlidesInSavesTheGemsAndShowsTheRun()
	{
		// Moving 500 ends with 12 gems, and the expected score 512 equals those 500 metres plus
		// the 12 gems; with nothing saved before, the saved total is those 12.
		Game.Start();
		string output = Game.Run("move 500", "click UI_Manager.ShowGameOverScreen", "click UI_Manager.GameOver_OnClickLeaderBoard");
		UI_ScoreDisplayController score = UI_ScoreDisplayController.Instance;
		Assert.Equal("GameOverSlideIn", UI_GameOverAnimationController.Instance.GameOverAnimation.state);
		Assert.Equal(new[] { "512", "Jems : 12", "   Distance : 500mtr", "12" }, new[] { score.Score_Text.text, score.Star_Text.text, score.Distance_Text.text, score.TotalJems_Text.text });
		Assert.Equal(12, PlayerPrefManager.Instance.GetTotalJems());
		Assert.Equal(512, PlayerPrefManager.Instance.GetBestScore());
		Assert.True(score.BestScore_StampImage.activeSelf);
		// The Social stub prints that line, so 512 shows that the score reached the game service.
		Assert.Contains("leaderboard best_scores: 512", output);
	}

	static void GameOver(int x, int bestScore, bool shown)
	{
		// Each call starts a new run, gives it 0.6 s, moves x metres and ends it, keeping the best
		// saved by earlier calls.
		Game.Run("click UI_Manager.GameOver_OnClickNewGame", "run 0.6", "move " + x, "click UI_Manager.ShowGameOverScreen");
		Assert.Equal(bestScore, PlayerPrefManager.Instance.GetBestScore());
		Assert.Equal(shown, UI_ScoreDisplayController.Instance.BestScore_StampImage.activeSelf);
		Assert.Equal(shown, UI_ScoreDisplayController.Instance.BestScore_Text.gameObject.activeSelf);
		if (shown)
			Assert.Equal("" + bestScore, UI_ScoreDisplayController.Instance.BestScore_Text.text);
	}

	[Fact]
	public void BestScoreIsSavedOnlyOver500AndKeptOverLowerScores()
	{
		Game.Start();
		// 102 beats no best, but is not over 500.
		GameOver(100, 0, false);
		GameOver(500, 512, true);
		// A later 102 keeps the saved 512, and the stamp and its text still show that best.
		GameOver(100, 512, true);
	}
}
