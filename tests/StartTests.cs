/*
 * Checks the menu and font sizes in-process, and the storyboard by launching the program as child
 * processes that share one folder's saved data.
 */
using System.Diagnostics;

/// <summary>
/// The start: the main menu, the font sizes and the first launch's storyboard.
/// </summary>
public class StartTests
{
	[Fact]
	public void StartShowsTheMainMenuWithFontSizesForTheScreen()
	{
		Game.Start();
		UI_Manager ui = UI_Manager.Instance;
		Assert.Equal(new[] { 3 }, Game.Shown(ui.m_UICanvasList));
		// 1280x720: the smaller side rules, e.g. header size 80 gives 720 * 80 / 1000 = 57.
		Assert.All(ui.m_HeaderText_Set, t => Assert.Equal(57, t.fontSize));
		// 720 * 80 / 1000 is 57.6 yet gives 57, so the fraction is dropped rather than rounded.
		Assert.All(ui.m_SubHeaderText_Set, t => Assert.Equal(43, t.fontSize));
		Assert.All(ui.m_ButtonText_Set, t => Assert.Equal(28, t.fontSize));
		Assert.Equal(new[] { 25, 32 }, ui.m_MyText_Set.Select(t => t.mText.fontSize));
	}

	static string Launch(string folder)
	{
		// Runs Program's assembly under dotnet in the folder, writes four commands, closes input,
		// waits for exit and keeps only the dialogs: and saved: lines, joined by |.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location)
		{
			WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true
		};
		using Process process = Process.Start(start);
		process.StandardInput.Write("run 1.9\nshow\nrun 0.2\nshow\n");
		process.StandardInput.Close();
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		return string.Join("|", output.Split('\n').Where(l => l.StartsWith("dialogs:") || l.StartsWith("saved:")));
	}

	[Fact]
	public void StoryboardOpensTwoSecondsAfterTheFirstLaunchOnly()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		// First launch: no dialog at 1.9 s and the storyboard by 2.1 s. The second launch counts 2
		// and shows none.
		Assert.Equal("dialogs: |saved: gems 0, best score 0, launches 1|dialogs: StoryboardDialog|saved: gems 0, best score 0, launches 1", Launch(folder));
		Assert.Equal("dialogs: |saved: gems 0, best score 0, launches 2|dialogs: |saved: gems 0, best score 0, launches 2", Launch(folder));
		Directory.Delete(folder, true);
	}
}
