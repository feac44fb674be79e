/*
 * Drives each game screen through Host.Run as text commands and checks the PlayerPrefs, static
 * fields, loaded scene and printed lines that result. The constructor resets the engine's and the
 * game's statics and sends Console output to a writer. Run empties that writer first, so each call
 * returns only its own commands' lines.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job of the game, run through the example host's scenes and commands.
/// </summary>
public class JobTests
{
	/// <summary>
	/// A new Host per test sets the screen to 1280 by 720 and builds its scene table.
	/// </summary>
	readonly Host host = new Host();
	readonly StringWriter output = new StringWriter();

	public JobTests()
	{
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Time.timeScale = AudioListener.volume = 1;
		PromiseAdsManager.Instance.IsMoreGamesShowing = false;
		PromiseAdsManager.Instance.shownAd = null;
		JControlledCar.gamepause = waypoints.islanded = mute.muted = false;
		JControlledCar.timeseconds = JControlledCar.currentlevel = gameWin.unlocklevel = gameWin.nextlevel = 0;
		Loading.levelName = null;
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	string Run(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		foreach (string command in commands)
			host.Run(command);
		return output.ToString();
	}

	[Fact]
	public void MenuStartSavesDefaultProgressOnce()
	{
		Run("scene Menu");
		// Menu's first Start saves 17 entries, 14 of them the string false.
		Assert.Equal(17, PlayerPrefs.saved.Count);
		Assert.Equal(14, PlayerPrefs.saved.Values.Count(v => "false".Equals(v)));
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(0, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal("somegame", PlayerPrefs.GetString("newgamename"));

		// A second Menu must keep these changed values rather than restore the defaults.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 5);
		PlayerPrefs.SetString(gameEnum.NoAds, "true");
		Run("scene Menu");
		Assert.Equal(5, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.NoAds));
	}

	[Fact]
	public void MenuButtonsLoadTheirScenes()
	{
		// play leads through Loading to TruckSelection, which has no builder, so only its name is
		// recorded.
		Assert.Contains("scene Loading", Run("scene Menu", "tap play"));
		Assert.Equal("TruckSelection", Application.loadedLevelName);
		Run("scene Menu", "tap settings");
		Assert.Equal("settingsnew", Application.loadedLevelName);
		Run("scene Menu", "tap store");
		Assert.Equal("Store", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectOpensOnlyUnlockedLevels()
	{
		// GUI centres of LEVEL 1, 3 and 4 in Input's pixels, counted from the bottom.
		Run("scene levels", "tap 293 585");
		Assert.Equal("LEVEL1", Application.loadedLevelName);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		// With 3 unlocked, the LEVEL 4 button does nothing and levels stays loaded; in GUI terms
		// it lies at y 720 - 469 = 251.
		Run("scene levels", "tap 293 469");
		Assert.Equal("levels", Application.loadedLevelName);
		// No scene command: the tap goes to the levels scene still loaded.
		Run("tap 720 585");
		Assert.Equal("LEVEL3", Application.loadedLevelName);
	}

	[Fact]
	public void PedalsAndKeysDriveOnlyWhenControlsShow()
	{
		Run("scene LEVEL1", "tap GDrivee");
		// Find skips inactive objects, so null means the controls object was hidden once the level
		// started, and the tap did not drive.
		Assert.Null(GameObject.Find("NewPlayareabtns"));
		Assert.False(multitouch.accelG);

		// A touch held on the drive pedal and the down key drive and brake in the same frame.
		Run("show NewPlayareabtns");
		Rect drive = GameObject.Find("GDrivee").guiTexture.GetScreenRect();
		// The touch lasts through the key's frame so both inputs count together; it is reset after
		// because Input is static.
		Input.touches = new[] { new Touch { position = new Vector2(drive.x + 1, drive.y + 1) } };
		Run("key DownArrow");
		Input.touches = new Touch[0];
		Assert.True(multitouch.accelG && multitouch.deAccelG);
		// Tweens end at once, so the pedal's scale is final after the frame.
		Assert.Equal(0.02f, GameObject.Find("GDrivee").transform.localScale.y);

		// Releasing the mouse over a pedal scales it back and neither drives nor brakes that frame.
		Run("tap GDrivee");
		Assert.False(multitouch.accelG);
		Assert.Equal(0.08f, GameObject.Find("GDrivee").transform.localScale.y);
		Run("tap Gbrake");
		Assert.False(multitouch.deAccelG);
		Assert.Equal(-0.01f, GameObject.Find("Gbrake").transform.localScale.y);

		Run("key UpArrow");
		Assert.True(multitouch.accelG);
		Assert.False(multitouch.deAccelG);
		Run("key DownArrow");
		Assert.False(multitouch.accelG);
		Assert.True(multitouch.deAccelG);
	}

	[Fact]
	public void ParkingTriggerChecksTheBack()
	{
		Run("scene LEVEL1", "enter back");
		Assert.True(backcheck.isback);
		Run("enter fence");
		Assert.False(backcheck.isback);
	}

	[Fact]
	public void PauseScreenButtons()
	{
		JControlledCar.gamepause = waypoints.islanded = true;
		Time.timeScale = 0;
		Run("scene pausescreen");
		GameObject pause = GameObject.Find("pausescreen");
		// mute then close: the pause ends, time runs again, the screen hides and the volume drops
		// to 0.
		Run("tap mute", "tap close");
		Assert.False(JControlledCar.gamepause);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(pause.activeInHierarchy);
		Assert.Equal(0f, AudioListener.volume);

		Run("scene pausescreen");
		Assert.Contains("scene pausescreen", Run("tap retry"));
		Assert.False(waypoints.islanded);
		Time.timeScale = 0;
		Run("tap home");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);

		// While the more-games overlay shows, home leaves the scene loaded.
		Run("scene pausescreen", "tap mgames", "tap home");
		Assert.True(PromiseAdsManager.Instance.IsMoreGamesShowing);
		Assert.Equal("pausescreen", Application.loadedLevelName);
	}

	[Fact]
	public void WinScreenRatesSavesAndRoutesTaps()
	{
		PlayerPrefs.SetInt(gameEnum.Score, 1000);
		// Each pass adds to the saved score: 1000 to 1500 at 30 s (3 stars), 1700 at 120 s (2),
		// 1800 at 121 s (1).
		foreach ((float seconds, int score, string star) in new[] { (30f, 1500, "3star"), (120f, 1700, "2star"), (121f, 1800, "1star") })
		{
			JControlledCar.timeseconds = seconds;
			Run("scene gameWin");
			Assert.Equal(score, PlayerPrefs.GetInt(gameEnum.Score));
			// The earned star moves from y 0, where Results put it, to 0.58.
			Assert.Equal(0.58f, GameObject.Find(star).transform.position.y);
		}

		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		// A lower unlocklevel keeps the saved 3; a higher one, 4, replaces it.
		gameWin.unlocklevel = 2;
		Run("scene gameWin");
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		gameWin.unlocklevel = 4;
		Run("scene gameWin");
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));

		// Run clears openedURL per command, so null means the second tap opened nothing; a fresh
		// gameWin scene allows it again.
		Run("tap completetext");
		Assert.StartsWith("market://", Application.openedURL);
		Run("tap completetext");
		Assert.Null(Application.openedURL);
		Run("scene gameWin", "tap completetext");
		Assert.StartsWith("market://", Application.openedURL);

		Run("tap home");
		Assert.Equal("Menu", Application.loadedLevelName);

		// retry goes through Loading to LEVEL plus currentlevel, nextlevel to LEVEL plus
		// nextlevel, and both clear islanded.
		JControlledCar.currentlevel = 2;
		gameWin.nextlevel = 3;
		waypoints.islanded = true;
		Assert.Contains("scene Loading", Run("scene gameWin", "tap retry"));
		Assert.Equal("LEVEL2", Application.loadedLevelName);
		Assert.False(waypoints.islanded);
		waypoints.islanded = true;
		Assert.Contains("scene Loading", Run("scene gameWin", "tap nextlevel"));
		Assert.Equal("LEVEL3", Application.loadedLevelName);
		Assert.False(waypoints.islanded);
	}

	[Fact]
	public void FailScreenShowsAdAndRetries()
	{
		JControlledCar.currentlevel = 4;
		waypoints.islanded = true;
		Run("scene levelfail");
		// The ad shows as the fail screen loads, before any tap.
		Assert.Equal(GameState.LEVEL_FAIL, PromiseAdsManager.Instance.shownAd);
		Assert.Contains("scene Loading", Run("tap retry"));
		Assert.Equal("LEVEL4", Application.loadedLevelName);
		Assert.False(waypoints.islanded);
		Run("scene levelfail", "tap home");
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
