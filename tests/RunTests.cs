/*
 * Plays the run and checks the MyBlock chain along x, MyObject points, PlayerFollower's position,
 * ColorManager's background colour and the block loop under pause. Game.Active sees only active
 * objects.
 */
using UnityEngine;

/// <summary>
/// The run: the block chain, the objects and the background colour.
/// </summary>
public class RunTests
{
	static void AssertChainedFromZero()
	{
		// Sorted by x, the first block starts at 0 and each next one at the previous block's
		// getBlockLength, which therefore acts as that block's end x.
		MyBlock[] blocks = Game.Active<MyBlock>().OrderBy(b => b.transform.position.x).ToArray();
		Assert.Equal(0, blocks[0].transform.position.x);
		for (int i = 1; i < blocks.Length; ++i)
			Assert.Equal(blocks[i - 1].getBlockLength(), blocks[i].transform.position.x);
	}

	[Fact]
	public void BlocksChainAheadOfThePlayerAndRebuildFromZero()
	{
		Game.Start();
		AssertChainedFromZero();
		float end = Game.Active<MyBlock>().Max(b => b.getBlockLength());

		Game.Run("move 120", "run 2");
		MyBlock[] blocks = Game.Active<MyBlock>();
		// After moving 120, no active block ends more than 25 behind the player, and the far end
		// has moved on.
		Assert.All(blocks, b => Assert.True(b.getBlockLength() >= 120 - 25));
		Assert.True(blocks.Max(b => b.getBlockLength()) > end);

		Game.Run("click BlockManager.Reset_SO", "run 0.1");
		AssertChainedFromZero();
	}

	[Fact]
	public void EachSceneStartAndColourChangePicksAnotherColour()
	{
		Game.Start();
		Color first = ColorManager.Instance.Background_Material.color;
		Game.Start();
		Color second = ColorManager.Instance.Background_Material.color;
		Assert.NotEqual(first, second);

		Game.Run("click ColorManager.ChangeBackgroundColor", "run 1");
		// One second into a change the colour is none of DummyColorList's; 3 s later it is one of
		// them, and not the one before.
		Assert.DoesNotContain(ColorManager.Instance.Background_Material.color, ColorManager.Instance.DummyColorList);
		Game.Run("run 3");
		Color third = ColorManager.Instance.Background_Material.color;
		Assert.NotEqual(second, third);
		Assert.Contains(third, ColorManager.Instance.DummyColorList);
	}

	[Fact]
	public void PassingAnObjectCountsAGemMovesTheFollowerAndRefillsTheChain()
	{
		Game.Start();
		Game.Run("move 60");
		Assert.Equal(1, PointsManager.Instance.GetTotalPoints());
		// The follower stands at the x of the last object passed: 50 after moving 60, and 80 after
		// moving 100.
		Assert.Equal(50, PlayerFollower.Instance.transform.position.x);

		Game.Run("move 100");
		Assert.Equal(2, PointsManager.Instance.GetTotalPoints());
		Assert.Equal(80, PlayerFollower.Instance.transform.position.x);
		// The object before the passed one left; the chain of five goes on from its end.
		Assert.Equal(new float[] { 50, 80, 130, 160, 210 }, Game.Active<MyObject>().Select(o => o.transform.position.x).Order());
	}

	[Fact]
	public void PauseStopsTheBlockLoopAndResumeStartsItAgain()
	{
		Game.Start();
		Game.Run("click UI_Manager.Playing_OnClickPause", "move 200", "run 2");
		// While paused, the block at x 0 stays despite moving 200; after resuming, 2 s remove it.
		Assert.Contains(Game.Active<MyBlock>(), b => b.transform.position.x == 0);

		Game.Run("click UI_Manager.GamePause_OnClickResume", "run 2");
		Assert.DoesNotContain(Game.Active<MyBlock>(), b => b.transform.position.x == 0);
	}
}
