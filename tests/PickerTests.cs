/*
 * Starts directly in the two level-picking scenes and checks which scenes load and which level
 * move.currentlevel records. The log is cleared between restarts so Scenes lists only the latest
 * run.
 */
using Xunit;

public class PickerTests : Play
{
	[Fact]
	public void LevelsPickerLoadsLevels()
	{
		Start("levels");
		Do("tap LEVEL2", "wait 0.1");
		Assert.Equal(new[] { "scene levels", "scene Loading", "scene LEVEL2" }, Scenes());
		Assert.Equal(2, move.currentlevel);
		Start("levels");
		Do("tap LEVEL1", "wait 0.1");
		Assert.Equal(1, move.currentlevel);
		// Without clearing, LEVEL5's expected scene list would also hold the earlier runs' lines.
		log.Clear();
		Start("levels");
		Do("tap LEVEL5", "wait 0.1");
		// LEVEL5 loads directly, with no Loading scene between, unlike LEVEL2.
		Assert.Equal(new[] { "scene levels", "scene LEVEL5" }, Scenes());
		log.Clear();
		Start("levels");
		Do("tap HOME");
		Assert.Equal(new[] { "scene levels", "scene menu" }, Scenes());
	}

	[Fact]
	public void LevelSelectionChoosesAndPlays()
	{
		Start("levelselection");
		Do("wait 3");
		Assert.Equal(0.02f, Y("Play"), 2);
		Assert.Equal(0.5f, Y("Level2"), 2);
		// Play with no level picked, and Coins, change no scene.
		Do("tap Play", "tap Coins", "wait 0.1");
		Assert.Equal(new[] { "scene levelselection" }, Scenes());
		Do("tap Level2", "tap Play", "wait 0.1");
		Assert.Equal(new[] { "scene levelselection", "scene Loading1", "scene upgradelion", "scene Loading", "scene LEVEL2" }, Scenes());
		Assert.Equal(2, move.currentlevel);
		log.Clear();
		Start("levelselection");
		Do("wait 3", "tap Back");
		Assert.Equal(new[] { "scene levelselection", "scene menu" }, Scenes());
	}
}
