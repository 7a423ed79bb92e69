// Stand-in for UnityEngine.Social, the game service: sign-in and leaderboards kept in memory.
namespace UnityEngine;

public static class Social
{
	public static LocalUser localUser = new LocalUser();
	static Dictionary<string, long> best = new Dictionary<string, long>();

	public static void ReportScore(long score, string board, Action<bool> callback)
	{
		best[board] = Math.Max(score, best.GetValueOrDefault(board));
		callback(true);
	}

	public static void ShowLeaderboardUI()
	{
		foreach (var board in best)
			Console.WriteLine("leaderboard " + board.Key + ": " + board.Value);
	}
}
