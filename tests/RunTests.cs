/// <summary>
/// The run: the block chain, the objects and the background colour.
/// </summary>
public class RunTests
{
	static void AssertChainedFromZero()
	{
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
		Assert.All(blocks, b => Assert.True(b.getBlockLength() >= 120 - 25));
		Assert.True(blocks.Max(b => b.getBlockLength()) > end);

		Game.Run("click BlockManager.Reset_SO", "run 0.1");
		AssertChainedFromZero();
	}
}
