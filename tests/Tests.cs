/*
 * xUnit facts drive the splash and level selection scripts through Program's helpers, then check
 * stub GameObject visibility, PlayerPrefs values and Application.loadedLevel. PlayerPrefs and
 * loadedLevel are static, so whatever one test stores stays for the tests run after it.
 */
using System.Diagnostics;
using UnityEngine;
using Xunit;

public class Tests
{
	[Fact]
	public void SplashLoadsSceneOneAfterTwoSeconds()
	{
		// Elapsed time counts because the stub StartCoroutine blocks until the routine's waits are
		// over.
		var clock = Stopwatch.StartNew();
		Program.Call(new UISplashScreen(), "Start");
		Assert.True(clock.ElapsedMilliseconds >= 2000);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void OpensOnSavedNextLevelOnce()
	{
		PlayerPrefs.SetInt("onnext", 1);
		PlayerPrefs.SetInt("nextlevel", 5);
		var levels = Program.BuildLevelSelection();
		Assert.True(levels.levelArray[5].activeSelf && levels.previousButton.activeSelf);
		Assert.False(levels.levelArray[0].activeSelf);
		// A second build on the same prefs must open on level 0 again, so the saved next level is
		// expected to apply only once.
		levels = Program.BuildLevelSelection();
		Assert.True(levels.levelArray[0].activeSelf);
		Assert.False(levels.levelArray[5].activeSelf);
	}

	[Fact]
	public void PagingShowsPlayUpToLockLevel()
	{
		PlayerPrefs.SetInt("locklevel", 1);
		var levels = Program.BuildLevelSelection();
		Program.Click(levels, "OnPreviousClick");
		Assert.True(levels.levelArray[0].activeSelf);
		Program.Click(levels, "OnForwardClick");
		Assert.True(levels.levelArray[1].activeSelf && levels.PlayButton.activeSelf && !levels.LockImage.activeSelf);
		// Level 2 is beyond locklevel 1, so play is hidden and the lock shown.
		Program.Click(levels, "OnForwardClick");
		Assert.True(levels.levelArray[2].activeSelf && !levels.PlayButton.activeSelf && levels.LockImage.activeSelf);
		// From level 2, seven clicks reach level 9; the eighth checks that paging stops at the
		// last level.
		for (int i = 0; i < 8; i++)
			Program.Click(levels, "OnForwardClick");
		Assert.True(levels.levelArray[9].activeSelf);
		Assert.False(levels.forwardButton.activeSelf);
	}

	[Fact]
	public void PlaySavesLevelAndLoadsSceneTwo()
	{
		PlayerPrefs.SetInt("locklevel", 1);
		var levels = Program.BuildLevelSelection();
		Program.Click(levels, "OnForwardClick");
		Program.Click(levels, "OnNextClick");
		Assert.Equal(1, PlayerPrefs.GetInt("newlevel"));
		Assert.True(levels.loadingScreen.activeSelf);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void BackShowsMainMenuWithLevelZero()
	{
		var levels = Program.BuildLevelSelection();
		Program.Click(levels, "OnForwardClick");
		Program.Click(levels, "OnForwardClick");
		Program.Click(levels, "onBack");
		Assert.True(levels.mainMenu.activeSelf && levels.levelArray[0].activeSelf && levels.PlayButton.activeSelf);
		Assert.False(levels.levelArray[2].activeSelf || levels.levelsSelection.activeSelf || levels.previousButton.activeSelf);
	}
}
