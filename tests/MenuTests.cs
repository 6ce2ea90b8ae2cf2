/*
 * Drives the menu scene with scripted waits and taps, then checks positions, alphas, labels, saved
 * prefs and the logged scene and purchase lines. Each test begins with the base class's reset
 * statics and emptied PlayerPrefs, so values saved before Start are the only history a run has.
 * Waits let slides and fades finish before anything is measured. A tap on something absent is
 * logged as "nothing called … on screen" and does not fail the test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MenuOpensWithSavedCashAndUnlockedLevels()
	{
		// Prefs are written before Start so the menu reads them on its first frame, and 1234 must
		// come back unchanged as the Totalcash label.
		PlayerPrefs.SetInt(gameEnum.Totalcash, 1234);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		Start();
		Do("wait 5.5");
		// After 5.5 seconds the title is still off to the right, with x above 1; only after 2.5
		// more does it rest at 0.56.
		Assert.True(X("titleMain") > 1);
		Do("wait 2.5");
		// Positions are compared as strings, so the camera only has to match the marker to the
		// precision Vector3.ToString prints.
		Assert.Equal(Find("cammainposs").transform.position.ToString(), Find("Main Camera").transform.position.ToString());
		Assert.Equal(0, Y("Play"), 3);
		Assert.Equal(0.9f, Y("Coins"), 3);
		Assert.Equal(0.56f, X("titleMain"), 3);
		Assert.Equal("1234", Find("Totalcash").guiText.text);
		// With three levels unlocked, Level3 is fully opaque and Level4 is dimmed to 0.3.
		Assert.Equal(1, Alpha("Level3"), 3);
		Assert.Equal(0.3f, Alpha("Level4"), 3);
	}

	[Fact]
	public void FirstRunUnlocksLevelOne()
	{
		Start();
		Do("wait 2");
		// With nothing saved, the menu writes LevelsUnlocked as 1 itself, so GetInt reads 1 and
		// not its default 0.
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(1, Alpha("Level1"), 3);
		Assert.Equal(0.3f, Alpha("Level2"), 3);
	}

	[Fact]
	public void SettingsHelpAndBack()
	{
		Start();
		Do("wait 8", "tap Settings", "wait 2");
		Assert.Equal(0.82f, Y("Close"), 3);
		Assert.True(Y("Play") < 0);
		Do("tap Help1", "wait 1");
		Assert.Equal(1, Alpha("Helpbg"), 3);
		Assert.Equal(0, Alpha("Settings1"), 3);
		// The first Close only backs out of help into settings, which stays open; a second Close
		// is needed to bring Play back.
		Do("tap Close", "wait 2");
		Assert.Equal(0, Alpha("Helpbg"), 3);
		Assert.Equal(1, Alpha("Settings1"), 3);
		Assert.Equal(0.82f, Y("Close"), 3);
		Do("tap Close", "wait 2");
		Assert.True(Y("Close") < 0);
		Assert.Equal(0, Y("Play"), 3);
	}

	[Fact]
	public void LevelViewPicksPagesAndHelps()
	{
		Start();
		Do("wait 8", "tap Play", "wait 3");
		Assert.Equal(0.35f, Y("Level1"), 3);
		// Level3 is locked on a fresh run, so tapping it keeps lvlPlay hidden and levelnumber at
		// 0.
		Do("tap Level3", "wait 2");
		Assert.Equal(0, Alpha("lvlPlay"), 3);
		Assert.Equal(0, menucamera.levelnumber);
		Do("tap Level1", "wait 2");
		Assert.Equal("MISSSIONOBJECTIVES/LV1", Tex("lvl1target").texture.name);
		Assert.Equal(1, Alpha("lvlPlay"), 3);
		Assert.Equal(1, menucamera.levelnumber);
		Do("tap Next", "tap Next", "tap Next", "tap Next", "wait 2");
		Assert.Equal(-2.6385f, X("Levels"), 3);
		Do("tap Previous", "wait 2");
		Assert.Equal(-1.7143f, X("Levels"), 3);
		// While help is open, Previous and lvlBack change nothing: the strip stays at -1.7143 and
		// lvlBack at 0.899 until Closelvl dismisses help.
		Do("tap Help1lvl", "wait 2", "tap Previous", "tap lvlBack", "wait 2");
		Assert.Equal(-1.7143f, X("Levels"), 3);
		Assert.Equal(0.899f, Y("lvlBack"), 3);
		Do("tap Closelvl", "wait 1", "tap lvlBack", "wait 3");
		Assert.True(Y("lvlBack") > 1);
		Assert.Equal(0, Y("Play"), 3);
	}

	[Fact]
	public void PlayingLevelOneGoesThroughTheLoadingScenes()
	{
		Start();
		// Tapping lvlPlay before any level is chosen loads no scene; later, after lvlBack, neither
		// lvlPlay nor a raw screen point hits anything, as the two logged misses show.
		Do("wait 8", "tap Play", "wait 3", "tap lvlPlay", "wait 1");
		Assert.Equal(new[] { "scene menu" }, Scenes());
		Do("tap Level1", "wait 2", "tap lvlBack", "wait 3", "tap lvlPlay", "tap 640 -100", "wait 1");
		Assert.Equal(new[] { "scene menu" }, Scenes());
		Assert.Equal(new[] { "nothing called lvlPlay on screen", "nothing called 640 -100 on screen" }, log.Where(l => l.StartsWith("nothing")));
		// Level1, picked before lvlBack, is still selected on return, so Play leads through
		// Loading1, upgradelion and Loading to LEVEL1.
		Do("tap Play", "wait 3", "tap lvlPlay", "wait 1");
		Assert.Equal(new[] { "scene menu", "scene Loading1", "scene upgradelion", "scene Loading", "scene LEVEL1" }, Scenes());
	}

	[Fact]
	public void StorePagesAndRefusesPurchases()
	{
		// With NoAds and the mega pack marked bought, storeNOADS is disabled, the mega icon shows
		// the Mega texture, and storeBasicPack has no texture at all.
		PlayerPrefs.SetString("NoAds", "true");
		PlayerPrefs.SetString(gameEnum.boughtmega, "true");
		Start();
		Do("wait 8", "tap Coins", "wait 2");
		Assert.Equal(0.3248f, Y("StoreIcons"), 3);
		Assert.False(Tex("storeNOADS").enabled);
		Assert.Equal("Store/Mega", Tex("storeMegaPack").texture.name);
		Assert.Null(Tex("storeBasicPack").texture);
		Do("tap storeNOADS", "tap storeBasicPack", "tap storeValuePack", "tap storeNext", "tap storeNext", "wait 2");
		Assert.Equal(-0.7446f, X("StoreIcons"), 3);
		Do("tap storeMegaPack", "tap storeSuperPack", "tap storeSuperSaverPack", "tap storePrevious", "wait 2");
		Assert.Equal(0.293f, X("StoreIcons"), 3);
		// Six pack taps yield five refusals, and the fifth names the super saver pack.
		string[] refused = log.Where(l => l.Contains("refused")).ToArray();
		Assert.Equal(5, refused.Length);
		Assert.Contains("supersaverpack", refused[4]);
		Do("tap storeBack", "wait 3");
		Assert.True(Y("StoreIcons") < 0);
		Assert.Equal(0, Y("Play"), 3);
		Assert.Equal(0.56f, X("titleMain"), 3);
	}

	[Fact]
	public void NoAdsPackAsksBillingUntilBought()
	{
		Start();
		// Without a saved NoAds flag the icon is live, and tapping it logs a refusal.
		Do("wait 8", "tap Coins", "wait 2", "tap storeNOADS");
		Assert.Contains(log, l => l.Contains("noads refused"));
	}

	[Fact]
	public void CoverClearsAndTimerCountsAcrossScenes()
	{
		Start();
		// BgFade starts at full alpha and is clear 1.1 seconds later.
		Assert.Equal(1, Alpha("BgFade"), 2);
		Do("wait 1.1");
		Assert.Equal(0, Alpha("BgFade"), 3);
		Do("wait 8", "tap Play", "wait 3");
		// The count reads 3 here and 5 after 2.1 more seconds and a scene load, so it keeps
		// counting across the change.
		Assert.Equal(3, TestTimer.seconds);
		Do("tap Level1", "wait 1", "tap lvlPlay", "wait 1.1");
		Assert.Equal(5, TestTimer.seconds);
		Assert.NotNull(Find("TestTimer"));
		// Back at the menu, whose scene holds the timer again, it still counts once a second.
		Do("tap Pausesymbol", "wait 2", "tap Home", "wait 0.1");
		// The count is read after returning home so the check holds whatever it was; three more
		// seconds must add exactly three.
		int counted = TestTimer.seconds;
		Do("wait 3");
		Assert.Equal(counted + 3, TestTimer.seconds);
	}
}
