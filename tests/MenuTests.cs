/*
 * Presses the pause and game over buttons through UI_Manager clicks and Escape, then checks the
 * active canvases and dialogs by their list indices, Time.timeScale, the loaded level and the
 * lines the stubs print. Each test begins with Game.Start, which clears PlayerPrefs and resets
 * PointsManager.
 */
using UnityEngine;

/// <summary>
/// Back, pause and the game over screen's buttons.
/// </summary>
public class MenuTests
{
	[Fact]
	public void BackClosesEveryDialogAndKeepsTheCanvas()
	{
		Game.Start();
		// Escape closes the settings dialog opened from pause, but the pause canvas 2 stays.
		Game.Run("click UI_Manager.Playing_OnClickPause", "click UI_Manager.GamePause_OnClickSettings", "key Escape", "run 0.1");
		Assert.Empty(Game.Shown(UI_Manager.Instance.m_UIDialogList));
		Assert.Equal(new[] { 2 }, Game.Shown(UI_Manager.Instance.m_UICanvasList));
	}

	[Fact]
	public void PauseResumesReloadsGoesHomeAndOpensSettings()
	{
		Game.Start();
		Game.Run("click UI_Manager.Playing_OnClickPause", "click UI_Manager.GamePause_OnClickSettings");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { 2 }, Game.Shown(UI_Manager.Instance.m_UICanvasList));
		Assert.Equal(new[] { 0 }, Game.Shown(UI_Manager.Instance.m_UIDialogList));
		Assert.Equal("GamePause", UI_GamePauseAnimationController.Instance.GamePauseAnimation.state);

		Game.Run("click UI_Manager.GamePause_OnClickResume", "run 0.4");
		Assert.Equal(new[] { 2 }, Game.Shown(UI_Manager.Instance.m_UICanvasList));
		// Resume keeps canvas 2 for at least 0.4 s and shows canvas 1 within 0.6 s.
		Game.Run("run 0.2");
		Assert.Equal(new[] { 1 }, Game.Shown(UI_Manager.Instance.m_UICanvasList));

		UI_Manager before = UI_Manager.Instance;
		Game.Run("click UI_Manager.Playing_OnClickPause", "click UI_Manager.GamePause_OnClickReload", "run 0.6");
		Assert.Equal("Run", Application.loadedLevelName);
		// A reload loads Run again and replaces UI_Manager.Instance.
		Assert.NotEqual(before, UI_Manager.Instance);
		Game.Run("click UI_Manager.Playing_OnClickPause", "click UI_Manager.GamePause_OnClickHome", "run 0.6");
		Assert.Equal("HomeScreen", Application.loadedLevelName);
		// Going home brings pause's timeScale of 0 back to 1.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void GameOverButtonsOpenDialogsAndNewGameOrHomeResetTheRun()
	{
		Game.Start();
		Game.Run("move 100", "click UI_Manager.ShowGameOverScreen", "click UI_Manager.GameOver_OnClickSetting");
		Assert.Equal(new[] { 0 }, Game.Shown(UI_Manager.Instance.m_UIDialogList));
		Game.Run("click UI_Manager.GameOver_OnClickFreeJems");
		// FreeJems leaves only dialog 6 shown, so the settings dialog 0 has closed.
		Assert.Equal(new[] { 6 }, Game.Shown(UI_Manager.Instance.m_UIDialogList));
		Game.Run("click UI_Manager.ShowPlayerControls");
		Assert.Equal(new[] { 1 }, Game.Shown(UI_Manager.Instance.m_UICanvasList));

		Game.Run("click UI_Manager.GameOver_OnClickNewGame", "run 0.6");
		Assert.Equal("Run", Application.loadedLevelName);
		Assert.Equal(0, PointsManager.Instance.getTotalScore());
		// Both a new game and going home after moving 100 leave the total score at 0.
		Game.Run("move 100", "click UI_Manager.GameOver_OnClickHome", "run 0.6");
		Assert.Equal("HomeScreen", Application.loadedLevelName);
		Assert.Equal(0, PointsManager.Instance.getTotalScore());
	}

	[Fact]
	public void LinksReachTheGameServiceAndPagesAndEveryClickSounds()
	{
		Game.Start();
		string output = Game.Run("click UI_Manager.GameOver_OnClickLeaderBoard", "click UI_Manager.GameOver_OnClickReview",
			"click UI_Manager.GameOver_OnClickFacebookScoreShare", "click UI_Manager.GameOver_OnClickShare");
		PluginManager plugins = PluginManager.Instance;
		string store = Uri.EscapeDataString(plugins.StoreURL);
		// Four clicks give five parts: one click sound per button.
		Assert.Equal(5, output.Split("sound: ButtonClickSound\n").Length);
		// Only the prefix is checked, since the Social stub's static scores outlive Game.Start.
		Assert.Contains("leaderboard best_scores: ", output);
		Assert.Contains("open URL: " + plugins.StoreURL + "\n", output);
		// The quote is the escaped text of a best score of 0, as Game.Start deleted the saved
		// data.
		Assert.Contains("open URL: " + plugins.FacebookShareURL + store + "&quote=My%20best%20score%3A%200\n", output);
		Assert.Contains("open URL: " + plugins.ShareURL + store + "\n", output);
	}
}
