// Tests of the game's jobs, through the example as it hosts the scripts.
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test drives a Host through Command, which runs the frames for one input line and returns
/// the State string that the test compares against.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Lands only on the 800 by 480 background, outside every menu button's inset.
	/// </summary>
	public const string Anywhere = "790 470";

	/// <summary>
	/// Inside leftArrow, whose inset spans x 0 to 100 and y 200 to 280; RightArrow sits the same
	/// way inside rightArrow at x 700 to 800.
	/// </summary>
	public const string LeftArrow = "50 240";

	public const string RightArrow = "750 240";

	/// <summary>
	/// Inside tapHereToPlay, at x 300 to 500 and y 40 to 120, and inside the background.
	/// </summary>
	public const string Play = "400 80";

	/// <summary>
	/// The three overlay points fall in mainMenu, resumeOrNextLevel and restart, 150-pixel buttons
	/// side by side at y 200 to 280. They hit only after OpenOverlay has built those buttons.
	/// </summary>
	public const string MainMenu = "150 240";

	public const string ResumeOrNextLevel = "400 240";

	public const string Restart = "600 240";

	// Each press runs once as a desktop click and once as an android touch.
	public static object[][] Platforms = new object[][] { new object[] { RuntimePlatform.WindowsPlayer }, new object[] { RuntimePlatform.Android } };

	/// <summary>
	/// The State prefix for the level picker; each test appends the medal index, medal texture,
	/// lock, alpha and currentLevel.
	/// </summary>
	public const string Picker = "scene 0 mode selectLevel background selectAMission arrows shown medal ";

	public static Host Launch(RuntimePlatform platform)
	{
		// PlayerPrefs is static and lasts for the whole process, so clearing it makes each launch
		// a first launch.
		PlayerPrefs.DeleteAll();
		return new Host(platform);
	}

	[Fact]
	public void StartScreenUnlocksLevelOneOnFirstLaunchOnly()
	{
		// An empty line parses as no press, so it runs a single frame with nothing pressed.
		Assert.Equal("scene 0 mode mainMenu background mainMenu arrows hidden medal 0 none lock hidden alpha 0 currentLevel 1", GameTests.Launch(RuntimePlatform.WindowsPlayer).Command(""));
		PlayerPrefs.SetInt("currentLevel", 4);
		// There is no DeleteAll here, so the saved level survives into the second Host.
		Assert.EndsWith("currentLevel 4", new Host(RuntimePlatform.WindowsPlayer).Command(""));
	}

	[Theory]
	[MemberData("Platforms")]
	public void PressOpensLevelPicker(RuntimePlatform platform)
	{
		Assert.Equal(GameTests.Picker + "0 medal1 lock hidden alpha 0.5 currentLevel 1", GameTests.Launch(platform).Command(GameTests.Anywhere));
	}

	[Theory]
	[MemberData("Platforms")]
	public void ArrowsBrowseFifteenMedalsAndLockThoseNotReached(RuntimePlatform platform)
	{
		Host host = GameTests.Launch(platform);
		host.Command(GameTests.Anywhere);
		// Pressing left at medal 0 leaves the index at 0.
		Assert.Equal(GameTests.Picker + "0 medal1 lock hidden alpha 0.5 currentLevel 1", host.Command(GameTests.LeftArrow));
		Assert.Equal(GameTests.Picker + "1 medal2 lock shown alpha 0.25 currentLevel 1", host.Command(GameTests.RightArrow));
		for (int i = 0; i < 13; i++)
		{
			host.Command(GameTests.RightArrow);
		}
		// One press plus 13 more reaches index 14, and this further press stays there.
		Assert.Equal(GameTests.Picker + "14 medal15 lock shown alpha 0.25 currentLevel 1", host.Command(GameTests.RightArrow));
	}

	[Theory]
	[MemberData("Platforms")]
	public void PlayLoadsUnlockedLevelAndRefusesLockedOne(RuntimePlatform platform)
	{
		Host host = GameTests.Launch(platform);
		PlayerPrefs.SetInt("currentLevel", 2);
		host.Command(GameTests.Anywhere);
		host.Command(GameTests.RightArrow);
		host.Command(GameTests.RightArrow);
		// Index 2 is level 3, which is past currentLevel 2, so Play leaves the picker open.
		Assert.Equal(GameTests.Picker + "2 medal3 lock shown alpha 0.25 currentLevel 2", host.Command(GameTests.Play));
		host.Command(GameTests.LeftArrow);
		Assert.Equal("scene 2 overlay none controls shown motorcycle free currentLevel 2", host.Command(GameTests.Play));
	}

	[Fact]
	public void OverlayFreezesLevelAndOnlyFinishOfNewLevelUnlocksNext()
	{
		StringWriter output = new StringWriter();
		// Captures what the scripts print, so it can be checked at the end.
		Console.SetOut(output);
		Host host = GameTests.Launch(RuntimePlatform.WindowsPlayer);
		PlayerPrefs.SetInt("currentLevel", 3);
		host.Load(3);
		// Load(3) enters the level directly and skips the menu.
		Assert.Equal("scene 3 overlay pause controls hidden motorcycle frozen currentLevel 3", host.Command("pause"));
		host.Load(3);
		Assert.Equal("scene 3 overlay finish controls hidden motorcycle frozen currentLevel 4", host.Command("finish"));
		host.Load(2);
		// Finishing level 2 after level 3 leaves currentLevel at 4.
		Assert.Equal("scene 2 overlay finish controls hidden motorcycle frozen currentLevel 4", host.Command("finish"));
		Assert.Equal("3" + Environment.NewLine + "4" + Environment.NewLine, output.ToString());
	}

	[Theory]
	[MemberData("Platforms")]
	public void ResumeClosesOverlayInSameLevel(RuntimePlatform platform)
	{
		Host host = GameTests.Launch(platform);
		host.Load(3);
		// Kept so the test can show that resume keeps the same objects, whereas Load would create
		// a new motorcycle.
		GameObject motorcycle = host.motorcycle;
		host.Command("pause");
		Assert.Equal("scene 3 overlay none controls shown motorcycle free currentLevel 1", host.Command(GameTests.ResumeOrNextLevel));
		Assert.Same(motorcycle, host.motorcycle);
	}

	[Theory]
	[MemberData("Platforms")]
	public void NextLevelFollowsAndWrapsFromFifteenToOne(RuntimePlatform platform)
	{
		Host host = GameTests.Launch(platform);
		host.Load(15);
		host.Command("finish");
		// The next level after 15 is 1.
		Assert.Equal("scene 1 overlay none controls shown motorcycle free currentLevel 2", host.Command(GameTests.ResumeOrNextLevel));
		host.Command("finish");
		Assert.Equal("scene 2 overlay none controls shown motorcycle free currentLevel 2", host.Command(GameTests.ResumeOrNextLevel));
	}

	[Theory]
	[MemberData("Platforms")]
	public void RestartLoadsSameLevelAgain(RuntimePlatform platform)
	{
		Host host = GameTests.Launch(platform);
		host.Load(4);
		GameObject motorcycle = host.motorcycle;
		host.Command("pause");
		Assert.Equal("scene 4 overlay none controls shown motorcycle free currentLevel 1", host.Command(GameTests.Restart));
		Assert.NotSame(motorcycle, host.motorcycle);
	}

	[Theory]
	[MemberData("Platforms")]
	public void MainMenuReturnsToPickerWithFinishedLevelUnlocked(RuntimePlatform platform)
	{
		Host host = GameTests.Launch(platform);
		host.Command(GameTests.Anywhere);
		// Play at medal 0 loads level 1.
		host.Command(GameTests.Play);
		host.Command("finish");
		host.Command(GameTests.ResumeOrNextLevel);
		host.Command("pause");
		Assert.Equal("scene 0 mode mainMenu background mainMenu arrows hidden medal 0 none lock hidden alpha 0 currentLevel 2", host.Command(GameTests.MainMenu));
		host.Command(GameTests.Anywhere);
		// Medal 1 is now unlocked, so the lock is hidden and alpha is 0.5.
		Assert.Equal(GameTests.Picker + "1 medal2 lock hidden alpha 0.5 currentLevel 2", host.Command(GameTests.RightArrow));
	}
}
