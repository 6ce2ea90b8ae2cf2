/*
 * Plays levels through the inherited Play helpers and checks the level flow: the start state,
 * walking and running, hunting with its coins and kill counts, the completion screen with stars
 * and the next scene, the pause menu, and standing animals that attack. Counters live in static
 * fields of leveltarget and move, so a test can preset them before loading and read them after.
 * Scene changes are checked through the list Scenes returns, usually its last entry.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void LevelStartsWithTheLionAtPlayerposAndFreshCounts()
	{
		// Nonzero counts set before loading prove that starting the level resets them to zero.
		leveltarget.zebrakilled = 4;
		leveltarget.coinscollected = 7;
		PlayLevel(2);
		Assert.Equal("scene LEVEL2", Scenes()[Scenes().Count - 1]);
		Assert.InRange(LionX(), 0, 0.1f);
		Assert.Equal(2, move.currentlevel);
		// Level 2 sets a reward of 1000 and three animals to kill.
		Assert.Equal(1000, leveltarget.Levelrewardassingned);
		Assert.Equal(3, leveltarget.Animalstobekilled);
		Assert.Equal(0, leveltarget.zebrakilled);
		Assert.Equal(0, leveltarget.coinscollected);
		Do("wait 1");
		Assert.Equal(0, Alpha("Screen"), 3);
		Assert.False(move.attackbtn.gameObject.activeInHierarchy);
	}

	[Fact]
	public void LionWalksRunsWhileRunIsHeldAndNotrunKeepsItWalking()
	{
		PlayLevel(2);
		float x = LionX();
		Do("wait 1");
		// Walking covers 4 units in one second (3.95 to 4.05 after rounding).
		Assert.Equal(4, LionX() - x, 1);
		Do("hold Run", "wait 1");
		Assert.True(move.isrunning);
		Do("release Run", "wait 0.9");
		// Running outlasts the release of Run: the lion still runs 0.9 s later and has stopped by
		// 1.1 s.
		Assert.True(move.isrunning);
		Do("wait 0.2");
		Assert.False(move.isrunning);
		x = LionX();
		Do("hold Notrun", "hold Run", "wait 1");
		Assert.False(move.isrunning);
		// With Notrun held, holding Run still walks at about 4 units per second.
		Assert.InRange(LionX() - x, 3.9f, 4.3f);
	}

	[Fact]
	public void HuntKillsTheAnimalInReachAndCountsCoins()
	{
		PlayLevel(2);
		Do("wait 3");
		Assert.Null(Find("Attack"));
		Do("wait 1.5");
		Assert.True(Find("Attack").activeInHierarchy);
		// The light is parented to Bear1, marking it as the animal in reach.
		Assert.Equal("Bear1", Find("light").transform.parent.name);
		Do("tap Attack", "wait 1.1");
		Assert.Null(Find("Bear1"));
		Assert.Equal(1, leveltarget.bearkilled);
		Assert.Null(Find("Attack"));
		Assert.Equal(1, leveltarget.coinscollected);
		Do("wait 5.5");
		Assert.NotNull(Find("Attack"));
		Do("wait 1.5");
		// The second chance to attack appears and lapses untapped: Elephant2 survives with no kill
		// counted, yet the coin count still reaches 2.
		Assert.Null(Find("Attack"));
		Assert.NotNull(Find("Elephant2"));
		Assert.Equal(0, leveltarget.elephantkilled);
		Assert.Equal(2, leveltarget.coinscollected);
	}

	[Fact]
	public void CompleteLevelShowsStarsAndContinues()
	{
		PlayLevel(2);
		HuntAll();
		// Hunting every animal leaves 4 coins, which shows only Star3 on the results screen.
		Assert.Equal(4, leveltarget.coinscollected);
		Do("wait 4.5");
		Assert.True(leveltarget.islevelcomplete);
		Assert.Null(Find("Run"));
		Assert.True(X("Control") > 1);
		Assert.Equal(0.7f, Y("complete"), 2);
		Assert.Equal(0.25f, Y("Continue"), 2);
		// The results slide in once: no tween is left on them.
		Assert.Null(Find("complete").GetComponent<iTween>());
		Assert.Equal(0.5f, Y("Star3"), 2);
		Assert.True(Y("Star2") > 1);
		Do("tap Pausesymbol", "wait 2");
		// Pausing on the results screen leaves time running at full speed.
		Assert.Equal(1, Time.timeScale);
		Do("tap Continue", "wait 0.1");
		Assert.Equal("scene levelcomplete", Scenes()[Scenes().Count - 1]);
	}

	[Theory]
	[InlineData(1, "Star1")]
	[InlineData(2, "Star2")]
	public void FewerCoinsGiveFewerStars(int coins, string star)
	{
		PlayLevel(2);
		HuntAll();
		// The count is overwritten after the hunt but before the results appear, so the stars
		// follow the count at that moment: 1 coin shows Star1 and 2 coins show Star2.
		leveltarget.coinscollected = coins;
		Do("wait 4.5");
		Assert.Equal(0.5f, Y(star), 2);
		Assert.True(Y("Star3") > 1);
	}

	[Fact]
	public void ContinueAfterLevelTenWinsTheGame()
	{
		PlayLevel(10);
		HuntAll();
		Do("wait 4.5", "tap Continue", "wait 0.1");
		// After level 10, Continue loads Gamewin instead of levelcomplete.
		Assert.Equal("scene Gamewin", Scenes()[Scenes().Count - 1]);
	}

	[Fact]
	public void PauseStopsTimeAndItsButtonsWork()
	{
		PlayLevel(2);
		// Paused inside the standing animal's zone: its attack waits while time stands still.
		Do("wait 15.3", "tap Pausesymbol", "wait 1.4");
		// The pause lands between 1.4 s and 1.6 s after tapping, so time still runs at the first
		// check and is stopped at the second.
		Assert.Equal(1, Time.timeScale);
		Do("wait 0.2");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0.575f, Y("Home"), 2);
		Do("wait 6");
		Assert.Equal(0, Time.timeScale);
		// While time is stopped for 6 s, the animal's attack never logs its message.
		Assert.DoesNotContain("Lion to be killed", log);
		Do("tap Reset", "wait 6");
		Assert.Equal(1, Time.timeScale);
		// Reset reloads the level, so LEVEL2 appears twice among the loaded scenes.
		Assert.Equal(new[] { "scene LEVEL2", "scene LEVEL2" }, Scenes().FindAll(s => s.StartsWith("scene LEVEL")));
		// Closed before the pause lands, then after.
		Do("tap Pausesymbol", "wait 1", "tap Close", "wait 1.5");
		Assert.Equal(1, Time.timeScale);
		// Closing at 1 s, before the pause lands, and at 2 s, after it, both leave time at full
		// speed.
		Do("tap Pausesymbol", "wait 2", "tap Close", "wait 1.5");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Y("Home") < 0);
		Do("tap Pausesymbol", "wait 2", "tap Home", "wait 0.1");
		Assert.Equal("scene menu", Scenes()[Scenes().Count - 1]);
	}

	[Fact]
	public void StandingAnimalsAttackInTheirZoneAndMovingOnesStartStill()
	{
		PlayLevel(2);
		Assert.False(Find("Elephant2").GetComponent<FreeAI>().enabled);
		Assert.False(Find("Elephant2").GetComponent<DistanceActive>().enabled);
		// The elephant's movement scripts start disabled, so it stands still.
		Assert.False(Find("Elephant2").GetComponent<AICount>().enabled);
		Animation anim = Find("Stag3").GetComponent<Animation>();
		Do("wait 14");
		Assert.Equal("idle1", anim.playing);
		Do("wait 1.5");
		// Stag3 idles at 14 s and has switched to its attack by 15.5 s.
		Assert.Equal("Attack", anim.playing);
		Do("wait 1.5");
		Assert.NotNull(Find("Stag3"));
		Do("tap Attack", "wait 0.1");
		// Stag3 survives its own attack until it is tapped, then is gone within 0.1 s.
		Assert.Null(Find("Stag3"));
	}
}
