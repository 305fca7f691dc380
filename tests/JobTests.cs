using UnityEngine;
using Xunit;

// The scripts share statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	[Fact]
	public void LevelLabelShowsTheLevelsNumber()
	{
		var level7 = new Level7();
		level7.Start();
		level7.Update();
		Assert.Equal("Level7", level7.guiText.text);
		var level1 = new Level1();
		var level2 = new Level2();
		level1.Start();
		level2.Start();
		level2.Update();
		Assert.Equal("Level2", level2.guiText.text);
	}
}
