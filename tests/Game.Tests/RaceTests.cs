/*
 * Drives whole races through Session, which boots the game on a host and runs text commands such
 * as clicks, frame waits, trigger entries and field sets. It then reads labels, panel alpha,
 * PlayerPrefs and the loaded level to check each step. Most tests start from Session.Race or
 * Session.Knockout, which return an already started race, and use Lap and Finish to pass
 * checkpoints. Every Do call also fails the test on any printed error or engine error. The
 * assembly turns off parallel tests, which the shared PlayerPrefs and swapped console output need.
 */
using UnityEngine;
using Xunit;
using static Session;

/// <summary>One test a job of the races (JOBS.md 13-18, 22).</summary>
public class RaceTests
{
	[Fact]
	public void RaceStart_HoldsTheCarCountsDownAndLetsAllGo()
	{
		// This session has no track saved, so the test walks the menu itself instead of calling
		// Race, to check the moments between car selection and the start.
		using var game = new Session();
		game.Do("click ClaimRewardButton");
		game.ToCarSelection();
		// After 110 frames of loading, the car sits at playerSpawnPosition with its controller
		// disabled, so it cannot drive during the countdown.
		game.Do("click SelectButton", "frames 110");
		var car = Find("Car01");
		Assert.Equal(Find("playerSpawnPosition").transform.position.x, car.transform.position.x);
		Assert.False(car.GetComponent<RCC_CarControllerV3>().enabled);
		// The countdown label shows 3 after 2 frames, then changes every 20 frames to 2, 1 and GO.
		// Another 25 frames fade the start panel out and the ready panel in.
		game.Do("frames 2");
		Assert.Equal("3", Label("go321label"));
		game.Do("frames 20");
		Assert.Equal("2", Label("go321label"));
		game.Do("frames 20");
		Assert.Equal("1", Label("go321label"));
		game.Do("frames 20");
		Assert.Equal("GO", Label("go321label"));
		game.Do("frames 25");
		Assert.Equal(0f, Alpha("startpanel"));
		Assert.Equal(1f, Alpha("readyPanel"));
		// StartButton swaps the ready panel for the controls, turns on the map camera and the
		// other GUI, and enables the player's controller as well as the rivals', with enemyCar5
		// checked as one of them.
		game.Do("click StartButton", "frames 12");
		Assert.Equal(1f, Alpha("controlsPanel"));
		Assert.Equal(0f, Alpha("readyPanel"));
		Assert.True(Find("otherGui").activeSelf);
		Assert.True(Find("mapCamera").activeSelf);
		Assert.True(car.GetComponent<RCC_CarControllerV3>().enabled);
		Assert.True(Get<RCC_CarControllerV3>("enemyCar5").enabled);
	}

	[Fact]
	public void Progress_CountsLapsRanksCarsAndShowsThem()
	{
		using var game = Race();
		// The first start-line crossing begins lap 1 rather than completing a lap.
		game.Do("trigger StartLine Player", "frames 2");
		Assert.Equal("1st LAP", Label("lapreminder"));
		Assert.Equal("1", Label("currentLapLabel"));
		// EnemyCar2 passes two checkpoints while the player has passed none, so it ranks first.
		// Setting engineRPM to 7000 is read back as an rpm bar fill of 0.7.
		game.Do("trigger Checkpoint1 EnemyCar2", "trigger Checkpoint2 EnemyCar2", "set Car01 RCC_CarControllerV3.engineRPM 7000", "frames 2");
		Assert.Equal("DODGE", Label("first"));
		Assert.Equal("PLAYER", Label("second"));
		// The player's row is coloured red and the other rows white.
		Assert.Equal(Color.red, Get<UILabel>("second").color);
		Assert.Equal(Color.white, Get<UILabel>("first").color);
		Assert.Equal(0.7f, Get<UISprite>("rpmfillbar").fillAmount, 3);
		// One full lap (three checkpoints, then the line) moves to lap 2, which the reminder calls
		// LAST LAP. Passing three checkpoints also puts the player ahead of DODGE and plays the
		// first-place sound.
		game.Lap();
		Assert.Equal("LAST LAP", Label("lapreminder"));
		Assert.Equal("2", Label("currentLapLabel"));
		Assert.Equal("PLAYER", Label("first"));
		Assert.True(Get<AudioSource>("firstPositionSound").isPlaying);
		Assert.Equal(3, Get<PlayerPositionWayPoints>("Car01").waypointCounter);
		// The crowd sounds are sampled on each of 170 frames, and crowd records whether any
		// SoundsPlay source played on any of them.
		bool crowd = false;
		for (int i = 0; i < 170; i++)
		{
			game.Do("frames 1");
			foreach (var sound in Get<SoundsPlay>("SoundsPlay").sounds)
				crowd |= sound.isPlaying;
		}
		Assert.True(crowd);
		// RestartButton resets the lap label to 0. Crossing the start line and then pressing
		// NextRace also leaves it at 0, so the lap count does not carry into the next race.
		game.Do("click RestartButton", "frames 2");
		Assert.Equal("0", Label("currentLapLabel"));
		game.Do("trigger StartLine Player", "click NextRace", "frames 2");
		Assert.Equal("0", Label("currentLapLabel"));
	}

	[Fact]
	public void CircuitResult_FirstPlacePays3000Once()
	{
		using var game = Race();
		string printed = game.Do("trigger StartLine Player", "frames 2");
		// Two laps after the start crossing complete the race: the reminder reads COMPLETED while
		// time still runs at scale 1.
		game.Lap();
		game.Lap();
		Assert.Equal("COMPLETED", Label("lapreminder"));
		Assert.Equal(1f, Time.timeScale);
		// After 72 frames time is frozen, the completed panel is shown and the prize is already
		// paid. Cash is the 50 held before the race plus 3000 for first place.
		game.Do("frames 72");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1f, Alpha("completedPanel"));
		Assert.Equal("FIRST", Label("playerFinishingPosition"));
		Assert.Equal(3050, Cash);
		// A further 120 frames let the earned-cash label count up to 3000, while cash stays 3050,
		// so the prize is not paid twice.
		game.Do("frames 120");
		Assert.Equal("3000", Label("totalcashearnedLabel"));
		Assert.Equal(3050, Cash);
		// Printed holds all console output since the session began, so the ad line may have been
		// written at any point in the run.
		Assert.Contains("Ad: Vungle " + Scenes.VunglePlacement + " shown", game.Printed);
	}

	[Fact]
	public void Knockout_LastCarIsOutAndTheNextRaceHidesIt()
	{
		using var game = Knockout();
		// Knockout() enters knockout mode from the menu, and its first race is scene 4.
		Assert.Equal(4, Application.loadedLevel);
		// Each of the four rivals passes one checkpoint and Finish makes the player win. The rival
		// that passed nothing is saved by name under LASTCAR.
		for (int car = 1; car <= 4; car++)
			game.Do("trigger Checkpoint1 EnemyCar" + car);
		game.Finish();
		Assert.Equal("INFINITY", PlayerPrefs.GetString("LASTCAR"));
		// A won knockout race pays 1000 on top of the 50 and shows the next race button.
		Assert.Equal(1050, Cash);
		Assert.True(Find("nextrace").activeSelf);
		game.Do("frames 100");
		Assert.Equal("1000", Label("totalcashearnedLabel"));
		// NextRace loads scene 5, where enemyCar5 and the sixth row of the position table are
		// hidden.
		game.Do("click NextRace", "frames 2");
		Assert.Equal(5, Application.loadedLevel);
		Assert.False(Find("enemyCar5").activeSelf);
		Assert.False(Find("pos6").activeSelf);
		game.Do("frames 85", "click StartButton");
		// Four rivals each make four lap passes and finish ahead of the player. The player gets no
		// pay and no next race button, and TRACK2 stays locked.
		for (int car = 1; car <= 4; car++)
			for (int lap = 0; lap < 4; lap++)
				game.Lap("EnemyCar" + car);
		game.Finish();
		Assert.Equal("YOU LOST", Label("playerFinishingPosition"));
		Assert.Equal(1050, Cash);
		Assert.False(Find("nextrace").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("TRACK2"));
		// After the loss, RestartButton returns to scene 4 with enemyCar5 shown again.
		game.Do("click RestartButton", "frames 1");
		Assert.Equal(4, Application.loadedLevel);
		Assert.True(Find("enemyCar5").activeSelf);
	}

	[Fact]
	public void InRaceMenu_PausesResumesAndLeaves()
	{
		using var game = Race();
		// Pause sets time scale and listener volume to 0 and hides the map camera and other GUI.
		// Resume restores all of them.
		game.Do("click PauseGameButton", "frames 12");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1f, Alpha("pausePanel"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(Find("mapCamera").activeSelf);
		Assert.False(Find("otherGui").activeSelf);
		game.Do("click ResumeGameButton", "frames 12");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0f, Alpha("pausePanel"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Find("mapCamera").activeSelf);
		// Escape opens the quit panel and also stops time. Answering No closes it and sets time
		// scale back to 1.
		game.Do("key Escape", "frames 12");
		Assert.Equal(1f, Alpha("quitgamePanel"));
		Assert.Equal(0f, Time.timeScale);
		game.Do("click QuitGameNoButton", "frames 12");
		Assert.Equal(0f, Alpha("quitgamePanel"));
		Assert.Equal(1f, Time.timeScale);
		// RestartButton reloads scene 4 and NextRace loads 5. MainMenuButton goes to scene 3,
		// which gives way to the menu in scene 2 after 110 frames.
		game.Do("click RestartButton", "frames 1");
		Assert.Equal(4, Application.loadedLevel);
		game.Do("click NextRace", "frames 1");
		Assert.Equal(5, Application.loadedLevel);
		game.Do("click MainMenuButton", "frames 1");
		Assert.Equal(3, Application.loadedLevel);
		game.Do("frames 110");
		Assert.Equal(2, Application.loadedLevel);
		game.Do("frames 1");
		// Exactly one object named Car01 exists once the menu has run a frame.
		Assert.Single(Engine.Objects, o => o.name == "Car01");
	}

	[Fact]
	public void InRaceMenu_QuitGoesToCredits()
	{
		using var game = Race();
		// Quitting with Yes loads Credits, restores listener volume to 1 and unloads the race, so
		// Car01 no longer exists.
		game.Do("key Escape", "frames 12", "click QuitGameYesButton", "frames 2");
		Assert.Equal("Credits", Application.loadedLevelName);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Null(Find("Car01"));
	}

	[Fact]
	public void Cameras_FollowShakeAndWatchTheCar()
	{
		using var game = Race();
		var car = Find("Car01").transform;
		// After 40 frames the following camera sits 5 to 15 units from the car. The map camera is
		// 300 units up, directly over the car's x.
		game.Do("frames 40");
		var main = Find("mainCamera").transform;
		Assert.InRange((main.position - car.position).magnitude, 5f, 15f);
		var map = Find("mapCamera").transform;
		Assert.Equal(300f, map.position.y);
		Assert.Equal(car.position.x, map.position.x);
		// With SmoothFollowCSharp disabled at speed 100, the camera stays put between frames, so
		// any later movement comes from shaking.
		game.Do("set mainCamera SmoothFollowCSharp.enabled false", "set Car01 RCC_CarControllerV3.speed 100", "frames 1");
		var still = main.position;
		game.Do("frames 1");
		Assert.Equal(still, main.position);
		// At speed 150 the camera moves on every frame but stays within 0.7 of its still position.
		game.Do("set Car01 RCC_CarControllerV3.speed 150");
		for (int frame = 0; frame < 20; frame++)
		{
			game.Do("frames 1");
			Assert.NotEqual(still, main.position);
			Assert.InRange((main.position - still).magnitude, 0f, 0.7f);
		}
		// The speed effect shows at speed 190 but not at 150 or 180.
		Assert.False(Find("speedEffect").activeSelf);
		game.Do("set Car01 RCC_CarControllerV3.speed 190", "frames 1");
		Assert.True(Find("speedEffect").activeSelf);
		game.Do("set Car01 RCC_CarControllerV3.speed 180", "frames 1");
		Assert.False(Find("speedEffect").activeSelf);
		Assert.False(Find("TrackCamera").activeSelf);
		// Entering TrackCameraZone turns on TrackCamera aimed at the car, which the test checks by
		// requiring a cosine of 1 between its forward vector and the direction to the car. Leaving
		// the zone turns it off.
		game.Do("trigger TrackCameraZone Player", "frames 1");
		var track = Find("TrackCamera").transform;
		Assert.True(track.gameObject.activeSelf);
		var look = track.rotation * Vector3.forward;
		var toCar = car.position - track.position;
		Assert.Equal(1f, (look.x * toCar.x + look.y * toCar.y + look.z * toCar.z) / toCar.magnitude, 3);
		game.Do("leave TrackCameraZone Player", "frames 1");
		Assert.False(Find("TrackCamera").activeSelf);
		// Within 10 frames Tyre copies ReferenceTyre's z rotation, Surface has scrolled its
		// texture, and Tree faces the main camera.
		Find("ReferenceTyre").transform.localEulerAngles = new Vector3(0, 0, 40);
		game.Do("frames 10");
		Assert.Equal(40f, Find("Tyre").transform.eulerAngles.z, 2);
		Assert.True(Get<Renderer>("Surface").material.mainTextureOffset.x > 0f);
		var tree = Find("Tree").transform;
		var facing = tree.rotation * Vector3.forward;
		var toCamera = main.position - tree.position;
		Assert.Equal(1f, (facing.x * toCamera.x + facing.y * toCamera.y + facing.z * toCamera.z) / toCamera.magnitude, 2);
	}

	[Fact]
	public void Generals_ShowsTheTableAndPaysOnce()
	{
		using var game = Race();
		// With the Generals component enabled, its own pause and resume clicks work like the
		// normal ones.
		game.Do("set Generals Generals.enabled true");
		game.Do("click Generals.PauseGameButton", "frames 12");
		Assert.Equal(1f, Alpha("pausePanel"));
		game.Do("click Generals.ResumeGameButton", "frames 2");
		// After a win, the first row reads PLAYER and the fifth keeps its dashes. The label
		// reaches 3000 after 20 frames, and the prize is added once to the 50 held.
		game.Finish();
		Assert.Equal("NEXT", Label("nextrace"));
		Assert.Equal("PLAYER", Label("firstpositionLabel"));
		Assert.Equal("---------------", Label("fifthpositionLabel"));
		game.Do("frames 20");
		Assert.Equal("3000", Label("totalcashearnedLabel"));
		Assert.Equal(50 + 3000, Cash);
		// Generals' NextRace after a win loads scene 5, and its Yes to quitting sets host.Quit.
		game.Do("click Generals.NextRace", "frames 2");
		Assert.Equal(5, Application.loadedLevel);
		game.Do("set Generals Generals.enabled true", "click Generals.QuitGameYesButton");
		Assert.True(game.Quit);
	}

	[Fact]
	public void Generals_LastOfTheFourLosesAndPaysNothing()
	{
		using var game = Race();
		game.Do("set Generals Generals.enabled true");
		// Three rivals finish four lap passes ahead of the player, who ends fourth. Generals shows
		// You Lost, pays 0, and its NextRace reloads scene 4 instead of advancing.
		for (int car = 1; car <= 3; car++)
			for (int lap = 0; lap < 4; lap++)
				game.Lap("EnemyCar" + car);
		game.Finish();
		Assert.Equal("PLAYER", Label("fourthpositionLabel"));
		Assert.Equal("You Lost", Label("nextrace"));
		Assert.Equal("0", Label("totalcashearnedLabel"));
		Assert.Equal(50, Cash);
		game.Do("click Generals.NextRace", "frames 2");
		Assert.Equal(4, Application.loadedLevel);
	}
}
