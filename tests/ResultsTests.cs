/*
 * Plays levels from the menu, hunts the animals and checks the level-complete and level-fail
 * screens: banked cash, unlocked levels, result labels, ad log lines and the ways back.
 * CompleteLevel chains the base class's PlayLevel and HuntAll and requires that Continue ends on
 * levelcomplete, so the tests that call it start on that screen. Prefs set before the call act as
 * saved progress.
 */
using UnityEngine;
using Xunit;

public class ResultsTests : Play
{
	void CompleteLevel(int n)
	{
		// PlayLevel raises LevelsUnlocked to n when it is lower, so level n is playable from a
		// fresh run.
		PlayLevel(n);
		HuntAll();
		Do("wait 4.5", "tap Continue", "wait 0.1");
		Assert.Equal("scene levelcomplete", Scenes()[Scenes().Count - 1]);
	}

	static string Label(string name) { return Find(name).guiText.text; }

	[Fact]
	public void LevelCompleteBanksCashOnceAndUnlocksTheNextLevel()
	{
		PlayerPrefs.SetInt(gameEnum.Totalcash, 100);
		CompleteLevel(2);
		// 100 saved plus the 1000 reward and 400 in coins gives 1500, and it is still 1500 after
		// the later waits, so the sum is banked once.
		Assert.Equal(1500, PlayerPrefs.GetInt(gameEnum.Totalcash));
		// Finishing level 2 with 2 unlocked raises the count to 3; a higher saved count is left
		// alone, as the replay test shows.
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(new[] { "1000", "400", "1500", "4", "3" }, new[] { Label("Reward"), Label("Coinsamount"), Label("Totalamount"), Label("Collectedcoins"), Label("Animalskilled") });
		Assert.StartsWith("lvlcomtitles/title", Tex("Completetitle").texture.name);
		Do("wait 0.9");
		// In the first 0.9 seconds only hide lines may reach the ad log; the G+ button appears
		// once the panel has settled.
		Assert.DoesNotContain(log, l => l.StartsWith("ad:") && !l.Contains("hide"));
		Do("wait 1.6");
		Assert.Equal(0.18f, Y("Bg"), 2);
		Assert.Equal(0, Y("Next"), 2);
		Assert.Equal("1500", Label("Totalamount"));
		Assert.Contains("ad: show G+ button", log);
		Assert.DoesNotContain("ad: full screen", log);
		Assert.Equal(1500, PlayerPrefs.GetInt(gameEnum.Totalcash));
	}

	[Fact]
	public void FullScreenAdShowsOnceTheTimerReachesSixty()
	{
		CompleteLevel(2);
		// Setting the timer to 60 makes the full-screen ad show within the next 1.1 seconds and
		// resets the timer to 0.
		TestTimer.seconds = 60;
		Do("wait 1.1");
		Assert.Contains("ad: full screen", log);
		Assert.Equal(0, TestTimer.seconds);
	}

	[Fact]
	public void ReplayingAnOlderLevelUnlocksNothing()
	{
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 5);
		CompleteLevel(2);
		Assert.Equal(5, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void NextOpensTheMenuAtTheLevelViewAndReplayPlaysAgain()
	{
		CompleteLevel(2);
		Do("wait 3", "tap Replay", "wait 0.1");
		Assert.Equal("scene LEVEL2", Scenes()[Scenes().Count - 1]);
		HuntAll();
		Do("wait 4.5", "tap Continue", "wait 3", "tap Next", "wait 3");
		Assert.Equal("scene menu", Scenes()[Scenes().Count - 1]);
		Assert.Equal(0.35f, Y("Level1"), 2);
		Assert.True(Y("Play") < 0);
		Assert.Equal(1, Alpha("Level3"), 2);
		Assert.Equal(0.3f, Alpha("Level4"), 2);
	}

	[Fact]
	public void LionHeldInAStandingAnimalsAttackFailsTheLevel()
	{
		PlayerPrefs.SetInt(gameEnum.Totalcash, 100);
		PlayLevel(2);
		// Without attacks, LEVEL2 is still running after 18.5 seconds and the fail scene loads
		// within one more.
		Do("wait 18.5");
		Assert.Equal("scene LEVEL2", Scenes()[Scenes().Count - 1]);
		Do("wait 1");
		Assert.Equal("scene levelfail", Scenes()[Scenes().Count - 1]);
		// The fail screen banks the same 1500 from 100 saved as a completion does.
		Assert.Equal(1500, PlayerPrefs.GetInt(gameEnum.Totalcash));
		Assert.Equal(new[] { "1000", "400", "1500", "4" }, new[] { Label("Reward"), Label("Coinsamount"), Label("Totalamount"), Label("Collectedcoins") });
		Assert.StartsWith("lvlcomtitles/title", Tex("Completetitle").texture.name);
		Do("wait 1.1");
		Assert.Contains("ad: LEVEL_FAIL", log);
		Assert.Equal(1500, PlayerPrefs.GetInt(gameEnum.Totalcash));
		Do("wait 1.5", "look");
		Assert.Contains(log, l => l.StartsWith("Reward at") && l.EndsWith("text \"1000\""));
		Assert.Contains(log, l => l.StartsWith("Completetitle (") && l.Contains("texture lvlcomtitles/title"));
		Assert.Contains(log, l => l.StartsWith("Replay ("));
		Do("tap Replay", "wait 6");
		Assert.Equal("scene LEVEL2", Scenes()[Scenes().Count - 1]);
		// After Replay and six seconds, the lion's death line appears exactly once in the log
		// across both runs.
		Assert.Single(log, "Lion to be killed");
	}
}
