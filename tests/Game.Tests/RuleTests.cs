/*
 * Checks one rule at a time: prices and what happens with too little cash, upgrade levels and
 * their effect on the car, free and bought parts, daily bonus and free gift timing, wheel rewards,
 * race ranking, lap counting, prize cash by place, knockout progress and two settings texts. Each
 * Session gets an action that writes a save after PlayerPrefs are cleared and before the game
 * boots, so the game reads that save on start. Labels, panel positions and PlayerPrefs are then
 * compared with what the rule gives.
 */
using System;
using UnityEngine;
using Xunit;
using static Session;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests
{
	/// <summary>
	/// Each row opens a menu, tries one purchase, and names the panel that must slide in to x 0 and
	/// the key that must stay 0.
	/// </summary>
	[Theory]
	[InlineData("click NextCarButton", "click UnlockCarButton", "buyCashPanel", "CAR2")]
	[InlineData("click CircuitMode", "click UnlockTrack2", "circuitbuysprite", "TRACK2")]
	[InlineData("click UpgradeCarButton", "click TyresUpgrade", "buyCashPanel", "CAR0TYRELEVEL")]
	[InlineData("click SelectSpoilerCustomization", "click SelectSpoiler04", "buyCashPanel", "SPOILER4")]
	[InlineData("click SelectTyresCustomization", "click SelectRim02", "buyCashPanel", "RIM2")]
	[InlineData("click SelectPaintCustomization", "click BodyPaint30", "buyCashPanel", "BODYPAINT30")]
	public void TooLittleCash_OpensTheBuyPanelAndBuysNothing(string open, string buy, string panel, string key)
	{
		// The action runs between clearing PlayerPrefs and booting, so the game starts with 24
		// cash.
		using var game = new Session(() => PlayerPrefs.SetInt("CASH", 24));
		game.Do(open, "frames 1", buy, "frames 12");
		Assert.Equal(0f, X(panel));
		Assert.Equal(24, Cash);
		Assert.Equal(0, PlayerPrefs.GetInt(key));
	}

	[Fact]
	public void Prices_CarsAndTracksCostTheirPriceOnce()
	{
		// 15000 pays exactly for CAR10, reached with PreviousCarButton, plus TRACK5. The second
		// UnlockTrack5 click buys nothing more, so cash ends at 0.
		using var game = new Session(() => PlayerPrefs.SetInt("CASH", 15000));
		game.Do("click PreviousCarButton", "frames 1", "click UnlockCarButton", "click CircuitMode", "click UnlockTrack5", "click UnlockTrack5", "frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("CAR10"));
		Assert.Equal(1, PlayerPrefs.GetInt("TRACK5"));
		Assert.Equal(0, Cash);
		// Choosing track 5 and then the car sets the level to load to 8, where track 1 gives scene
		// 4.
		game.Do("click SelectTrack4", "click SelectTrack5", "trigger MainCamera CarStand", "click SelectButton");
		Assert.Equal(8, LoadingScreen.levelToLoad);
	}

	[Fact]
	public void Upgrades_CostByLevelTickEachAndStopAtFour()
	{
		using var game = new Session(() => PlayerPrefs.SetInt("CASH", 1250));
		game.Do("click ClaimRewardButton", "click CustomizeCarButton", "frames 12", "click UpgradeCarButton", "frames 12");
		// The upgrade panel slides to x 0 and the customize panel out to x 2000.
		Assert.Equal(0f, X("upgradesSprite"));
		Assert.Equal(2000f, X("customizeSprite"));
		// These are the cash amounts left after each of five engine clicks. The fifth click
		// changes nothing because level 4 is the top.
		int[] left = { 1200, 1000, 750, 250, 250 };
		for (int level = 1; level <= 5; level++)
		{
			game.Do("click EngineUpgrade", "frames 2");
			Assert.Equal(left[level - 1], Cash);
			Assert.Equal(Math.Min(level, 4), PlayerPrefs.GetInt("CAR0ENGINELEVEL"));
			// At level n, ticks 1 to n show and only the prices above n show. With the level
			// capped at 4, the fifth click shows all four ticks.
			for (int tick = 1; tick <= 4; tick++)
			{
				Assert.Equal(tick <= level, Get<UISprite>("EngineUpdateTick" + tick).enabled);
				Assert.Equal(tick > level, Get<UILabel>("EngineUpdatePrice" + tick).enabled);
			}
		}
		// Four engine levels give Car01 speed 220 and torque 2200 and save 0.4 under CAR1SPEED,
		// although the level key for the same car is CAR0ENGINELEVEL.
		Assert.Equal(220f, Get<RCC_CarControllerV3>("Car01").speed);
		Assert.Equal(2200f, Get<RCC_CarControllerV3>("Car01").engineTorque);
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("CAR1SPEED"), 3);
		// One gear and one suspension upgrade take cash from 250 to 50 and set CAR1ACC and
		// CAR1STABILITY. The suspension page is left showing.
		game.Do("click SelectGearUpgrades", "click GearUpgrade", "click SelectSuspensionUpgrades", "click SuspensionUpgrade", "frames 2");
		Assert.Equal(50, Cash);
		Assert.Equal(0.15f, PlayerPrefs.GetFloat("CAR1STABILITY"), 3);
		Assert.Equal(0.35f, PlayerPrefs.GetFloat("CAR1ACC"), 3);
		Assert.Equal(1f, Alpha("upgradeSuspension"));
		Assert.Equal(0f, Alpha("upgradeGear"));
		// Back slides the upgrade panel out and restores the SELECT CAR heading.
		game.Do("click UpgradeCarBack", "frames 12");
		Assert.Equal(2000f, X("upgradesSprite"));
		Assert.Equal("SELECT CAR", Label("headingLabel"));
	}

	[Fact]
	public void Parts_FreeOnesCostNothingAndBoughtOnesServeEveryCar()
	{
		using var game = new Session(() => PlayerPrefs.SetInt("CASH", 100));
		// Rim 1 and paint 7 are free, so cash stays 100.
		game.Do("click SelectTyresCustomization", "click SelectRim01", "click BodyPaint07", "frames 1");
		Assert.Equal(100, Cash);
		Assert.True(Find("Car01Rim1").activeSelf);
		Assert.Equal("Paint7", Get<MeshRenderer>("Car01Body").material.name);
		Assert.Equal(90f, Find("Car05").transform.localEulerAngles.y, 2);
		// Neon 10 and paint 11 together cost 75, leaving 25, and the paintPrice1 label is hidden.
		game.Do("click SelectNeonCustomization", "click SelectNeon10", "click BodyPaint11", "frames 1");
		Assert.Equal(25, Cash);
		Assert.True(Find("Car01Neon10").activeSelf);
		Assert.False(Get<UILabel>("paintPrice1").enabled);
		// On the next car the same parts cost nothing. CAR1NEON saves 9 for the Neon10 button,
		// while CAR1BODYPAINT saves 11 for BodyPaint11.
		game.Do("click NextCarButton", "click SelectNeon10", "click BodyPaint11");
		Assert.Equal(25, Cash);
		Assert.True(Find("Car02Neon10").activeSelf);
		Assert.Equal(9, PlayerPrefs.GetInt("CAR1NEON"));
		Assert.Equal(11, PlayerPrefs.GetInt("CAR1BODYPAINT"));
		Assert.Equal("SELECT NEON", Label("headingLabel"));
	}

	[Fact]
	public void DailyBonus_LaterThanADayStartsAtDayOneAndAFirstRunOnlyRecordsTheDate()
	{
		using var game = new Session(() =>
		{
			// A PlayDate three days old with BONUSDAY 5 restarts the bonus at day 1. Day 1 is
			// tilted 15 degrees and has its collider on, while day 5's is off.
			PlayerPrefs.SetString("PlayDate", Ago(TimeSpan.FromDays(3)));
			PlayerPrefs.SetInt("BONUSDAY", 5);
		});
		game.Do("frames 12");
		Assert.Equal(0f, X("dailyBonusPanel"));
		Assert.Equal(15f, Find("day1").transform.localEulerAngles.z, 2);
		Assert.False(Get<BoxCollider>("day5").enabled);
		Assert.True(Get<BoxCollider>("day1").enabled);
		// Day 1 pays 20, sets BONUSDAY to 2 and stores the current time as PlayDate.
		game.Do("click DailyBonus1");
		Assert.Equal(20, Cash);
		Assert.Equal(2, PlayerPrefs.GetInt("BONUSDAY"));
		Assert.True((DateTime.Now - Convert.ToDateTime(PlayerPrefs.GetString("PlayDate"))).TotalMinutes < 1);

		// A second Session clears PlayerPrefs, so the game sees a first run: it only records
		// PlayDate and keeps the panel out at x 2000.
		using var first = new Session();
		first.Do("frames 12");
		Assert.True(PlayerPrefs.HasKey("PlayDate"));
		Assert.Equal(2000f, X("dailyBonusPanel"));
	}

	[Fact]
	public void FreeGift_WaitsTwelveHoursAndBackClosesTheWheel()
	{
		// CHECKTIME two hours ago leaves almost ten hours of a twelve-hour wait, so the timer
		// starts at 9 : 59 : 5 and the wheel stays closed. After ClaimRewardButton the gift opens
		// the wheel, and after Back the timer starts near twelve hours.
		using var game = new Session(() => PlayerPrefs.SetString("CHECKTIME", Ago(TimeSpan.FromHours(2))));
		game.Do("frames 1", "click FreeGiftButton", "frames 12");
		Assert.StartsWith("9 : 59 : 5", Label("timerLabel"));
		Assert.Equal(0f, Alpha("wheelSpinPanel"));
		game.Do("click ClaimRewardButton", "click FreeGiftButton", "frames 12");
		Assert.Equal(1f, Alpha("wheelSpinPanel"));
		game.Do("click BackToMainButton", "frames 12");
		Assert.Equal(0f, Alpha("wheelSpinPanel"));
		Assert.Equal("SELECT CAR", Label("headingLabel"));
		Assert.StartsWith("11 : 59 : 5", Label("timerLabel"));
	}

	[Theory]
	[InlineData(30, "Earned $ 10")]
	[InlineData(60, "Earned $ 80")]
	[InlineData(100, "Earned $ 20")]
	[InlineData(150, "NO REWARD")]
	[InlineData(200, "Earned $ 50")]
	[InlineData(250, "Earned $ 100")]
	[InlineData(300, "Earned $ 30")]
	[InlineData(330, "NO REWARD")]
	public void Wheel_EachSectorGivesItsReward(float angle, string reward)
	{
		using var game = new Session();
		// The wheel's z angle is set before giveinaam, and the reward is read from the sector the
		// angle falls in.
		Find("wheel").transform.localEulerAngles = new Vector3(0, 0, angle);
		game.Do("set SpinningWheel SpinningWheel.giveinaam true", "frames 1");
		Assert.Equal(reward, Label("rewardLabel"));
		Assert.True(Find("claimRewardButton").activeSelf);
		game.Do("click ClaimReward");
		// Substring(9) drops the nine characters of "Earned $ ", so "Earned $ 80" expects 80 cash.
		// NO REWARD expects 0.
		Assert.Equal(reward == "NO REWARD" ? 0 : int.Parse(reward.Substring(9)), Cash);
	}

	[Fact]
	public void Positions_RankByCheckpointsAndTiesGoToThePlayer()
	{
		using var game = Race();
		// With one checkpoint each, the player ranks ahead of AUDI, so ties go to the player. One
		// more checkpoint puts AUDI first and makes Positions.playerposition SECOND.
		game.Do("trigger Checkpoint1 EnemyCar3", "trigger Checkpoint1 Player", "frames 1");
		Assert.Equal("PLAYER", Label("first"));
		Assert.Equal("AUDI", Label("second"));
		Assert.Equal("SUBARU", Label("third"));
		game.Do("trigger Checkpoint2 EnemyCar3", "frames 1");
		Assert.Equal("AUDI", Label("first"));
		Assert.Equal("PLAYER", Label("second"));
		Assert.Equal("SECOND", Positions.playerposition);
	}

	[Fact]
	public void Laps_CountOnlyOnceEveryCheckpointIsPassedAndCheckpointsReArm()
	{
		using var game = Race();
		// A second start-line crossing on lap 1 changes nothing.
		game.Do("trigger StartLine Player", "frames 1", "trigger StartLine Player", "frames 1");
		Assert.Equal("1st LAP", Label("lapreminder"));
		// A repeated Checkpoint1 counts once, so the counter ends at 2. Crossing the line with two
		// of three checkpoints leaves the lap unchanged.
		game.Do("trigger Checkpoint1 Player", "trigger Checkpoint1 Player", "trigger Checkpoint2 Player", "trigger StartLine Player", "frames 1");
		Assert.Equal(2, LapCheckPoint.checkpointcounter);
		Assert.Equal("1st LAP", Label("lapreminder"));
		// The reminder hides 40 frames later. It shows again for LAST LAP, and that lap does not
		// complete the race.
		game.Do("frames 40");
		Assert.False(Get<UILabel>("lapreminder").enabled);
		game.Lap();
		Assert.Equal("LAST LAP", Label("lapreminder"));
		Assert.True(Get<UILabel>("lapreminder").enabled);
		Assert.False(LapCheckPoint.levelcompleted);
		// Checkpoint1 counts again on lap 2, raising waypointCounter to 4.
		game.Do("trigger Checkpoint1 Player", "frames 1");
		Assert.Equal(4, Get<PlayerPositionWayPoints>("Car01").waypointCounter);
	}

	[Theory]
	[InlineData(1, "SECOND", 2000)]
	[InlineData(2, "THIRD", 1000)]
	[InlineData(3, "FOURTH", 0)]
	public void CircuitCash_ByPlacePaidOnce(int ahead, string place, int cash)
	{
		using var game = Race();
		// The first ahead rivals each make four lap passes before the player finishes. Second,
		// third and fourth place pay 2000, 1000 and 0, added once to the 50 held.
		for (int car = 1; car <= ahead; car++)
			for (int lap = 0; lap < 4; lap++)
				game.Lap("EnemyCar" + car);
		game.Finish();
		game.Do("frames 120");
		Assert.Equal(place, Label("playerFinishingPosition"));
		Assert.Equal(cash.ToString(), Label("totalcashearnedLabel"));
		Assert.Equal(50 + cash, Cash);
	}

	[Fact]
	public void KnockoutCash_EachWonRacePaysOnceAndUnlocksATrack()
	{
		using var game = Knockout();
		// The first win pays 1000 (1050). The second pays 2000 and unlocks TRACK2 (3050).
		game.Finish();
		Assert.Equal(1050, Cash);
		game.Do("frames 120", "click NextRace", "frames 87", "click StartButton");
		game.Finish();
		Assert.Equal(3050, Cash);
		Assert.Equal(1, PlayerPrefs.GetInt("TRACK2"));
		// Three more NextRace clicks reach scene 8. Winning there pays 8000 (11050), sets WIN and
		// TRACK5, and shows no next race button.
		game.Do("frames 120", "click NextRace", "frames 2", "click NextRace", "frames 2", "click NextRace", "frames 87", "click StartButton");
		Assert.Equal(8, Application.loadedLevel);
		game.Finish();
		game.Do("frames 120");
		Assert.Equal(11050, Cash);
		Assert.Equal(1, PlayerPrefs.GetInt("WIN"));
		Assert.Equal(1, PlayerPrefs.GetInt("TRACK5"));
		Assert.Equal("8000", Label("totalcashearnedLabel"));
		Assert.False(Find("nextrace").activeSelf);
	}

	[Fact]
	public void Knockout_HidesRowsAndTheRivalsThatLastCarKeysName()
	{
		using var game = Knockout();
		// Each knockout race hides one more table row, starting from pos6.
		Assert.True(Find("pos6").activeSelf);
		game.Do("click NextRace", "frames 2");
		Assert.False(Find("pos6").activeSelf);
		Assert.True(Find("pos5").activeSelf);
		// Before the third race, LASTCAR2 and LASTCAR3 name DODGE and SUBARU, and enemyCar2 and
		// enemyCar1 are hidden while enemyCar3 stays.
		PlayerPrefs.SetString("LASTCAR", "NULL");
		PlayerPrefs.SetString("LASTCAR2", "DODGE");
		PlayerPrefs.SetString("LASTCAR3", "SUBARU");
		game.Do("click NextRace", "frames 2");
		Assert.False(Find("pos5").activeSelf);
		Assert.True(Find("pos4").activeSelf);
		Assert.False(Find("enemyCar2").activeSelf);
		Assert.False(Find("enemyCar1").activeSelf);
		Assert.True(Find("enemyCar3").activeSelf);
		game.Do("click NextRace", "frames 2", "click NextRace", "frames 2");
		Assert.Equal(8, Application.loadedLevel);
		Assert.False(Find("pos3").activeSelf);
		Assert.True(Find("pos2").activeSelf);
	}

	[Fact]
	public void SliderTextShowText_FloorsTheValueAndIgnoresOtherModes()
	{
		using var game = new Session();
		var gear = Get<UnityEngine.UI.Text>("GearType");
		var driving = Get<UnityEngine.UI.Text>("DrivingType");
		// ShowValue floors its argument, so 2.9 acts as 2 (RWD) and 1.5 as 1 (AUTO). GearType 3
		// and DrivingType 4 leave the text as it was.
		game.Do("click GearType.ShowValue 2", "click DrivingType.ShowValue 2.9");
		Assert.Equal("MANUAL", gear.text);
		Assert.Equal("RWD", driving.text);
		game.Do("click GearType.ShowValue 3", "click DrivingType.ShowValue 1");
		Assert.Equal("MANUAL", gear.text);
		Assert.Equal("FWD", driving.text);
		game.Do("click GearType.ShowValue 1.5", "click DrivingType.ShowValue 4");
		Assert.Equal("AUTO", gear.text);
		Assert.Equal("FWD", driving.text);
	}
}
