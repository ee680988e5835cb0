using System;
using UnityEngine;
using Xunit;
using static Session;

/// <summary>One test a job of the main menu, the loading screen and the credits (JOBS.md 1-12, 19-21).</summary>
public class MenuTests
{
	[Fact]
	public void Boot_StartsAdsRestoresCarsAndShowsTheMenu()
	{
		using var game = new Session(() =>
		{
			PlayerPrefs.SetInt("CASH", 70);
			PlayerPrefs.SetInt("CAR0SPOILER", 2);
			PlayerPrefs.SetInt("CAR0BODYPAINT", 5);
			PlayerPrefs.SetInt("TRACK2", 1);
		});
		string shown = game.Do("set sound UISlider.value 0.4", "frames 1", "show");
		Assert.True(Find("Car01Spoiler3").activeSelf);
		Assert.Equal("Paint5", Get<MeshRenderer>("Car01Body").material.name);
		Assert.False(Find("unlockDesTrack2").activeSelf);
		Assert.True(Find("unlockDesTrack3").activeSelf);
		Assert.Equal("$ 70", Label("cashLabel"));
		Assert.Equal("1 / 10", Label("carNumber"));
		Assert.StartsWith("11 : 59 : 5", Label("timerLabel"));
		Assert.Equal(0.4f, AudioListener.volume);
		Assert.Contains("panels: mainPanel, claimRewardPanel", shown);
	}

	[Fact]
	public void Boot_ShowsTheBannerOnlyWithoutTheAdsPurchase()
	{
		using (var fresh = new Session())
		{
			Assert.Contains("Ad: AdMob banner defaultBanner shown", fresh.Printed);
			Assert.Equal(2, fresh.Printed.Split("Ad: StartApp splash shown").Length);
		}
		using var paid = new Session(() => PlayerPrefs.SetInt("ADSUNLOCK", 1));
		paid.Do("frames 1");
		Assert.False(Find("removeAds").activeSelf);
		paid.ToCarSelection();
		paid.Do("click SelectButton", "frames 2");
		Assert.Equal(3, Application.loadedLevel);
		Assert.DoesNotContain("banner defaultBanner shown", paid.Printed);
		Assert.DoesNotContain("splash", paid.Printed);
	}

	[Fact]
	public void WelcomeReward_PaysOnceAndWritesTheCarStats()
	{
		using var game = new Session();
		Assert.Equal(1f, Alpha("claimRewardPanel"));
		game.Do("click ClaimRewardButton");
		Assert.Equal(50, Cash);
		Assert.Equal(0f, Alpha("claimRewardPanel"));
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("CAR10STABILITY"));
		Assert.Equal(1, PlayerPrefs.GetInt("CLICKABLE"));
		game.Restart();
		Assert.Equal(0f, Alpha("claimRewardPanel"));
		Assert.Equal(50, Cash);
	}

	[Fact]
	public void DailyBonus_OneDayLaterTurnsTheDayAndPays()
	{
		using var game = new Session(() =>
		{
			PlayerPrefs.SetString("PlayDate", Ago(TimeSpan.FromHours(30)));
			PlayerPrefs.SetInt("BONUSDAY", 3);
		});
		game.Do("frames 12");
		Assert.Equal(0f, X("dailyBonusPanel"));
		Assert.Equal(15f, Find("day3").transform.localEulerAngles.z, 2);
		Assert.False(Get<BoxCollider>("day1").enabled);
		Assert.True(Get<BoxCollider>("day3").enabled);
		game.Do("click DailyBonus3", "frames 12");
		Assert.Equal(80, Cash);
		Assert.Equal(4, PlayerPrefs.GetInt("BONUSDAY"));
		Assert.Equal(2000f, X("dailyBonusPanel"));
		PlayerPrefs.SetString("PlayDate", Ago(TimeSpan.FromHours(30)));
		PlayerPrefs.SetInt("BONUSDAY", 7);
		game.Restart();
		game.Do("frames 12");
		Assert.Equal(15f, Find("day1").transform.localEulerAngles.z, 2);
		Assert.False(Get<BoxCollider>("day6").enabled);
	}

	[Fact]
	public void FreeGift_SpinsTheWheelAndPaysItsSector()
	{
		using var game = new Session(() =>
		{
			PlayerPrefs.SetString("CHECKTIME", Ago(TimeSpan.FromHours(13)));
			PlayerPrefs.SetInt("CASH", 5);
		});
		game.Do("frames 1");
		Assert.Equal("FREE GIFT", Label("timerLabel"));
		game.Do("click FreeGiftButton", "frames 12");
		Assert.Equal(1f, Alpha("wheelSpinPanel"));
		Assert.Equal("FREE GIFT", Label("headingLabel"));
		game.Do("click SpinButton", "frames 10");
		Assert.NotEqual(0f, Find("wheel").transform.localEulerAngles.z);
		for (int i = 0; i < 400 && !Find("claimRewardButton").activeSelf; i++)
			game.Do("frames 1");
		string reward = Label("rewardLabel");
		int won = reward == "NO REWARD" ? 0 : int.Parse(reward.Replace("Earned $ ", ""));
		game.Do("click ClaimReward", "frames 12");
		Assert.Equal(5 + won, Cash);
		Assert.Equal(0f, Alpha("wheelSpinPanel"));
		Assert.Equal("SELECT CAR", Label("headingLabel"));
		Assert.Equal(0, PlayerPrefs.GetInt("CLICKABLE"));
	}

	[Fact]
	public void AdRewards_VideoPays150AndStaticAdPays25()
	{
		using var game = new Session();
		game.Do("click ViewAd");
		Assert.Equal(150, Cash);
		game.Do("click ViewAd");
		Assert.Equal(300, Cash);
		game.Do("click ViewAd", "click ViewAd");
		Assert.Equal(600, Cash);
		Assert.Contains("interstitial shown", game.Do("click StaticAD"));
		Assert.Equal(625, Cash);
	}

	[Fact]
	public void BrowseCars_WrapsAndShowsALockedCar()
	{
		using var game = new Session();
		game.Do("click ClaimRewardButton", "click PreviousCarButton", "frames 30");
		Assert.True(Find("Car10").activeSelf);
		Assert.False(Find("Car01").activeSelf);
		Assert.Equal("JAGUAR J-SE", Label("carNameLabel"));
		Assert.Equal("$ 10,000", Label("carPriceLabel"));
		Assert.True(Get<UISprite>("unlockButton").enabled);
		Assert.Equal(0.3f, Get<UISprite>("speedFillBar").fillAmount, 2);
		game.Do("click NextCarButton");
		Assert.Equal(0f, Get<UISprite>("speedFillBar").fillAmount);
		game.Do("frames 1");
		Assert.Equal("SUBARU IDK", Label("carNameLabel"));
		Assert.Equal("", Label("carPriceLabel"));
	}

	[Fact]
	public void UnlockCar_SpendsThePrice()
	{
		using var game = new Session(() => PlayerPrefs.SetInt("CASH", 3100));
		game.Do("click NextCarButton", "frames 1", "click UnlockCarButton", "frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("CAR2"));
		Assert.Equal(100, Cash);
		Assert.False(Get<UISprite>("unlockButton").enabled);
	}

	[Fact]
	public void Upgrades_RaiseTheLevelAndItsStat()
	{
		using var game = new Session(() => PlayerPrefs.SetInt("CASH", 400));
		game.Do("click ClaimRewardButton", "click UpgradeCarButton", "click SelectEngineUpgrades", "frames 12");
		Assert.Equal(1f, Alpha("upgradeEngine"));
		Assert.Equal("UPGRADE ENGINE", Label("headingLabel"));
		game.Do("click EngineUpgrade", "frames 2");
		Assert.Equal(350, Cash);
		Assert.Equal(1, PlayerPrefs.GetInt("CAR0ENGINELEVEL"));
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("CAR1SPEED"), 3);
		Assert.Equal(205f, Get<RCC_CarControllerV3>("Car01").speed);
		Assert.Equal(2050f, Get<RCC_CarControllerV3>("Car01").engineTorque);
		Assert.True(Get<UISprite>("EngineUpdateTick1").enabled);
		Assert.False(Get<UILabel>("EngineUpdatePrice1").enabled);
		Assert.Contains("label EngineUpdatePrice2: \"$ 200\"", game.Do("show"));
	}

	[Fact]
	public void Customise_BuysAHoodOnceAndRestoresItAtTheNextStart()
	{
		using var game = new Session(() => PlayerPrefs.SetInt("CASH", 60));
		game.Do("click CustomizeCarButton", "click SelectHoodCustomization", "frames 12");
		Assert.Equal(0f, X("customizeSprite"));
		Assert.Equal(1f, Alpha("customizeHood"));
		Assert.Equal(165f, Find("Car01").transform.localEulerAngles.y, 2);
		game.Do("click SelectHood02");
		Assert.Equal(10, Cash);
		Assert.True(Find("Car01Hood2").activeSelf);
		game.Do("click SelectHood01", "click SelectHood02");
		Assert.Equal(10, Cash);
		Assert.False(Find("Car01Hood1").activeSelf);
		game.Do("click CustomizeCarBack", "frames 12");
		Assert.Equal(2000f, X("customizeSprite"));
		game.Restart();
		Assert.True(Find("Car01Hood2").activeSelf);
		Assert.False(Get<UILabel>("hoodsPrice2").enabled);
		Assert.True(Get<UILabel>("hoodsPrice1").enabled);
	}

	[Fact]
	public void CircuitMode_UnlocksAndPicksTracks()
	{
		using var game = new Session(() => PlayerPrefs.SetInt("CASH", 1500));
		game.Do("click CircuitMode", "frames 12");
		Assert.Equal(1f, Alpha("mapSelectionPanel"));
		Assert.Equal(0f, Alpha("mainPanel"));
		game.Do("click SelectTrack3");
		Assert.False(Find("MainCamera").activeSelf);
		game.Do("click UnlockTrack2");
		Assert.Equal(500, Cash);
		game.Do("click SelectTrack2", "frames 12");
		Assert.True(Find("MainCamera").activeSelf);
		Assert.Equal(0f, Alpha("mapSelectionPanel"));
		game.Do("trigger MainCamera CarStand", "click SelectButton");
		Assert.Equal(5, LoadingScreen.levelToLoad);
	}

	[Fact]
	public void CircuitMode_BackGoesToTheMainPanel()
	{
		using var game = new Session();
		game.Do("click CircuitMode", "frames 12", "click BackToMainCircuitMode", "frames 12");
		Assert.Equal(1f, Alpha("mainPanel"));
		Assert.Equal(0f, Alpha("mapSelectionPanel"));
	}

	[Fact]
	public void MenuCamera_FliesToTheStandThenOrbitsAndZooms()
	{
		using var game = new Session();
		game.Do("click CircuitMode", "click SelectTrack1", "frames 20");
		var camera = Find("MainCamera").transform;
		Assert.NotEqual(-200f, camera.position.z);
		game.Do("frames 60");
		Assert.Equal(-10f, camera.position.z, 3);
		game.Do("trigger MainCamera CarStand", "frames 12");
		Assert.False(Get<BezierMover>("MainCamera").enabled);
		Assert.Equal(1f, Alpha("carSelectionPanel"));
		game.Do("tilt 1 0", "frames 5");
		Assert.Equal(10f, Find("CarStand").transform.localEulerAngles.y, 2);
		game.Do("touch 0 0 0 0 100 0 0 0", "frames 1");
		Assert.Equal(60f, Get<Camera>("MainCamera").fieldOfView);
		game.Do("touch 0 0 0 0 300 0 100 0", "frames 1");
		Assert.Equal(50f, Get<Camera>("MainCamera").fieldOfView, 3);
		game.Do("touch 0 0 0 0 1000 0 800 0", "frames 1");
		Assert.Equal(30f, Get<Camera>("MainCamera").fieldOfView);
	}

	[Fact]
	public void StartRace_KeepsTheOwnedCarAndLoadsTheTrack()
	{
		using var game = new Session();
		game.Do("click ClaimRewardButton");
		game.ToCarSelection();
		game.Do("click SelectButton", "frames 1");
		Assert.Equal(3, Application.loadedLevel);
		game.Do("frames 50");
		Assert.InRange(Get<UISprite>("fillbar").fillAmount, 0.4f, 0.6f);
		game.Do("frames 60");
		Assert.Equal(4, Application.loadedLevel);
		Assert.Same(Find("Car01"), General.selectedCar);
	}

	[Fact]
	public void StartRace_RefusesALockedCar()
	{
		using var game = new Session();
		game.ToCarSelection();
		game.Do("click NextCarButton", "click SelectButton", "frames 1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Get<UILabel>("errorSelection").enabled);
		game.Do("frames 9");
		Assert.Equal(1.2f, Find("unlockButton").transform.localScale.x, 2);
		game.Do("frames 10");
		Assert.Equal(1f, Find("unlockButton").transform.localScale.x, 2);
		game.Do("frames 21");
		Assert.False(Get<UILabel>("errorSelection").enabled);
		Assert.False(Get<TweenScale>("unlockButton").enabled);
	}

	[Fact]
	public void QuitAndCredits_EscapeAsksThenCreditsPlayAndQuit()
	{
		using var game = new Session();
		game.Do("key Escape", "frames 12");
		Assert.Equal(1f, Alpha("quitGamePanel"));
		game.Do("click QuitGameNoButton", "frames 12");
		Assert.Equal(0f, Alpha("quitGamePanel"));
		game.Do("click QuitGameYesButton", "frames 1");
		Assert.Equal("Credits", Application.loadedLevelName);
		game.Do("frames 1");
		Assert.True(Get<AudioSource>("Credits").isPlaying);
		game.Do("frames 190");
		Assert.False(game.Quit);
		game.Do("frames 20");
		Assert.True(game.Quit);
	}

	[Fact]
	public void Credits_EscapeQuits()
	{
		using var game = new Session();
		game.Do("click QuitGameYesButton", "frames 2", "key Escape", "frames 1");
		Assert.True(game.Quit);
	}

	[Fact]
	public void Settings_QualitySoundLinksAndShopPanels()
	{
		using var game = new Session();
		game.Do("click SettingsButton", "click HighQualityGame", "frames 12");
		Assert.Equal(0f, X("settingSprite"));
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		game.Do("click MediumQualityGame");
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		game.Do("click LowQualityGame", "click SettingCloseButton", "set sound UISlider.value 0.25", "frames 12");
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.Equal(2000f, X("settingSprite"));
		Assert.Equal(0.25f, AudioListener.volume);
		string links = game.Do("click PrivacyPolicyLink", "click MoreGamesButton", "click RateUsButton");
		Assert.Equal(3, links.Split("OpenURL: https://").Length - 1);
		game.Do("click BuyCashButtonMainMenu", "click CircuitBuyButton", "click BuyCashButton", "frames 12");
		Assert.Equal(0f, X("mainmenubuysprite"));
		Assert.Equal(0f, X("circuitbuysprite"));
		Assert.Equal(0f, X("buyCashPanel"));
		game.Do("click CloseCashPanelMainMenu", "click CircuitBuyCancelButton", "click CloseCashPanel", "frames 12");
		Assert.Equal(2000f, X("mainmenubuysprite"));
		Assert.Equal(2000f, X("circuitbuysprite"));
		Assert.Equal(2000f, X("buyCashPanel"));
	}

	[Fact]
	public void SliderTexts_ShowValuesAndModes()
	{
		using var game = new Session();
		game.Do("click ValueText.ShowValue 2.5", "click GearType.ShowValue 2", "click DrivingType.ShowValue 3");
		Assert.Equal("2.5x", Get<UnityEngine.UI.Text>("ValueText").text);
		Assert.Equal("MANUAL", Get<UnityEngine.UI.Text>("GearType").text);
		Assert.Equal("AWD", Get<UnityEngine.UI.Text>("DrivingType").text);
	}
}
