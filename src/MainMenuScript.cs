/*
 * Runs the main menu of a car racing game: ad network start-up, panel navigation through tweens,
 * browsing and buying ten cars, performance upgrades, cosmetic parts, track unlocks, a daily bonus
 * and a timed free gift. All lasting state sits in PlayerPrefs under string keys such as CASH,
 * CARn unlock flags, CARnSPEED stats and per-car cosmetic indices. The private cash field is only
 * a copy refreshed every frame; purchase methods spend it and write it back. Start restores saved
 * parts and checks the daily bonus. Update redraws labels and stat bars for the car at the static
 * counter and reapplies price tags each frame. SelectButton passes the chosen car and scene index
 * onward through static fields.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

/// <summary>
/// Apart from ShowAD, SetFirstTimeComponents, dayCheck and TimeCheck, no public method here is
/// called from inside this class, so the rest are entry points wired up from outside, typically UI
/// buttons.
/// </summary>
public class MainMenuScript : MonoBehaviour {

	/// <summary>
	/// Identifiers handed to the ad SDKs in Start. unityID goes to Advertisement.Initialize, the
	/// two admob IDs go to initAdmob, heyzapId goes to HeyzapAds.Start, and the Vungle app and
	/// placement IDs go to Vungle.init and loadAd.
	/// </summary>
	public string unityID;
	public string admobBannerID;
	public string admobInterID;
	public string heyzapId;
	public string applovinSDKKey;
	public string vungleAppID;
	public string vunglePlacementID;

	/// <summary>
	/// Top-level panels. Each is shown with its TweenAlpha's PlayForward and hidden with
	/// PlayReverse, so their visibility depends on tween state rather than on SetActive.
	/// </summary>
	public UIPanel mainPanel;
	public UIPanel carSelectionPanel;
	public UIPanel mapSelectionPanel;
	public UIPanel quitGamePanel;
	public UIPanel wheelSpinPanel;

	/// <summary>
	/// The slider value is copied into soundMaster and AudioListener.volume every frame, so the
	/// slider is the only source of the master volume.
	/// </summary>
	public UISlider sound;
	/// <summary>
	/// The customization scroll bar is reset to 0 and activated when a customization category
	/// opens. It is deactivated again when either the customize or the upgrade view closes.
	/// </summary>
	public UIScrollBar scroll;

	public UISprite upgradesSprite;
	public UISprite customizeSprite;

	/// <summary>
	/// The daily bonus sheet slides in from dayCheck. day1 to day6 are its six reward tiles: the
	/// current day's tile plays a TweenRotation and the other tiles lose their BoxCollider so they
	/// cannot be pressed.
	/// </summary>
	public UISprite dailyBonusPanel;
	public UISprite claimRewardPanel;
	public UISprite day1,day2,day3,day4,day5,day6;
	public UILabel cashlabelcircuitmode;
	/// <summary>
	/// Shows either the free gift countdown or the text FREE GIFT. TimeCheck rewrites it on every
	/// frame.
	/// </summary>
	public UILabel  timerLabel;
	public UILabel carNumber;
	/// <summary>
	/// Enabled by SelectButton when the previewed car is locked. Update hides it again after the
	/// two-second timer runs out.
	/// </summary>
	public UILabel errorSelection;
	public UILabel headingLabel;
	public UILabel carNameLabel;
	public UILabel carPriceLabel;
	public UILabel cashLabel;
	public UILabel mainmenuCasDisplay;
	/// <summary>
	/// Price labels for cosmetic items. Hidden entries mark items already bought. The index is the
	/// item number minus one for spoilers, neons and hoods, the rim number minus two (rim 1 is
	/// free), and the paint number minus eleven (paints 1 to 10 are free).
	/// </summary>
	public UILabel[] spoilersPrice;
	public UILabel[] paintPrice;
	public UILabel[] hoodsPrice;
	public UILabel[] neonsPrice;
	public UILabel[] rimsPrice;
	/// <summary>
	/// Each upgrade price array holds four labels, one per purchasable level. RemovePriceTags hides
	/// the first n of them when the current car has reached level n.
	/// </summary>
	public UILabel[] EngineUpdatePrice;
	public UILabel[] SuspensionUpdatePrice;
	public UILabel[] GearBoxUpdatePrice;
	public UILabel[] TyresUpdatePrice;
	/// <summary>
	/// Tick sprites matching the four upgrade levels. The first n ticks are shown at level n, the
	/// reverse of the price labels.
	/// </summary>
	public UISprite[] EngineUpdateTick;
	public UISprite[] SuspensionUpdateTick;
	public UISprite[] GearBoxUpdateTick;
	public UISprite[] TyresUpdateTick;
	/// <summary>
	/// Shown only for locked cars (counter 1 to 9 without their CARn flag). SelectButton turns on
	/// its TweenScale to draw attention when a locked car is chosen.
	/// </summary>
	public UISprite unlockButton;
    /// <summary>
    /// Stat bars for the previewed car. Update raises each fillAmount by 0.01 per frame until it
    /// reaches the stored stat. The car buttons reset them to 0 so they animate again.
    /// </summary>
    public UISprite speedFillBar;
	public UISprite accFillBar;
	public UISprite controlFillBar;
	public UISprite stabilityFillBar;
	/// <summary>
	/// Customization sub-sheets. Exactly one is made visible by the Select…Customization methods,
	/// and the rest are forced to alpha 0.
	/// </summary>
	public UISprite customizeSpoiler;
	public UISprite customizeHood;
	public UISprite customizePaint;
	public UISprite customizeNeon;
	public UISprite customizeRims;
	/// <summary>
	/// Out-of-cash sheet. Every cosmetic, upgrade and car purchase slides it in with
	/// TweenPosition.PlayForward when cash is below the price.
	/// </summary>
	public UISprite buyCashPanel;
	/// <summary>
	/// Upgrade category sheets. Only one has alpha 1 at a time, chosen by the Select…Upgrades
	/// methods.
	/// </summary>
	public UISprite upgradeEngine,upgradeTyres,upgradeSuspension,upgradeGear;
	/// <summary>
	/// Buy-cash sheets for the main menu and for circuit mode. The circuit one is also opened when
	/// a track unlock cannot be paid for.
	/// </summary>
	public UISprite mainmenubuysprite;
	public UISprite settingSprite;
	public UISprite circuitbuysprite;

	/// <summary>
	/// The ten preview cars in the menu scene, indexed by counter. Every loop here runs i from 0 to
	/// 9, so the array needs at least ten entries. Each car must carry CarScript and
	/// RCC_CarControllerV3 components.
	/// </summary>
	public GameObject[] cars;
	public GameObject[] carsPrefabs;
	/// <summary>
	/// Body paint materials. Buttons use indices 1 to 30 and PrepareCars loads whatever index was
	/// saved, so the array needs at least 31 entries.
	/// </summary>
	public Material[] bodyPaints;
	/// <summary>
	/// Activated when a track or knockout mode is chosen. CircuitMode reads its BezierMover's
	/// enabled state to decide whether to show the car panel.
	/// </summary>
	public GameObject mainCamera;
	/// <summary>
	/// Deactivated every frame once ADSUNLOCK is 1.
	/// </summary>
	public GameObject removeAds;
	/// <summary>
	/// Lock overlays for tracks 2 to 5. Start hides them for tracks already bought. UnlockTrack
	/// methods do not touch them, so they stay on screen until the menu scene starts again.
	/// </summary>
	public GameObject unlockDesTrack2,unlockDesTrack3,unlockDesTrack4,unlockDesTrack5;

	/// <summary>
	/// Zero-based index (0 to 9) of the car being previewed. Level and cosmetic keys use it as is
	/// ("CAR0ENGINELEVEL"). Stat and unlock keys use counter + 1 ("CAR1SPEED", "CAR2"). Static, so
	/// it outlives the instance; Start resets it to 0.
	/// </summary>
	public static int counter = 0;
	/// <summary>
	/// The preview car chosen for racing. It is kept alive across scene loads by DontDestroyOnLoad
	/// and destroyed by Start when the menu loads again.
	/// </summary>
	public static GameObject selectedCar;
    /// <summary>
    /// Heading text saved by FreeGiftButton and put back by BackToMainButton when the gift wheel
    /// closes.
    /// </summary>
    public static string heading;
	/// <summary>
	/// Per-car top speed for engine levels 0 to 4, indexed by counter. RemovePriceTags writes the
	/// entry for the current level into the car controller every frame.
	/// </summary>
	public int[] carsSpeedL0;
	public int[] carsSpeedL1;
	public int[] carsSpeedL2;
	public int[] carsSpeedL3;
	public int[] carsSpeedL4;
	/// <summary>
	/// Per-car engine torque for engine levels 0 to 4, applied the same way as the speed tables.
	/// </summary>
	public int[] carsTorL0;
	public int[] carsTorL1;
	public int[] carsTorL2;
	public int[] carsTorL3;
	public int[] carsTorL4;
	/// <summary>
	/// Target fill values for the four stat bars, read from the CARnSPEED/ACC/CONTROL/STABILITY
	/// keys for the previewed car on each frame.
	/// </summary>
	private float speedFillAmount;
	private float accFillAmount;
	private float controlFillAmount;
	private float stabilityFillAmount;
	/// <summary>
	/// Copy of PlayerPrefs CASH taken at the start of every Update. Purchase methods compare
	/// against it, subtract from it and store it back.
	/// </summary>
	private int cash;
	/// <summary>
	/// Seconds left before the locked-car error is hidden. It counts down from 2 and is put back to
	/// 2 after each hide.
	/// </summary>
	private float timer = 2f;
	/// <summary>
	/// Scene index passed to the loading scene in circuit mode. The track buttons set it to 4 to 8,
	/// and it stays 0 until one of them runs.
	/// </summary>
	private int selectedTrack;
	/// <summary>
	/// Set when the player returns to the main menu from car selection. PlayKnockoutMode then
	/// reopens the car panel itself.
	/// </summary>
	private bool backtomain;
	/// <summary>
	/// Static copy of the master volume, taken from the sound slider each frame.
	/// </summary>
	public static float soundMaster;
	/// <summary>
	/// Guards the Heyzap listener in ViewAd so the rewarded ad is shown only once per request, even
	/// if the "available" state is reported more than once.
	/// </summary>
	private bool heyzaponce;
	/// <summary>
	/// Static flag for the chosen mode. SelectButton sends knockout runs to scene 4 and circuit
	/// runs to selectedTrack.
	/// </summary>
	public static bool knockoutMode;
	void Awake(){
		// Caps the menu at 20 frames per second. The per-frame stat bar step of 0.01 therefore
		// fills about 0.2 of a bar per second.
		Application.targetFrameRate = 20;
	}

	/// <summary>
	/// Runs once when the menu scene loads. It starts every ad SDK and preloads an interstitial,
	/// shows the splash and top banner unless ads were removed, clears a car left from a previous
	/// race, then restores saved parts, checks the daily bonus and hides overlays for bought
	/// tracks.
	/// </summary>
	void Start () 
	{
		// AdMob must be initialised before loadInterstitial and before any banner call that uses
		// the "defaultBanner" name.
		admob.Admob.Instance ().initAdmob(admobBannerID, admobInterID);
		admob.Admob.Instance ().loadInterstitial();
		Advertisement.Initialize (unityID);
		Heyzap.HeyzapAds.Start(heyzapId, 0);
		Heyzap.HZInterstitialAd.Fetch();
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
		Vungle.init(vungleAppID, new string[] { vunglePlacementID });
        Vungle.loadAd(vunglePlacementID);
        // Removes any banner already registered under "defaultBanner" before another may be shown.
        // The same remove-then-show pair is used wherever the banner changes size or position.
        admob.Admob.Instance ().removeBanner ("defaultBanner");
		// PlayerPrefs.GetInt returns 0 for a missing key, so ads show until ADSUNLOCK has been set
		// to exactly 1.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			StartApp.StartAppWrapper.showSplash();
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,
                admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
        }
        // Forces the lowest quality level each time the menu starts, whatever the quality buttons
        // chose earlier.
        QualitySettings.SetQualityLevel(0);
		// A car that was kept alive for the previous race is still referenced by the static field.
		// It is destroyed here so only the scene's own preview cars remain.
		if (selectedCar) {
			Destroy (selectedCar.gameObject);
		}
		// Restores normal time flow. The error countdown in Update uses Time.deltaTime, which
		// stays zero while timeScale is 0.
		Time.timeScale = 1;
		// Only the counter is reset; the cars' active states are left as the scene sets them, so
		// the scene should start with only cars[0] active to match.
		counter = 0;
		// FIRSTTIME is written by SetFirstTimeComponents when the first reward is claimed. After
		// that the claim panel stays hidden, so base stats are not reset a second time.
		if (PlayerPrefs.GetInt ("FIRSTTIME") == 1) {
			claimRewardPanel.alpha = 0f;
		}
		// Restores each car's saved spoiler, hood, neon, rim and paint before the player sees the
		// cars.
		StartCoroutine (PrepareCars ());
		dayCheck ();
		// Tracks 2 to 5 are bought in UnlockTrack2 to UnlockTrack5. Track 1 has no flag or
		// overlay.
		if (PlayerPrefs.GetInt ("TRACK2") == 1) {
			unlockDesTrack2.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("TRACK3") == 1) {
			unlockDesTrack3.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("TRACK4") == 1) {
			unlockDesTrack4.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("TRACK5") == 1) {
			unlockDesTrack5.SetActive(false);
		}
	}
	
	/// <summary>
	/// Called every frame. It refreshes the gift timer, handles Escape, copies volume and cash,
	/// rewrites the labels, animates the stat bars for the previewed car, reapplies price tags and
	/// upgrade ticks, and runs the locked-car error countdown.
	/// </summary>
	void Update () 
	{
		// Evaluated every frame, so the countdown label updates live and CLICKABLE flips to 1 as
		// soon as 12 hours have passed.
		TimeCheck ();
		// Escape opens the quit panel. Unless ads were removed, the top banner is swapped for a
		// medium rectangle in the middle of the screen; QuitGameNoButton swaps it back.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			quitGamePanel.GetComponent<TweenAlpha>().PlayForward();
			if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
                admob.Admob.Instance().removeBanner("defaultBanner");
                admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle,
                    admob.AdPosition.MIDDLE_CENTER, 0, "defaultBanner");
            }
		}
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 1) {
			removeAds.SetActive(false);
		}
		// Shows the one-based position, e.g. counter 0 is shown as "1 / 10".
		carNumber.text = (counter + 1).ToString () + " / 10";
		soundMaster = sound.value;
		AudioListener.volume = soundMaster;
		// The cached cash is refreshed here, so a purchase made by a button uses the balance from
		// the last frame, which already includes rewards granted by the ad callbacks.
		cash = PlayerPrefs.GetInt ("CASH");
		cashLabel.text = "$ " + PlayerPrefs.GetInt ("CASH").ToString ();
		mainmenuCasDisplay.text = "$ " + PlayerPrefs.GetInt ("CASH").ToString ();
		cashlabelcircuitmode.text = "$ " + PlayerPrefs.GetInt ("CASH").ToString ();
		// Each case names the car, reads its four stored stats and sets the price and unlock
		// button from its unlock flag. The stat keys use counter + 1, so counter 0 reads
		// CAR1SPEED. Outside 0 to 9 no case runs and the labels keep their last values.
		switch(counter)
		{
		// The first car has no unlock flag or price and is always owned; SelectButton lets it
		// through unchecked.
		case 0:
			carNameLabel.text = "SUBARU IDK";
			carPriceLabel.text = string.Empty;
            speedFillAmount = PlayerPrefs.GetFloat("CAR1SPEED");
			accFillAmount = PlayerPrefs.GetFloat("CAR1ACC");
			controlFillAmount = PlayerPrefs.GetFloat("CAR1CONTROL");
			stabilityFillAmount = PlayerPrefs.GetFloat("CAR1STABILITY");
            unlockButton.enabled = false;
            // Each bar grows by 0.01 per frame while below its target and is never lowered here.
            // With a target of 0.3 a bar starting at 0 needs 30 frames, about 1.5 s at 20 fps. A
            // missing key reads as 0, so the bar then stays empty.
            if (speedFillBar.fillAmount < speedFillAmount) {
				speedFillBar.fillAmount += 0.01f;
			}
			if(accFillBar.fillAmount < accFillAmount)
			{
				accFillBar.fillAmount +=0.01f;
			}
			if(controlFillBar.fillAmount < controlFillAmount)
			{
				controlFillBar.fillAmount +=0.01f;
			}
			if(stabilityFillBar.fillAmount < stabilityFillAmount)
			{
				stabilityFillBar.fillAmount +=0.01f;
			}
			break;
		// CAR2 is the unlock flag for counter 1. The label text is hard-coded and must agree with
		// what UnlockCarButton charges (3000).
		case 1:
			carNameLabel.text = "DODGE V8";
            speedFillAmount = PlayerPrefs.GetFloat("CAR2SPEED");
            accFillAmount = PlayerPrefs.GetFloat("CAR2ACC");
            controlFillAmount = PlayerPrefs.GetFloat("CAR2CONTROL");
            stabilityFillAmount = PlayerPrefs.GetFloat("CAR2STABILITY");
            if (speedFillBar.fillAmount < speedFillAmount) {
				speedFillBar.fillAmount += 0.01f;
			}
			if(accFillBar.fillAmount < accFillAmount)
			{
				accFillBar.fillAmount +=0.01f;
			}
			if(controlFillBar.fillAmount < controlFillAmount)
			{
				controlFillBar.fillAmount +=0.01f;
			}
			if(stabilityFillBar.fillAmount < stabilityFillAmount)
			{
				stabilityFillBar.fillAmount +=0.01f;
			}
            // While the flag is not 1 the price and unlock button stay visible. Once
            // UnlockCarButton sets it, the next frame clears both.
            if (PlayerPrefs.GetInt("CAR2") != 1)
            {
                carPriceLabel.text = "$ 3,000";
                unlockButton.enabled = true;
            }
			else
            {
                unlockButton.enabled = false;
                carPriceLabel.text = string.Empty;
			}
			break;
		// Same pattern for counter 2. The shown price of 3,500 matches the charge in
		// UnlockCarButton.
		case 2:
			carNameLabel.text = "AUDI M6";
            speedFillAmount = PlayerPrefs.GetFloat("CAR3SPEED");
            accFillAmount = PlayerPrefs.GetFloat("CAR3ACC");
			controlFillAmount = PlayerPrefs.GetFloat("CAR3CONTROL");
			stabilityFillAmount = PlayerPrefs.GetFloat("CAR3STABILITY");
            if (speedFillBar.fillAmount < speedFillAmount) {
				speedFillBar.fillAmount += 0.01f;
			}
			if(accFillBar.fillAmount < accFillAmount)
			{
				accFillBar.fillAmount +=0.01f;
			}
			if(controlFillBar.fillAmount < controlFillAmount)
			{
				controlFillBar.fillAmount +=0.01f;
			}
			if(stabilityFillBar.fillAmount < stabilityFillAmount)
			{
				stabilityFillBar.fillAmount +=0.01f;
			}
		    if (PlayerPrefs.GetInt("CAR3") != 1)
            {
                carPriceLabel.text = "$ 3,500";
                unlockButton.enabled = true;
            }
            else
            {
                unlockButton.enabled = false;
                carPriceLabel.text = string.Empty;
            }
			break;
		// Same pattern for counter 3, shown at 4,000 and charged 4000.
		case 3:
			carNameLabel.text = "PORCHE JX7";
            speedFillAmount = PlayerPrefs.GetFloat("CAR4SPEED");
			accFillAmount = PlayerPrefs.GetFloat("CAR4ACC");
			controlFillAmount = PlayerPrefs.GetFloat("CAR4CONTROL");
			stabilityFillAmount = PlayerPrefs.GetFloat("CAR4STABILITY");
            if (speedFillBar.fillAmount < speedFillAmount) {
				speedFillBar.fillAmount += 0.01f;
			}
			if(accFillBar.fillAmount < accFillAmount)
			{
				accFillBar.fillAmount +=0.01f;
			}
			if(controlFillBar.fillAmount < controlFillAmount)
			{
				controlFillBar.fillAmount +=0.01f;
			}
			if(stabilityFillBar.fillAmount < stabilityFillAmount)
			{
				stabilityFillBar.fillAmount +=0.01f;
			}
            if (PlayerPrefs.GetInt("CAR4") != 1)
            {
                carPriceLabel.text = "$ 4,000";
                unlockButton.enabled = true;
            }
            else
            {
                unlockButton.enabled = false;
                carPriceLabel.text = string.Empty;

            }
            break;
		// Same pattern for counter 4, shown at 4,200 and charged 4200.
		case 4:
			carNameLabel.text = "INFINITY MARK-II";
            speedFillAmount = PlayerPrefs.GetFloat("CAR5SPEED");
			accFillAmount = PlayerPrefs.GetFloat("CAR5ACC");
			controlFillAmount = PlayerPrefs.GetFloat("CAR5CONTROL");
			stabilityFillAmount = PlayerPrefs.GetFloat("CAR5STABILITY");
            if (speedFillBar.fillAmount < speedFillAmount) {
				speedFillBar.fillAmount += 0.01f;
			}
			if(accFillBar.fillAmount < accFillAmount)
			{
				accFillBar.fillAmount +=0.01f;
			}
			if(controlFillBar.fillAmount < controlFillAmount)
			{
				controlFillBar.fillAmount +=0.01f;
			}
			if(stabilityFillBar.fillAmount < stabilityFillAmount)
			{
				stabilityFillBar.fillAmount +=0.01f;
			}
            if (PlayerPrefs.GetInt("CAR5") != 1)
            {
                carPriceLabel.text = "$ 4,200";
                unlockButton.enabled = true;
            }
            else
            {
                unlockButton.enabled = false;
                carPriceLabel.text = string.Empty;
            }
            break;
		// Same pattern for counter 5, shown at 4,600 and charged 4600.
		case 5:
			carNameLabel.text = "ASTON MARTIN G6";
            speedFillAmount = PlayerPrefs.GetFloat("CAR6SPEED");
			accFillAmount = PlayerPrefs.GetFloat("CAR6ACC");
			controlFillAmount = PlayerPrefs.GetFloat("CAR6CONTROL");
			stabilityFillAmount = PlayerPrefs.GetFloat("CAR6STABILITY");
            if (speedFillBar.fillAmount < speedFillAmount) {
				speedFillBar.fillAmount += 0.01f;
			}
			if(accFillBar.fillAmount < accFillAmount)
			{
				accFillBar.fillAmount +=0.01f;
			}
			if(controlFillBar.fillAmount < controlFillAmount)
			{
				controlFillBar.fillAmount +=0.01f;
			}
			if(stabilityFillBar.fillAmount < stabilityFillAmount)
			{
				stabilityFillBar.fillAmount +=0.01f;
			}
            if (PlayerPrefs.GetInt("CAR6") != 1)
            {
                carPriceLabel.text = "$ 4,600";
                unlockButton.enabled = true;
            }
            else
            {
                unlockButton.enabled = false;
                carPriceLabel.text = string.Empty;
            }
            break;
		// Same pattern for counter 6, shown at 5,000 and charged 5000.
		case 6:
			carNameLabel.text = "PEUGEOT GTR";
            speedFillAmount = PlayerPrefs.GetFloat("CAR7SPEED");
			accFillAmount = PlayerPrefs.GetFloat("CAR7ACC");
			controlFillAmount = PlayerPrefs.GetFloat("CAR7CONTROL");
			stabilityFillAmount = PlayerPrefs.GetFloat("CAR7STABILITY");
            if (speedFillBar.fillAmount < speedFillAmount) {
				speedFillBar.fillAmount += 0.01f;
			}
			if(accFillBar.fillAmount < accFillAmount)
			{
				accFillBar.fillAmount +=0.01f;
			}
			if(controlFillBar.fillAmount < controlFillAmount)
			{
				controlFillBar.fillAmount +=0.01f;
			}
			if(stabilityFillBar.fillAmount < stabilityFillAmount)
			{
				stabilityFillBar.fillAmount +=0.01f;
			}
            if (PlayerPrefs.GetInt("CAR7") != 1)
            {
                carPriceLabel.text = "$ 5,000";
                unlockButton.enabled = true;
            }
            else
            {
                unlockButton.enabled = false;
                carPriceLabel.text = string.Empty;
            }
            break;
		// Same pattern for counter 7, shown at 6,000 and charged 6000.
		case 7:
			carNameLabel.text = "RENAULT LPF";
            speedFillAmount = PlayerPrefs.GetFloat("CAR8SPEED");
            accFillAmount = PlayerPrefs.GetFloat("CAR8ACC");
			controlFillAmount = PlayerPrefs.GetFloat("CAR8CONTROL");
			stabilityFillAmount = PlayerPrefs.GetFloat("CAR8STABILITY");
			if (speedFillBar.fillAmount < speedFillAmount) {
				speedFillBar.fillAmount += 0.01f;
			}
			if(accFillBar.fillAmount < accFillAmount)
			{
				accFillBar.fillAmount +=0.01f;
			}
			if(controlFillBar.fillAmount < controlFillAmount)
			{
				controlFillBar.fillAmount +=0.01f;
			}
			if(stabilityFillBar.fillAmount < stabilityFillAmount)
			{
				stabilityFillBar.fillAmount +=0.01f;
			}
            if (PlayerPrefs.GetInt("CAR8") != 1)
            {
                carPriceLabel.text = "$ 6,000";
                unlockButton.enabled = true;
            }
            else
            {
                unlockButton.enabled = false;
                carPriceLabel.text = string.Empty;
            }
            break;
		// Same pattern for counter 8, shown at 8,000 and charged 8000.
		case 8:
			carNameLabel.text = "BENTLEY JXR";
            speedFillAmount = PlayerPrefs.GetFloat("CAR9SPEED");
            accFillAmount = PlayerPrefs.GetFloat("CAR9ACC");
            controlFillAmount = PlayerPrefs.GetFloat("CAR9CONTROL");
            stabilityFillAmount = PlayerPrefs.GetFloat("CAR9STABILITY");
            if (speedFillBar.fillAmount < speedFillAmount) {
				speedFillBar.fillAmount += 0.01f;
			}
			if(accFillBar.fillAmount < accFillAmount)
			{
				accFillBar.fillAmount +=0.01f;
			}
			if(controlFillBar.fillAmount < controlFillAmount)
			{
				controlFillBar.fillAmount +=0.01f;
			}
			if(stabilityFillBar.fillAmount < stabilityFillAmount)
			{
				stabilityFillBar.fillAmount +=0.01f;
			}
			if (PlayerPrefs.GetInt("CAR9") != 1)
            {
                carPriceLabel.text = "$ 8,000";
                unlockButton.enabled = true;
            }
			else
            {
                unlockButton.enabled = false;
                carPriceLabel.text = string.Empty;
            }
            break;
		// The last car, counter 9, uses keys CAR10… and is shown at 10,000, charged 10000.
		case 9:
			carNameLabel.text = "JAGUAR J-SE";
            speedFillAmount = PlayerPrefs.GetFloat("CAR10SPEED");
            accFillAmount = PlayerPrefs.GetFloat("CAR10ACC");
			controlFillAmount = PlayerPrefs.GetFloat("CAR10CONTROL");
			stabilityFillAmount = PlayerPrefs.GetFloat("CAR10STABILITY");
            if (speedFillBar.fillAmount < speedFillAmount) {
				speedFillBar.fillAmount += 0.01f;
			}
			if(accFillBar.fillAmount < accFillAmount)
			{
				accFillBar.fillAmount +=0.01f;
			}
			if(controlFillBar.fillAmount < controlFillAmount)
			{
				controlFillBar.fillAmount +=0.01f;
			}
			if(stabilityFillBar.fillAmount < stabilityFillAmount)
			{
				stabilityFillBar.fillAmount +=0.01f;
			}
			if (PlayerPrefs.GetInt("CAR10") != 1)
            {
                carPriceLabel.text = "$ 10,000";
                unlockButton.enabled = true;
            }
			else
            {
                unlockButton.enabled = false;
                carPriceLabel.text = string.Empty;
            }
            break;
		}
		// A new coroutine starts every frame. Its body runs synchronously up to its single yield,
		// so tags, ticks and the car controller's speed and torque match the saved levels within
		// the same frame.
		StartCoroutine (RemovePriceTags ());

		// Runs only while the locked-car message is visible. timer falls by deltaTime from 2; at
		// 20 fps (0.05 s per frame) that is about 40 frames. It is then reset to 2, the message is
		// hidden and the unlock button's pulse stops.
		if (errorSelection.enabled) {
			if(timer>=0)
			{
				timer -= Time.deltaTime;
			}
			if(timer<=0)
			{
				timer = 2f;
				errorSelection.enabled = false;
				unlockButton.GetComponent<TweenScale>().enabled = false;
			}
		}
    }

    /// <summary>
    /// Opens the privacy policy page in the system browser.
    /// </summary>
    public void PrivacyPolicyLink()
    {
        Application.OpenURL("https://privacy.racegames.example/privacypolicy/");
    }

    /// <summary>
    /// Enters circuit mode. It removes the banner, clears knockoutMode so SelectButton will use
    /// selectedTrack, and swaps the main panel for the map panel.
    /// </summary>
    public void CircuitMode()
	{
		admob.Admob.Instance ().removeBanner ("defaultBanner");
        knockoutMode = false;
		mainPanel.GetComponent<TweenAlpha>().PlayReverse();
		mapSelectionPanel.GetComponent<TweenAlpha>().PlayForward();
		// The car panel is opened together with the map only while the camera's BezierMover is
		// disabled. Otherwise it is left for another path to open.
		if (!mainCamera.GetComponent<BezierMover> ().enabled) {
			carSelectionPanel.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	/// <summary>
	/// Leaves circuit mode for the main menu. Unless ads were removed, it restores the top banner
	/// and shows an interstitial: AdMob's if one is loaded, otherwise a StartApp ad. Each network
	/// is asked to load its next ad straight after showing.
	/// </summary>
	public void BackToMainCircuitMode()
	{
		mainPanel.GetComponent<TweenAlpha>().PlayForward();
		mapSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();
		carSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
            admob.Admob.Instance ().removeBanner ("defaultBanner");
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,
				admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
			if (admob.Admob.Instance ().isInterstitialReady ()) {
				admob.Admob.Instance ().showInterstitial ();
				admob.Admob.Instance ().loadInterstitial ();
			} else {
				StartApp.StartAppWrapper.showAd();
				StartApp.StartAppWrapper.loadAd();
			}
		}
	}
	/// <summary>
	/// Slides the circuit-mode buy-cash sheet in. CircuitBuyCancelButton plays the same tween back.
	/// </summary>
	public void CircuitBuyButton()
	{
		circuitbuysprite.GetComponent<TweenPosition> ().PlayForward ();
	}
	public void CircuitBuyCancelButton()
	{
		circuitbuysprite.GetComponent<TweenPosition> ().PlayReverse ();
	}
	/// <summary>
	/// Buys track 2 for 1000. If the flag is already 1 nothing happens. With cash 1200 the new
	/// balance 200 is saved and TRACK2 is set. With cash 900 the circuit buy-cash sheet opens
	/// instead and nothing is charged.
	/// </summary>
	public void UnlockTrack2()
	{
		if (PlayerPrefs.GetInt ("TRACK2") != 1) {
			if (cash >= 1000) {
				cash -= 1000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt ("TRACK2", 1);
			} else {
				circuitbuysprite.GetComponent<TweenPosition> ().PlayForward ();
			}
		}
    }
	/// <summary>
	/// Buys track 3 for 2000 under flag TRACK3, with the same rules as UnlockTrack2.
	/// </summary>
	public void UnlockTrack3()
	{
		if (PlayerPrefs.GetInt ("TRACK3") != 1) {
			if (cash >= 2000) {
				cash -= 2000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt ("TRACK3", 1);
			} else {
				circuitbuysprite.GetComponent<TweenPosition> ().PlayForward ();
			}
		}
	}
	/// <summary>
	/// Buys track 4 for 3000 under flag TRACK4.
	/// </summary>
	public void UnlockTrack4()
	{
		if (PlayerPrefs.GetInt ("TRACK4") != 1) {
			if (cash >= 3000) {
				cash -= 3000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt ("TRACK4", 1);
			} else {
				circuitbuysprite.GetComponent<TweenPosition> ().PlayForward ();
			}
		}
	}
	/// <summary>
	/// Buys track 5 for 5000 under flag TRACK5.
	/// </summary>
	public void UnlockTrack5()
	{
		if (PlayerPrefs.GetInt ("TRACK5") != 1) {
			if (cash >= 5000) {
				cash -= 5000;
				PlayerPrefs.SetInt ("CASH", cash);
				PlayerPrefs.SetInt ("TRACK5", 1);
			} else {
				circuitbuysprite.GetComponent<TweenPosition> ().PlayForward ();
			}
		}
	}
	/// <summary>
	/// Track 1 needs no purchase. Choosing it hides the map, activates the camera and sets scene
	/// index 4, the same index that SelectButton uses for knockout mode.
	/// </summary>
	public void SelectTrack1()
	{
		mapSelectionPanel.GetComponent<TweenAlpha> ().PlayReverse ();
		mainCamera.SetActive (true);
		selectedTrack = 4;
	}
	/// <summary>
	/// Tracks 2 to 5 can be chosen only once their flag is 1, and they map to scene indices 5 to 8.
	/// A locked track does nothing, with no feedback here.
	/// </summary>
	public void SelectTrack2()
	{
		if (PlayerPrefs.GetInt ("TRACK2") == 1) {
			mapSelectionPanel.GetComponent<TweenAlpha> ().PlayReverse ();
			mainCamera.SetActive (true);
			selectedTrack = 5;
		}
	}
	public void SelectTrack3()
	{
		if (PlayerPrefs.GetInt ("TRACK3") == 1) {
			mapSelectionPanel.GetComponent<TweenAlpha> ().PlayReverse ();
			mainCamera.SetActive (true);
			selectedTrack = 6;
		}
	}
	public void SelectTrack4()
	{
		if (PlayerPrefs.GetInt ("TRACK4") == 1) {
			mapSelectionPanel.GetComponent<TweenAlpha> ().PlayReverse ();
			mainCamera.SetActive (true);
			selectedTrack = 7;
		}
	}
	public void SelectTrack5()
	{
		if (PlayerPrefs.GetInt ("TRACK5") == 1) {
			mapSelectionPanel.GetComponent<TweenAlpha> ().PlayReverse ();
			mainCamera.SetActive (true);
			selectedTrack = 8;
		}
	}
	/// <summary>
	/// Grants 25 cash as soon as it is called, before and regardless of whether an ad is actually
	/// shown. It then shows an AdMob interstitial if one is ready, otherwise a StartApp ad, and
	/// reloads the network it used.
	/// </summary>
	public void StaticAD()
    {
		PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") + 25);
		if (admob.Admob.Instance ().isInterstitialReady ()) {
			admob.Admob.Instance ().showInterstitial ();
			admob.Admob.Instance ().loadInterstitial ();
		} else {
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
		}
    }

    /// <summary>
    /// Daily bonus tiles: each tile adds its reward (20, 50, 80, 100, 150, 200 for days 1 to 6),
    /// closes the sheet and stores the next day number in BONUSDAY for dayCheck.
    /// </summary>
    public void DailyBonus1()
    {
		PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") + 20);
		dailyBonusPanel.GetComponent<TweenPosition>().PlayReverse();
        PlayerPrefs.SetInt("BONUSDAY", 2);
    }
    public void DailyBonus2()
    {
		PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") + 50);
		dailyBonusPanel.GetComponent<TweenPosition>().PlayReverse();
        PlayerPrefs.SetInt("BONUSDAY", 3);
    }
    public void DailyBonus3()
    {
		PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") + 80);
		dailyBonusPanel.GetComponent<TweenPosition>().PlayReverse();
        PlayerPrefs.SetInt("BONUSDAY", 4);
    }
    public void DailyBonus4()
    {
		PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") + 100);
		dailyBonusPanel.GetComponent<TweenPosition>().PlayReverse();
        PlayerPrefs.SetInt("BONUSDAY", 5);
    }

    public void DailyBonus5()
    {
		PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") + 150);
		dailyBonusPanel.GetComponent<TweenPosition>().PlayReverse();
        PlayerPrefs.SetInt("BONUSDAY", 6);
    }

    public void DailyBonus6()
    {
		PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") + 200);
		dailyBonusPanel.GetComponent<TweenPosition>().PlayReverse();
        // BONUSDAY becomes 7, which dayCheck has no case for. It falls to the default branch and
        // highlights day 1 again, so the six-day cycle restarts.
        PlayerPrefs.SetInt("BONUSDAY", 7);
    }
    /// <summary>
    /// First-run reward: adds 50 cash and writes the base stats for all ten cars. It also sets
    /// CLICKABLE so the free gift can be opened at once, and hides the panel. Start keeps the panel
    /// hidden from then on through FIRSTTIME.
    /// </summary>
    public void ClaimRewardButton()
    {
        PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 50);
        SetFirstTimeComponents();
		PlayerPrefs.SetInt ("CLICKABLE", 1);
        claimRewardPanel.alpha = 0f;
    }
    /// <summary>
    /// Rewarded video that pays 150 cash. If Heyzap has an incentivized ad ready, a listener is
    /// installed that shows it and pays on completion. Otherwise Unity Ads is used through ShowAD.
    /// A new Heyzap fetch is requested in both cases.
    /// </summary>
    public void ViewAd()
    {
		if (Heyzap.HZIncentivizedAd.isAvailable ()) {
			heyzaponce = false;
			// The listener reacts to state strings. "available" shows the ad once, guarded by
			// heyzaponce, which is reset just before. "incentivized_result_complete" adds 150
			// cash. Other states are ignored.
			Heyzap.HZIncentivizedAd.AdDisplayListener listener = delegate(string state, string tag) {
				if(state.Equals("available")&& !heyzaponce)
				{
					Heyzap.HZIncentivizedAd.show();
					heyzaponce = true;
				}
				if(state.Equals("incentivized_result_complete"))
				{
					PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") + 150);
				}
			};
			Heyzap.HZIncentivizedAd.setDisplayListener (listener);
		} else {
			ShowAD("rewardedVideoZone");
		}
		Heyzap.HZIncentivizedAd.fetch();

	}
	/// <summary>
	/// Shows a Unity Ads placement, the rewarded video zone by default. AdCallbackHandler receives
	/// the result.
	/// </summary>
	public void ShowAD(string zone = "rewardedVideoZone")
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackHandler ;
		Advertisement.Show(zone, options);
	}
	/// <summary>
	/// Only a finished view pays the 150 cash. A skipped or failed view is just logged.
	/// </summary>
	private void AdCallbackHandler(ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
			PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") + 150);
			break;
		case ShowResult.Skipped:
			Debug.Log ("Ad Skipped");
			break;
		case ShowResult.Failed:
			Debug.Log ("Ad failed");
			break;
		}
	}
	/// <summary>
	/// Opens the gift wheel when CLICKABLE is 1. The current heading is saved so BackToMainButton
	/// can restore it.
	/// </summary>
	public void FreeGiftButton()
	{
		if (PlayerPrefs.GetInt ("CLICKABLE") == 1) {
			wheelSpinPanel.GetComponent<TweenAlpha> ().PlayForward ();
			heading = headingLabel.text;
			headingLabel.text = "FREE GIFT";
			// Saving the current time as CHECKTIME restarts the 12-hour countdown that TimeCheck
			// shows from the next frame on.
			string currentdate = System.Convert.ToString (System.DateTime.Now);
			PlayerPrefs.SetString ("CHECKTIME", currentdate);
		}
	}
    /// <summary>
    /// Quality buttons choose level 5, 2 or 0. These are indices into the project's quality
    /// settings list, which must hold at least six levels for the high setting.
    /// </summary>
    public void HighQualityGame()
    {
		Debug.Log ("HIGH");  
        QualitySettings.SetQualityLevel(5);
    }
    public void MediumQualityGame()
    {
		Debug.Log ("MED");  
        QualitySettings.SetQualityLevel(2);
    }
    public void LowQualityGame()
    {
		Debug.Log ("LOW");  
        QualitySettings.SetQualityLevel(0);
    }
    /// <summary>
    /// Slides the settings sheet in. SettingCloseButton plays the same TweenPosition back.
    /// </summary>
    public void SettingsButton()
    {
        settingSprite.GetComponent<TweenPosition>().PlayForward();
    }
    public void SettingCloseButton()
    {
        settingSprite.GetComponent<TweenPosition>().PlayReverse();
    }
    /// <summary>
    /// Both buttons open a store page through Application.OpenURL. The app is not closed.
    /// </summary>
    public void MoreGamesButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }
    public void RateUsButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racing.game");
    }
    /// <summary>
    /// Closes the quit panel and, unless ads were removed, swaps the centred medium rectangle from
    /// the Escape handler back to the top banner.
    /// </summary>
    public void QuitGameNoButton()
    {
		if(PlayerPrefs.GetInt("ADSUNLOCK") != 1)
		{
			admob.Admob.Instance().removeBanner("defaultBanner");
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,
				admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		}
        quitGamePanel.GetComponent<TweenAlpha>().PlayReverse();
    }
    /// <summary>
    /// Confirming quit loads the scene named "Credits" rather than exiting the application here.
    /// </summary>
    public void QuitGameYesButton()
    {
        Application.LoadLevel("Credits");
    }

    /// <summary>
    /// Opens and closes the main menu buy-cash sheet, separate from buyCashPanel used inside the
    /// car screens.
    /// </summary>
    public void BuyCashButtonMainMenu()
    {
        mainmenubuysprite.GetComponent<TweenPosition>().PlayForward();
    }

    public void CloseCashPanelMainMenu()
    {
        mainmenubuysprite.GetComponent<TweenPosition>().PlayReverse();
    }

    /// <summary>
    /// The four Select…Upgrades methods make their own category sheet fully visible, set the other
    /// three to alpha 0, and set the heading. Nothing else changes.
    /// </summary>
    public void SelectEngineUpgrades()
    {
        upgradeEngine.alpha = 1f;
        upgradeGear.alpha = 0f;
        upgradeSuspension.alpha = 0f;
		upgradeTyres.alpha = 0f;
        headingLabel.text = "UPGRADE ENGINE";
    }

    public void SelectGearUpgrades()
    {
        upgradeEngine.alpha = 0f;
        upgradeGear.alpha = 1f;
        upgradeSuspension.alpha = 0f;
		upgradeTyres.alpha = 0f;
        headingLabel.text = "UPGRADE GEAR";
    }

    public void SelectSuspensionUpgrades()
    {
		upgradeEngine.alpha = 0f;
		upgradeGear.alpha = 0f;
        upgradeSuspension.alpha = 1f;
		upgradeTyres.alpha = 0f;
        headingLabel.text = "UPGRADE SUSPENSION";
    }

    public void SelectTyresUpgrades()
    {
        upgradeEngine.alpha = 0f;
        upgradeGear.alpha = 0f;
        upgradeSuspension.alpha = 0f;
		upgradeTyres.alpha = 1f;
        headingLabel.text = "UPGRADE TYRES";
    }

    /// <summary>
    /// Buys the next engine level for the previewed car. Levels 0 to 3 cost 100, 200, 250 and 500.
    /// At level 4 no case matches and nothing happens. The level key uses counter
    /// ("CAR0ENGINELEVEL") but the stat key uses counter + 1 ("CAR1SPEED"), so both refer to the
    /// same car.
    /// </summary>
    public void EngineUpgrade()
    {
        switch (PlayerPrefs.GetInt("CAR" + counter.ToString() + "ENGINELEVEL"))
        {
            case 0:
                if (cash >= 100)
                {
                    cash -= 100;
                    PlayerPrefs.SetInt("CASH", cash);
					// These controller bumps last only until the next frame. RemovePriceTags then
					// overwrites speed and torque with the carsSpeedL/carsTorL entry for the new
					// level.
					cars [counter].GetComponent<RCC_CarControllerV3> ().speed += 5f;
					cars [counter].GetComponent<RCC_CarControllerV3> ().engineTorque += 50f;
                    // Each level adds 0.05 to the stored speed stat. Four levels add 0.2, e.g. a
                    // base of 0.8 ends at 1.0. Update's bar then grows towards the new value.
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "SPEED", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "SPEED") + 0.05f);
                    // Increments the stored level rather than writing the switch value, so the
                    // next call moves to the next case and price.
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "ENGINELEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "ENGINELEVEL") + 1);
                }
                else
                {
                    // Too little cash opens the buy-cash sheet and changes neither cash nor level.
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 1:
                if (cash >= 200)
                {
                    cash -= 200;
                    PlayerPrefs.SetInt("CASH", cash);
					cars [counter].GetComponent<RCC_CarControllerV3> ().speed += 5f;
					cars [counter].GetComponent<RCC_CarControllerV3> ().engineTorque += 50f;
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "SPEED", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "SPEED") + 0.05f);
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "ENGINELEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "ENGINELEVEL") + 1);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 2:
                if (cash >= 250)
                {
                    cash -= 250;
                    PlayerPrefs.SetInt("CASH", cash);
					cars [counter].GetComponent<RCC_CarControllerV3> ().speed += 5f;
					cars [counter].GetComponent<RCC_CarControllerV3> ().engineTorque += 50f;
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "SPEED", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "SPEED") + 0.05f);
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "ENGINELEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "ENGINELEVEL") + 1);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 3:
                if (cash >= 500)
                {
                    cash -= 500;
                    PlayerPrefs.SetInt("CASH", cash);
					cars [counter].GetComponent<RCC_CarControllerV3> ().speed += 5f;
					cars [counter].GetComponent<RCC_CarControllerV3> ().engineTorque += 50f;
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "SPEED", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "SPEED") + 0.05f);
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "ENGINELEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "ENGINELEVEL") + 1);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
        }
    }
    /// <summary>
    /// Suspension upgrades use the same price ladder (100, 200, 250, 500) and four-level cap as the
    /// engine. Each level raises the car's stored ACC stat by 0.05. The car controller is not
    /// touched.
    /// </summary>
    public void SuspensionUpgrade()
    {
        switch (PlayerPrefs.GetInt("CAR" + counter.ToString() + "SUSPENSIONLEVEL"))
        {
            case 0:
                if (cash >= 100)
                {
                    cash -= 100;
                    PlayerPrefs.SetInt("CASH", cash);
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "ACC", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "ACC") + 0.05f);
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "SUSPENSIONLEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "SUSPENSIONLEVEL") + 1);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 1:
                if (cash >= 200)
                {
                    cash -= 200;
                    PlayerPrefs.SetInt("CASH", cash);
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "ACC", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "ACC") + 0.05f);
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "SUSPENSIONLEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "SUSPENSIONLEVEL") + 1);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 2:
                if (cash >= 250)
                {
                    cash -= 250;
                    PlayerPrefs.SetInt("CASH", cash);
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "ACC", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "ACC") + 0.05f);
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "SUSPENSIONLEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "SUSPENSIONLEVEL") + 1);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 3:
                if (cash >= 500)
                {
                    cash -= 500;
                    PlayerPrefs.SetInt("CASH", cash);
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "ACC", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "ACC") + 0.05f);
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "SUSPENSIONLEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "SUSPENSIONLEVEL") + 1);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
        }
    }
    /// <summary>
    /// Tyre upgrades follow the same ladder. Each level raises the stored CONTROL stat by 0.05,
    /// with levels kept under CARnTYRELEVEL.
    /// </summary>
    public void TyresUpgrade()
    {
        switch (PlayerPrefs.GetInt("CAR" + counter.ToString() + "TYRELEVEL"))
        {
            case 0:
                if (cash >= 100)
                {
                    cash -= 100;
                    PlayerPrefs.SetInt("CASH", cash);
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "CONTROL", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "CONTROL") + 0.05f);
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "TYRELEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "TYRELEVEL") + 1);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 1:
                if (cash >= 200)
                {
                    cash -= 200;
                    PlayerPrefs.SetInt("CASH", cash);
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "CONTROL", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "CONTROL") + 0.05f);
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "TYRELEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "TYRELEVEL") + 1);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 2:
                if (cash >= 250)
                {
                    cash -= 250;
                    PlayerPrefs.SetInt("CASH", cash);
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "CONTROL", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "CONTROL") + 0.05f);
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "TYRELEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "TYRELEVEL") + 1);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 3:
                if (cash >= 500)
                {
                    cash -= 500;
                    PlayerPrefs.SetInt("CASH", cash);
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "CONTROL", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "CONTROL") + 0.05f);
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "TYRELEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "TYRELEVEL") + 1);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
        }
    }

    /// <summary>
    /// Gear upgrades follow the same ladder. Each level raises the stored STABILITY stat by 0.05,
    /// with levels kept under CARnGEARLEVEL.
    /// </summary>
    public void GearUpgrade()
    {
        switch (PlayerPrefs.GetInt("CAR" + counter.ToString() + "GEARLEVEL"))
        {
            case 0:
                if (cash >= 100)
                {
                    cash -= 100;
                    PlayerPrefs.SetInt("CASH", cash);
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "STABILITY", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "STABILITY") + 0.05f);
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "GEARLEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "GEARLEVEL") + 1);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 1:
                if (cash >= 200)
                {
                    cash -= 200;
                    PlayerPrefs.SetInt("CASH", cash);
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "STABILITY", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "STABILITY") + 0.05f);
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "GEARLEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "GEARLEVEL") + 1);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 2:
                if (cash >= 250)
                {
                    cash -= 250;
                    PlayerPrefs.SetInt("CASH", cash);
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "STABILITY", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "STABILITY") + 0.05f);
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "GEARLEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "GEARLEVEL") + 1);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 3:
                if (cash >= 500)
                {
                    cash -= 500;
                    PlayerPrefs.SetInt("CASH", cash);
                    PlayerPrefs.SetFloat("CAR" + (counter + 1).ToString() + "STABILITY", PlayerPrefs.GetFloat("CAR" + (counter + 1).ToString() + "STABILITY") + 0.05f);
                    PlayerPrefs.SetInt("CAR" + counter.ToString() + "GEARLEVEL", PlayerPrefs.GetInt("CAR" + counter.ToString() + "GEARLEVEL") + 1);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
        }
    }

    /// <summary>
    /// One back button serves two screens. When the gift wheel is fully visible (alpha exactly 1)
    /// it closes the wheel and restores the heading saved by FreeGiftButton. Otherwise it leaves
    /// car selection for the main panel, records backtomain and, unless ads were removed, restores
    /// the banner and shows an interstitial as in BackToMainCircuitMode.
    /// </summary>
    public void BackToMainButton()
    {
		if (wheelSpinPanel.alpha == 1f) {
			headingLabel.text = heading;
			wheelSpinPanel.GetComponent<TweenAlpha>().PlayReverse();
		} else {
			carSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();
			mainPanel.GetComponent<TweenAlpha>().PlayForward();
			backtomain = true;
			if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
                admob.Admob.Instance ().removeBanner ("defaultBanner");
				admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,
					admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
				if (admob.Admob.Instance ().isInterstitialReady ()) {
					admob.Admob.Instance ().showInterstitial ();
					admob.Admob.Instance ().loadInterstitial ();
				} else {
					StartApp.StartAppWrapper.showAd();
					StartApp.StartAppWrapper.loadAd();
				}
			}
		}
    }
    /// <summary>
    /// Manual open and close of the in-garage buy-cash sheet. It is the same sheet the purchase
    /// methods open when cash runs short.
    /// </summary>
    public void BuyCashButton()
    {
        buyCashPanel.GetComponent<TweenPosition>().PlayForward();
    }
    public void CloseCashPanel()
    {
        buyCashPanel.GetComponent<TweenPosition>().PlayReverse();
    }
    /// <summary>
    /// Starts knockout mode. It removes the banner, hides the main panel, activates the camera and
    /// sets knockoutMode so SelectButton sends the car to scene 4. The car panel is reopened here
    /// only after a previous return to main through BackToMainButton.
    /// </summary>
    public void PlayKnockoutMode()
	{
		admob.Admob.Instance ().removeBanner ("defaultBanner");
		mainPanel.GetComponent<TweenAlpha>().PlayReverse();
        mainCamera.SetActive(true);
		knockoutMode = true;
		if (backtomain) {
			carSelectionPanel.GetComponent<TweenAlpha>().PlayForward();
		}
	}
    /// <summary>
    /// Moves to the next car, wrapping 9 to 0. All ten cars are deactivated and the new one
    /// activated, and the stat bars are zeroed so Update animates them up to the new car's values.
    /// </summary>
    public void NextCarButton()
    {
        if (counter == 9)
        {
            counter = 0;
        }
        else
        {
            counter++;
        }
        for(int i = 0; i < 10; i++)
        {
            cars[i].SetActive(false);
        }
        cars[counter].SetActive(true);
        speedFillBar.fillAmount = 0f;
        accFillBar.fillAmount = 0f;
        controlFillBar.fillAmount = 0f;
        stabilityFillBar.fillAmount = 0f;

    }
    /// <summary>
    /// Moves to the previous car, wrapping 0 to 9, with the same car swap and bar reset as
    /// NextCarButton.
    /// </summary>
    public void PreviousCarButton()
    {
        if (counter == 0)
        {
            counter = 9;
        }
        else
        {
            counter--;
        }
        for (int i = 0; i < 10; i++)
        {
            cars[i].SetActive(false);
        }
        cars[counter].SetActive(true);
        speedFillBar.fillAmount = 0f;
        accFillBar.fillAmount = 0f;
        controlFillBar.fillAmount = 0f;
        stabilityFillBar.fillAmount = 0f;

    }
    /// <summary>
    /// Slides the customize sheet in. If the upgrade sheet sits at world x exactly 0, which is
    /// taken as its open position, it is slid back out so both are not open together. All upgrade
    /// category sheets are cleared.
    /// </summary>
    public void CustomizeCarButton()
    {
        customizeSprite.GetComponent<TweenPosition>().PlayForward();
        if(upgradesSprite.transform.position.x == 0f)
        {
            upgradesSprite.GetComponent<TweenPosition>().PlayReverse();
        }
		upgradeEngine.alpha = 0f;
		upgradeGear.alpha = 0f;
		upgradeSuspension.alpha = 0f;
		upgradeTyres.alpha = 0f;
    }
    /// <summary>
    /// Mirror of CustomizeCarButton. It opens the upgrade sheet, closes the customize sheet when it
    /// sits at x 0, and hides all five customization sub-sheets.
    /// </summary>
    public void UpgradeCarButton()
    {
        upgradesSprite.GetComponent<TweenPosition>().PlayForward();
        if (customizeSprite.transform.position.x == 0f)
        {
            customizeSprite.GetComponent<TweenPosition>().PlayReverse();
        }
		customizeNeon.alpha = 0f;
		customizeRims.alpha = 0f;
		customizePaint.alpha = 0f;
		customizeHood.alpha = 0f;
        customizeSpoiler.alpha = 0f;
    }
    /// <summary>
    /// Closes customization and puts the screen back to car selection: sub-sheets hidden, scroll
    /// reset and deactivated, heading "SELECT CAR". Car rotations set by the category methods are
    /// left as they are.
    /// </summary>
    public void CustomizeCarBack()
    {
        customizeSprite.GetComponent<TweenPosition>().PlayReverse();
        customizeNeon.alpha = 0f;
        customizeRims.alpha = 0f;
        customizePaint.alpha = 0f;
        customizeHood.alpha = 0f;
        customizeSpoiler.alpha = 0f;
        scroll.value = 0f;
        headingLabel.text = "SELECT CAR";
        scroll.gameObject.SetActive(false);

    }
    /// <summary>
    /// Closes the upgrade sheet and hides every category, restoring the "SELECT CAR" heading and
    /// hiding the scroll bar.
    /// </summary>
    public void UpgradeCarBack()
    {
        upgradesSprite.GetComponent<TweenPosition>().PlayReverse();
        upgradeEngine.alpha = 0f;
        upgradeGear.alpha = 0f;
        upgradeSuspension.alpha = 0f;
        upgradeTyres.alpha = 0f;
        headingLabel.text = "SELECT CAR";
        scroll.gameObject.SetActive(false);
    }
    /// <summary>
    /// Opens the rim category. The other sub-sheets are hidden, the scroll bar is reset to the
    /// start and shown, and all ten cars turn to a 90° yaw so their side faces the camera.
    /// </summary>
    public void SelectTyresCustomization()
    {
        customizeRims.GetComponent<TweenAlpha>().PlayForward();
        customizeSpoiler.alpha = 0f;
        customizeNeon.alpha = 0f;
        customizePaint.alpha = 0f;
        customizeHood.alpha = 0f;
        scroll.value = 0f;
        headingLabel.text = "SELECT RIMS";
        scroll.gameObject.SetActive(true);

        for (int i = 0; i < 10; i++)
        {
            cars[i].transform.localEulerAngles = new Vector3(0f, 90f, 0f);
        }
        
    }
    /// <summary>
    /// Spoiler category. The cars turn to 15° yaw, a near-front angle compared with the others used
    /// here.
    /// </summary>
    public void SelectSpoilerCustomization()
    {
        customizeSpoiler.GetComponent<TweenAlpha>().PlayForward();
        customizeNeon.alpha = 0f;
        customizeRims.alpha = 0f;
        customizePaint.alpha = 0f;
        customizeHood.alpha = 0f;
        scroll.value = 0f;
        headingLabel.text = "SELECT SPOILER";
        scroll.gameObject.SetActive(true);

        for (int i = 0; i < 10; i++)
        {
            cars[i].transform.localEulerAngles = new Vector3(0f, 15f, 0f);
        }
        
    }
    /// <summary>
    /// Neon category, using the same 90° side view as rims.
    /// </summary>
    public void SelectNeonCustomization()
    {
        customizeNeon.GetComponent<TweenAlpha>().PlayForward();
        customizeSpoiler.alpha = 0f;
        customizeRims.alpha = 0f;
        customizePaint.alpha = 0f;
        customizeHood.alpha = 0f;
        scroll.value = 0f;
        headingLabel.text = "SELECT NEON";
        scroll.gameObject.SetActive(true);
        for (int i = 0; i < 10; i++)
        {
            cars[i].transform.localEulerAngles = new Vector3(0f, 90f, 0f);
        }
    }
    /// <summary>
    /// Paint category. The cars turn to 165° yaw, the angle also used for hoods.
    /// </summary>
    public void SelectPaintCustomization()
    {
        customizePaint.GetComponent<TweenAlpha>().PlayForward();
        customizeSpoiler.alpha = 0f;
        customizeNeon.alpha = 0f;
        customizeRims.alpha = 0f;
        customizeHood.alpha = 0f;
        scroll.value = 0f;
        headingLabel.text = "SELECT BODY PAINT";
        scroll.gameObject.SetActive(true);
        for (int i = 0; i < 10; i++)
        {
            cars[i].transform.localEulerAngles = new Vector3(0f, 165f, 0f);
        }
    }
    /// <summary>
    /// Hood category, at 165° yaw like paint.
    /// </summary>
    public void SelectHoodCustomization()
    {
        customizeHood.GetComponent<TweenAlpha>().PlayForward();
        customizeSpoiler.alpha = 0f;
        customizeNeon.alpha = 0f;
        customizeRims.alpha = 0f;
        customizePaint.alpha = 0f;
        scroll.value = 0f;
        headingLabel.text = "SELECT HOOD";
        scroll.gameObject.SetActive(true);

        for (int i = 0; i < 10; i++)
        {
            cars[i].transform.localEulerAngles = new Vector3(0f, 165f, 0f);
        }
        
    }
    /// <summary>
    /// Hood 1 costs 50 the first time. HOOD1 is a single ownership flag with no car number, so one
    /// purchase unlocks it for every car. Once owned it is fitted free. Either way the car's ten
    /// hoods are switched off and hoods[0] on, and index 0 is saved for this car.
    /// </summary>
    public void SelectHood01()
    {
        if (PlayerPrefs.GetInt("HOOD1") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("HOOD1", 1);
                // Every hood is switched off first so exactly one is active. CarScript.hoods must
                // hold at least ten entries.
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().hoods[0].SetActive(true);
                // The saved index is zero-based and keyed by counter. PrepareCars reads it back on
                // the next Start to activate the same hood.
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 0);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().hoods[0].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 0);
        }
        
    }
    /// <summary>
    /// Hood 2 follows the same flow with flag HOOD2, price 50, hoods[1] and saved index 1.
    /// </summary>
    public void SelectHood02()
    {
        if (PlayerPrefs.GetInt("HOOD2") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("HOOD2", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().hoods[1].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 1);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().hoods[1].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 1);
        }

    }
    /// <summary>
    /// Hood 3 uses flag HOOD3, hoods[2] and saved index 2.
    /// </summary>
    public void SelectHood03()
    {
        if (PlayerPrefs.GetInt("HOOD3") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("HOOD3", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().hoods[2].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 2);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().hoods[2].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 2);
        }
    }
    /// <summary>
    /// Hood 4 uses flag HOOD4, hoods[3] and saved index 3.
    /// </summary>
    public void SelectHood04()
    {
        if (PlayerPrefs.GetInt("HOOD4") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("HOOD4", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().hoods[3].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 3);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().hoods[3].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 3);
        }

    }
    /// <summary>
    /// Hood 5 uses flag HOOD5, hoods[4] and saved index 4.
    /// </summary>
    public void SelectHood05()
    {
        if (PlayerPrefs.GetInt("HOOD5") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("HOOD5", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().hoods[4].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 4);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().hoods[4].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 4);
        }

    }
    /// <summary>
    /// Hood 6 uses flag HOOD6, hoods[5] and saved index 5.
    /// </summary>
    public void SelectHood06()
    {
        if (PlayerPrefs.GetInt("HOOD6") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("HOOD6", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().hoods[5].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 5);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().hoods[5].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 5);
        }

    }
    /// <summary>
    /// Hood 7 uses flag HOOD7, hoods[6] and saved index 6.
    /// </summary>
    public void SelectHood07()
    {
        if (PlayerPrefs.GetInt("HOOD7") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("HOOD7", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().hoods[6].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 6);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().hoods[6].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 6);
        }

    }
    /// <summary>
    /// Hood 8 uses flag HOOD8, hoods[7] and saved index 7.
    /// </summary>
    public void SelectHood08()
    {
        if (PlayerPrefs.GetInt("HOOD8") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("HOOD8", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().hoods[7].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 7);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().hoods[7].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 7);
        }

    }
    /// <summary>
    /// Hood 9 uses flag HOOD9, hoods[8] and saved index 8.
    /// </summary>
    public void SelectHood09()
    {
        if (PlayerPrefs.GetInt("HOOD9") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("HOOD9", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().hoods[8].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 8);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().hoods[8].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 8);
        }

    }
    /// <summary>
    /// Hood 10 uses flag HOOD10, hoods[9] and saved index 9, the last slot in the ten-entry loop.
    /// </summary>
    public void SelectHood10()
    {
        if (PlayerPrefs.GetInt("HOOD10") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("HOOD10", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().hoods[9].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 9);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().hoods[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().hoods[9].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "HOOD", 9);
        }

    }
    /// <summary>
    /// Neon 1 costs 50 once under the shared flag NEON1, then is free for every car. It deactivates
    /// the ten neons of the previewed car, activates neons[0] and saves 0 under CARnNEON.
    /// </summary>
    public void SelectNeon01()
    {
        if (PlayerPrefs.GetInt("NEON1") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("NEON1", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().neons[0].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 0);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().neons[0].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 0);
        }

    }
    /// <summary>
    /// Neon 2: flag NEON2, neons[1], saved 1. The price label for it is neonsPrice[1].
    /// </summary>
    public void SelectNeon02()
    {
        if (PlayerPrefs.GetInt("NEON2") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("NEON2", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().neons[1].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 1);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().neons[1].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 1);
        }

    }
    /// <summary>
    /// Neon 3: flag NEON3, neons[2], saved 2.
    /// </summary>
    public void SelectNeon03()
    {
        if (PlayerPrefs.GetInt("NEON3") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("NEON3", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().neons[2].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 2);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().neons[2].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 2);
        }

    }
    /// <summary>
    /// Neon 4: flag NEON4, neons[3], saved 3.
    /// </summary>
    public void SelectNeon04()
    {
        if (PlayerPrefs.GetInt("NEON4") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("NEON4", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().neons[3].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 3);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().neons[3].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 3);
        }

    }
    /// <summary>
    /// Neon 5: flag NEON5, neons[4], saved 4.
    /// </summary>
    public void SelectNeon05()
    {
        if (PlayerPrefs.GetInt("NEON5") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("NEON5", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().neons[4].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 4);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().neons[4].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 4);
        }

    }
    /// <summary>
    /// Neon 6: flag NEON6, neons[5], saved 5.
    /// </summary>
    public void SelectNeon06()
    {
        if (PlayerPrefs.GetInt("NEON6") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("NEON6", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().neons[5].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 5);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().neons[5].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 5);
        }

    }
    /// <summary>
    /// Neon 7: flag NEON7, neons[6], saved 6.
    /// </summary>
    public void SelectNeon07()
    {
        if (PlayerPrefs.GetInt("NEON7") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("NEON7", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().neons[6].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 6);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().neons[6].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 6);
        }

    }
    /// <summary>
    /// Neon 8: flag NEON8, neons[7], saved 7.
    /// </summary>
    public void SelectNeon08()
    {
        if (PlayerPrefs.GetInt("NEON8") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("NEON8", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().neons[7].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 7);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().neons[7].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 7);
        }

    }
    /// <summary>
    /// Neon 9: flag NEON9, neons[8], saved 8.
    /// </summary>
    public void SelectNeon09()
    {
        if (PlayerPrefs.GetInt("NEON9") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("NEON9", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().neons[8].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 8);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().neons[8].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 8);
        }

    }
    /// <summary>
    /// Neon 10: flag NEON10, neons[9], saved 9.
    /// </summary>
    public void SelectNeon10()
    {
        if (PlayerPrefs.GetInt("NEON10") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("NEON10", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().neons[9].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 9);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().neons[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().neons[9].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "NEON", 9);
        }

    }
    /// <summary>
    /// The first rim set is free, with no flag or price. It just switches the car's tyres to index
    /// 0 and saves it, so it can always be used to go back to the default rims.
    /// </summary>
    public void SelectRim01()
    {
        for (int i = 0; i < 10; i++)
        {
            cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
        }
        cars[counter].GetComponent<CarScript>().tyres[0].SetActive(true);
        PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 0);
    }
    /// <summary>
    /// Rims 2 to 10 cost 80 once each under shared flags RIM2 to RIM10. Rim 2 activates tyres[1]
    /// and saves 1. Its price label is rimsPrice[0], one lower than the tyre index because rim 1
    /// has no label.
    /// </summary>
    public void SelectRim02()
    {
        if (PlayerPrefs.GetInt("RIM2") != 1)
        {
            if (cash >= 80)
            {
                cash -= 80;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("RIM2", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().tyres[1].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 1);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().tyres[1].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 1);
        }

    }
    /// <summary>
    /// Rim 3: flag RIM3, tyres[2], saved 2, label rimsPrice[1].
    /// </summary>
    public void SelectRim03()
    {
        if (PlayerPrefs.GetInt("RIM3") != 1)
        {
            if (cash >= 80)
            {
                cash -= 80;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("RIM3", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().tyres[2].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 2);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().tyres[2].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 2);
        }

    }
    /// <summary>
    /// Rim 4: flag RIM4, tyres[3], saved 3.
    /// </summary>
    public void SelectRim04()
    {
        if (PlayerPrefs.GetInt("RIM4") != 1)
        {
            if (cash >= 80)
            {
                cash -= 80;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("RIM4", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().tyres[3].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 3);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().tyres[3].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 3);
        }

    }
    /// <summary>
    /// Rim 5: flag RIM5, tyres[4], saved 4.
    /// </summary>
    public void SelectRim05()
    {
        if (PlayerPrefs.GetInt("RIM5") != 1)
        {
            if (cash >= 80)
            {
                cash -= 80;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("RIM5", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().tyres[4].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 4);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().tyres[4].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 4);
        }

    }
    /// <summary>
    /// Rim 6: flag RIM6, tyres[5], saved 5.
    /// </summary>
    public void SelectRim06()
    {
        if (PlayerPrefs.GetInt("RIM6") != 1)
        {
            if (cash >= 80)
            {
                cash -= 80;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("RIM6", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().tyres[5].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 5);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().tyres[5].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 5);
        }

    }
    /// <summary>
    /// Rim 7: flag RIM7, tyres[6], saved 6.
    /// </summary>
    public void SelectRim07()
    {
        if (PlayerPrefs.GetInt("RIM7") != 1)
        {
            if (cash >= 80)
            {
                cash -= 80;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("RIM7", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().tyres[6].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 6);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().tyres[6].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 6);
        }

    }
    /// <summary>
    /// Rim 8: flag RIM8, tyres[7], saved 7.
    /// </summary>
    public void SelectRim08()
    {
        if (PlayerPrefs.GetInt("RIM8") != 1)
        {
            if (cash >= 80)
            {
                cash -= 80;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("RIM8", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().tyres[7].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 7);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().tyres[7].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 7);
        }

    }
    /// <summary>
    /// Rim 9: flag RIM9, tyres[8], saved 8.
    /// </summary>
    public void SelectRim09()
    {
        if (PlayerPrefs.GetInt("RIM9") != 1)
        {
            if (cash >= 80)
            {
                cash -= 80;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("RIM9", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().tyres[8].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 8);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().tyres[8].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 8);
        }

    }
    /// <summary>
    /// Rim 10: flag RIM10, tyres[9], saved 9, label rimsPrice[8].
    /// </summary>
    public void SelectRim10()
    {
        if (PlayerPrefs.GetInt("RIM10") != 1)
        {
            if (cash >= 80)
            {
                cash -= 80;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("RIM10", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().tyres[9].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 9);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().tyres[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().tyres[9].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "RIM", 9);
        }

    }
    /// <summary>
    /// Paints 1 to 10 are free. Each assigns bodyPaints[n] to the car body's MeshRenderer and saves
    /// n under CARnBODYPAINT, where PrepareCars reapplies it. Index 0 is never chosen by these
    /// buttons.
    /// </summary>
    public void BodyPaint01()
    {
        cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[1];
        PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 1);
    }
    /// <summary>
    /// Free paint 2, material index 2.
    /// </summary>
    public void BodyPaint02()
    {
        cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[2];
        PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 2);
    }
    /// <summary>
    /// Free paint 3, material index 3.
    /// </summary>
    public void BodyPaint03()
    {
        cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[3];
        PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 3);
    }
    /// <summary>
    /// Free paint 4, material index 4.
    /// </summary>
    public void BodyPaint04()
    {
        cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[4];
        PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 4);
    }
    /// <summary>
    /// Free paint 5, material index 5.
    /// </summary>
    public void BodyPaint05()
    {
        cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[5];
        PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 5);
    }
    /// <summary>
    /// Free paint 6, material index 6.
    /// </summary>
    public void BodyPaint06()
    {
        cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[6];
        PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 6);
    }
    /// <summary>
    /// Free paint 7, material index 7.
    /// </summary>
    public void BodyPaint07()
    {
        cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[7];
        PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 7);
    }
    /// <summary>
    /// Free paint 8, material index 8.
    /// </summary>
    public void BodyPaint08()
    {
        cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[8];
        PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 8);
    }
    /// <summary>
    /// Free paint 9, material index 9.
    /// </summary>
    public void BodyPaint09()
    {
        cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[9];
        PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 9);
    }
    /// <summary>
    /// Free paint 10, the last free material.
    /// </summary>
    public void BodyPaint10()
    {
        cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[10];
        PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 10);
    }
    /// <summary>
    /// Paints 11 to 30 cost 25 once each under shared flags BODYPAINT11 to BODYPAINT30. With cash
    /// 30, paint 11 leaves 5 and becomes free for every car. Its price label is paintPrice[0], the
    /// paint number minus eleven.
    /// </summary>
    public void BodyPaint11()
    {
        if (PlayerPrefs.GetInt("BODYPAINT11") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT11", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[11];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 11);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[11];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 11);
        }
    }
    /// <summary>
    /// Paint 12: flag BODYPAINT12, material 12, label paintPrice[1].
    /// </summary>
    public void BodyPaint12()
    {

        if (PlayerPrefs.GetInt("BODYPAINT12") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT12", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[12];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 12);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[12];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 12);
        }
    }
    /// <summary>
    /// Paint 13: flag BODYPAINT13, material 13.
    /// </summary>
    public void BodyPaint13()
    {
        if (PlayerPrefs.GetInt("BODYPAINT13") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT13", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[13];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 13);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[13];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 13);
        }
    }
    /// <summary>
    /// Paint 14: flag BODYPAINT14, material 14.
    /// </summary>
    public void BodyPaint14()
    {
        if (PlayerPrefs.GetInt("BODYPAINT14") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT14", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[14];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 14);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[14];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 14);
        }
    }
    /// <summary>
    /// Paint 15: flag BODYPAINT15, material 15.
    /// </summary>
    public void BodyPaint15()
    {
        if (PlayerPrefs.GetInt("BODYPAINT15") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT15", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[15];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 15);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[15];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 15);
        }
    }
    /// <summary>
    /// Paint 16: flag BODYPAINT16, material 16.
    /// </summary>
    public void BodyPaint16()
    {
        if (PlayerPrefs.GetInt("BODYPAINT16") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT16", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[16];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 16);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[16];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 16);
        }
    }
    /// <summary>
    /// Paint 17: flag BODYPAINT17, material 17.
    /// </summary>
    public void BodyPaint17()
    {
        if (PlayerPrefs.GetInt("BODYPAINT17") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT17", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[17];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 17);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[17];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 17);
        }
    }
    /// <summary>
    /// Paint 18: flag BODYPAINT18, material 18.
    /// </summary>
    public void BodyPaint18()
    {
        if (PlayerPrefs.GetInt("BODYPAINT18") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT18", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[18];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 18);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[18];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 18);
        }
    }
    /// <summary>
    /// Paint 19: flag BODYPAINT19, material 19.
    /// </summary>
    public void BodyPaint19()
    {
        if (PlayerPrefs.GetInt("BODYPAINT19") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT19", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[19];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 19);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[19];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 19);
        }
    }
    /// <summary>
    /// Paint 20: flag BODYPAINT20, material 20.
    /// </summary>
    public void BodyPaint20()
    {
        if (PlayerPrefs.GetInt("BODYPAINT20") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT20", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[20];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 20);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[20];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 20);
        }
    }
    /// <summary>
    /// Paint 21: flag BODYPAINT21, material 21.
    /// </summary>
    public void BodyPaint21()
    {
        if (PlayerPrefs.GetInt("BODYPAINT21") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT21", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[21];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 21);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[21];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 21);
        }
    }
    /// <summary>
    /// Paint 22: flag BODYPAINT22, material 22.
    /// </summary>
    public void BodyPaint22()
    {
        if (PlayerPrefs.GetInt("BODYPAINT22") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT22", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[22];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 22);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[22];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 22);
        }
    }
    /// <summary>
    /// Paint 23: flag BODYPAINT23, material 23.
    /// </summary>
    public void BodyPaint23()
    {
        if (PlayerPrefs.GetInt("BODYPAINT23") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT23", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[23];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 23);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[23];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 23);
        }
    }
    /// <summary>
    /// Paint 24: flag BODYPAINT24, material 24.
    /// </summary>
    public void BodyPaint24()
    {
        if (PlayerPrefs.GetInt("BODYPAINT24") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT24", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[24];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 24);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[24];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 24);
        }
    }
    /// <summary>
    /// Paint 25: flag BODYPAINT25, material 25.
    /// </summary>
    public void BodyPaint25()
    {
        if (PlayerPrefs.GetInt("BODYPAINT25") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT25", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[25];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 25);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[25];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 25);
        }
    }
    /// <summary>
    /// Paint 26: flag BODYPAINT26, material 26.
    /// </summary>
    public void BodyPaint26()
    {
        if (PlayerPrefs.GetInt("BODYPAINT26") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT26", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[26];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 26);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[26];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 26);
        }
    }
    /// <summary>
    /// Paint 27: flag BODYPAINT27, material 27.
    /// </summary>
    public void BodyPaint27()
    {
        if (PlayerPrefs.GetInt("BODYPAINT27") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT27", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[27];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 27);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[27];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 27);
        }
    }
    /// <summary>
    /// Paint 28: flag BODYPAINT28, material 28.
    /// </summary>
    public void BodyPaint28()
    {
        if (PlayerPrefs.GetInt("BODYPAINT28") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT28", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[28];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 28);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[28];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 28);
        }
    }
    /// <summary>
    /// Paint 29: flag BODYPAINT29, material 29.
    /// </summary>
    public void BodyPaint29()
    {
        if (PlayerPrefs.GetInt("BODYPAINT29") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT29", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[29];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 29);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[29];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 29);
        }
    }
    /// <summary>
    /// Paint 30: flag BODYPAINT30, material 30, label paintPrice[19].
    /// </summary>
    public void BodyPaint30()
    {
        if (PlayerPrefs.GetInt("BODYPAINT30") != 1)
        {
            if (cash >= 25)
            {
                cash -= 25;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("BODYPAINT30", 1);
                cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[30];
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 30);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            cars[counter].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[30];
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "BODYPAINT", 30);
        }
    }
    /// <summary>
    /// Spoiler 1 costs 50 once under the shared flag SPOILER1. It deactivates all ten spoilers on
    /// the previewed car, activates spoilers[0] and saves 0 under CARnSPOILER.
    /// </summary>
    public void SelectSpoiler01()
    {
        if (PlayerPrefs.GetInt("SPOILER1") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("SPOILER1", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().spoilers[0].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 0);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().spoilers[0].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 0);
        }
    }
    /// <summary>
    /// Spoiler 2: flag SPOILER2, spoilers[1], saved 1, label spoilersPrice[1].
    /// </summary>
    public void SelectSpoiler02()
    {
        if (PlayerPrefs.GetInt("SPOILER2") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("SPOILER2", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().spoilers[1].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 1);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().spoilers[1].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 1);
        }
    }
    /// <summary>
    /// Spoiler 3: flag SPOILER3, spoilers[2], saved 2.
    /// </summary>
    public void SelectSpoiler03()
    {
        if (PlayerPrefs.GetInt("SPOILER3") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("SPOILER3", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().spoilers[2].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 2);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().spoilers[2].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 2);
        }
    }
    /// <summary>
    /// Spoiler 4: flag SPOILER4, spoilers[3], saved 3.
    /// </summary>
    public void SelectSpoiler04()
    {
        if (PlayerPrefs.GetInt("SPOILER4") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("SPOILER4", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().spoilers[3].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 3);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().spoilers[3].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 3);
        }
    }
    /// <summary>
    /// Spoiler 5: flag SPOILER5, spoilers[4], saved 4.
    /// </summary>
    public void SelectSpoiler05()
    {
        if (PlayerPrefs.GetInt("SPOILER5") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("SPOILER5", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().spoilers[4].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 4);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().spoilers[4].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 4);
        }
    }
    /// <summary>
    /// Spoiler 6: flag SPOILER6, spoilers[5], saved 5.
    /// </summary>
    public void SelectSpoiler06()
    {
        if (PlayerPrefs.GetInt("SPOILER6") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("SPOILER6", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().spoilers[5].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 5);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().spoilers[5].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 5);
        }
    }
    /// <summary>
    /// Spoiler 7: flag SPOILER7, spoilers[6], saved 6.
    /// </summary>
    public void SelectSpoiler07()
    {
        if (PlayerPrefs.GetInt("SPOILER7") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("SPOILER7", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().spoilers[6].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 6);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().spoilers[6].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 6);
        }
    }
    /// <summary>
    /// Spoiler 8: flag SPOILER8, spoilers[7], saved 7.
    /// </summary>
    public void SelectSpoiler08()
    {
        if (PlayerPrefs.GetInt("SPOILER8") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("SPOILER8", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().spoilers[7].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 7);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().spoilers[7].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 7);
        }
    }
    /// <summary>
    /// Spoiler 9: flag SPOILER9, spoilers[8], saved 8.
    /// </summary>
    public void SelectSpoiler09()
    {
        if (PlayerPrefs.GetInt("SPOILER9") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("SPOILER9", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().spoilers[8].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 8);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().spoilers[8].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 8);
        }
    }
    /// <summary>
    /// Spoiler 10: flag SPOILER10, spoilers[9], saved 9.
    /// </summary>
    public void SelectSpoiler10()
    {
        if (PlayerPrefs.GetInt("SPOILER10") != 1)
        {
            if (cash >= 50)
            {
                cash -= 50;
                PlayerPrefs.SetInt("CASH", cash);
                PlayerPrefs.SetInt("SPOILER10", 1);
                for (int i = 0; i < 10; i++)
                {
                    cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
                }
                cars[counter].GetComponent<CarScript>().spoilers[9].SetActive(true);
                PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 9);
            }
            else
            {
                buyCashPanel.GetComponent<TweenPosition>().PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                cars[counter].GetComponent<CarScript>().spoilers[i].SetActive(false);
            }
            cars[counter].GetComponent<CarScript>().spoilers[9].SetActive(true);
            PlayerPrefs.SetInt("CAR" + counter.ToString() + "SPOILER", 9);
        }
    }
    /// <summary>
    /// Starts a race with the previewed car if it is owned. The car is kept alive across scene
    /// loads, scene index 3 is loaded, and LoadingScreen.levelToLoad gets 4 in knockout mode or
    /// selectedTrack in circuit mode. A locked car instead shows the error message and pulses the
    /// unlock button.
    /// </summary>
    public void SelectButton()
    {
        switch (counter)
        {
            // The first car needs no ownership check.
            case 0:                     
                    selectedCar = cars[counter];
                    // The preview car object itself is carried into the next scenes. Start
                    // destroys it through the static reference when the menu loads again.
                    DontDestroyOnLoad(selectedCar);
                    // Application.LoadLevel does not switch scenes in the middle of this call, so
                    // assigning levelToLoad right after it still sets the value before the loading
                    // scene runs.
                    Application.LoadLevel(3);
					if (knockoutMode) {
						LoadingScreen.levelToLoad = 4;
					} else {
						LoadingScreen.levelToLoad = selectedTrack;
					}
                break;
            // Cars 2 to 10 are gated by CAR2 to CAR10, which use counter + 1. Each passing case
            // repeats the load sequence of case 0.
            case 1:
                if (PlayerPrefs.GetInt("CAR2") == 1)
                {
                    selectedCar = cars[counter];
                    DontDestroyOnLoad(selectedCar);
                    Application.LoadLevel(3);
					if (knockoutMode) {
						LoadingScreen.levelToLoad = 4;
					} else {
						LoadingScreen.levelToLoad = selectedTrack;
					}
				}
				else
                {
					// timer is not reset here. Update counts the current timer down, normally from
					// 2 seconds, before hiding the message.
					errorSelection.enabled = true;
                    unlockButton.GetComponent<TweenScale>().enabled = true;
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("CAR3") == 1)
                {
                    selectedCar = cars[counter];
                    DontDestroyOnLoad(selectedCar);
                    Application.LoadLevel(3);
					if (knockoutMode) {
						LoadingScreen.levelToLoad = 4;
					} else {
						LoadingScreen.levelToLoad = selectedTrack;
					}
				}
				else
                {
					errorSelection.enabled = true;
                    unlockButton.GetComponent<TweenScale>().enabled = true;
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("CAR4") == 1)
                {
                    selectedCar = cars[counter];
                    DontDestroyOnLoad(selectedCar);
                    Application.LoadLevel(3);
					if (knockoutMode) {
						LoadingScreen.levelToLoad = 4;
					} else {
						LoadingScreen.levelToLoad = selectedTrack;
					}
				}
				else
                {
					errorSelection.enabled = true;
                    unlockButton.GetComponent<TweenScale>().enabled = true;
                }
                break;
            case 4:
                if (PlayerPrefs.GetInt("CAR5") == 1)
                {
                    selectedCar = cars[counter];
                    DontDestroyOnLoad(selectedCar);
                    Application.LoadLevel(3);
					if (knockoutMode) {
						LoadingScreen.levelToLoad = 4;
					} else {
						LoadingScreen.levelToLoad = selectedTrack;
					}
				}
				else
                {
					errorSelection.enabled = true;
                    unlockButton.GetComponent<TweenScale>().enabled = true;
                }
                break;
            case 5:
                if (PlayerPrefs.GetInt("CAR6") == 1)
                {
                    selectedCar = cars[counter];
                    DontDestroyOnLoad(selectedCar);
                    Application.LoadLevel(3);
					if (knockoutMode) {
						LoadingScreen.levelToLoad = 4;
					} else {
						LoadingScreen.levelToLoad = selectedTrack;
					}
				}
				else
                {
					errorSelection.enabled = true;
                    unlockButton.GetComponent<TweenScale>().enabled = true;
                }
                break;
            case 6:
                if (PlayerPrefs.GetInt("CAR7") == 1)
                {
                    selectedCar = cars[counter];
                    DontDestroyOnLoad(selectedCar);
                    Application.LoadLevel(3);
					if (knockoutMode) {
						LoadingScreen.levelToLoad = 4;
					} else {
						LoadingScreen.levelToLoad = selectedTrack;
					}
				}
				else
                {
					errorSelection.enabled = true;
                    unlockButton.GetComponent<TweenScale>().enabled = true;
                }
                break;
            case 7:
                if (PlayerPrefs.GetInt("CAR8") == 1)
                {
                    selectedCar = cars[counter];
                    DontDestroyOnLoad(selectedCar);
                    Application.LoadLevel(3);
					if (knockoutMode) {
						LoadingScreen.levelToLoad = 4;
					} else {
						LoadingScreen.levelToLoad = selectedTrack;
					}
				}
				else
                {
					errorSelection.enabled = true;
                    unlockButton.GetComponent<TweenScale>().enabled = true;
                }
                break;
            case 8:
                if (PlayerPrefs.GetInt("CAR9") == 1)
                {
                    selectedCar = cars[counter];
                    DontDestroyOnLoad(selectedCar);
                    Application.LoadLevel(3);
					if (knockoutMode) {
						LoadingScreen.levelToLoad = 4;
					} else {
						LoadingScreen.levelToLoad = selectedTrack;
					}
				}
				else
                {
					errorSelection.enabled = true;
                    unlockButton.GetComponent<TweenScale>().enabled = true;
                }
                break;
            case 9:
                if (PlayerPrefs.GetInt("CAR10") == 1)
                {
                    selectedCar = cars[counter];
                    DontDestroyOnLoad(selectedCar);
                    Application.LoadLevel(3);
					if (knockoutMode) {
						LoadingScreen.levelToLoad = 4;
					} else {
						LoadingScreen.levelToLoad = selectedTrack;
					}
                        
                }
				else
                {
					errorSelection.enabled = true;
                    unlockButton.GetComponent<TweenScale>().enabled = true;
                }
                break;
        }
    }
    /// <summary>
    /// Buys the previewed car. Prices run 3000, 3500, 4000, 4200, 4600, 5000, 6000, 8000 and 10000
    /// for counter 1 to 9. Counter 0 has no case because the first car is always owned. Buying an
    /// owned car again is not blocked here, but Update hides the unlock button once the flag is 1.
    /// </summary>
    public void UnlockCarButton()
    {
        switch (counter)
        {
            // With cash 3500, counter 1 sets CAR2 and saves 500. The flag is written before the
            // new cash, so both end up stored.
            case 1:
                if(cash >= 3000)
                {
                    cash -= 3000;
                    PlayerPrefs.SetInt("CAR2", 1);
                    PlayerPrefs.SetInt("CASH", cash);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 2:
                if (cash >= 3500)
                {
                    cash -= 3500;
                    PlayerPrefs.SetInt("CAR3",1);
                    PlayerPrefs.SetInt("CASH", cash);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 3:
                if (cash >= 4000)
                {
                    cash -= 4000;
                    PlayerPrefs.SetInt("CAR4", 1);
                    PlayerPrefs.SetInt("CASH", cash);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 4:
                if (cash >= 4200)
                {
                    cash -= 4200;
                    PlayerPrefs.SetInt("CAR5",1);
                    PlayerPrefs.SetInt("CASH", cash);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 5:
                if (cash >= 4600)
                {
                    cash -= 4600;
                    PlayerPrefs.SetInt("CAR6", 1);
                    PlayerPrefs.SetInt("CASH", cash);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 6:
                if (cash >= 5000)
                {
                    cash -= 5000;
                    PlayerPrefs.SetInt("CAR7", 1);
                    PlayerPrefs.SetInt("CASH", cash);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 7:
                if (cash >= 6000)
                {
                    cash -= 6000;
                    PlayerPrefs.SetInt("CAR8", 1);
                    PlayerPrefs.SetInt("CASH", cash);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 8:
                if (cash >= 8000)
                {
                    cash -= 8000;
                    PlayerPrefs.SetInt("CAR9", 1);
                    PlayerPrefs.SetInt("CASH", cash);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
            case 9:
                if (cash >= 10000)
                {
                    cash -= 10000;
                    PlayerPrefs.SetInt("CAR10", 1);
                    PlayerPrefs.SetInt("CASH", cash);
                }
                else
                {
                    buyCashPanel.GetComponent<TweenPosition>().PlayForward();
                }
                break;
        }
    }
	/// <summary>
	/// Writes the base stat values, all between 0.1 and 0.8, that Update uses as bar targets for
	/// cars 1 to 10. Later upgrades add 0.05 per level on top. Calling it again overwrites upgraded
	/// stats with these bases, which is why Start hides the claim panel once FIRSTTIME is 1.
	/// </summary>
	public void SetFirstTimeComponents(){
		PlayerPrefs.SetInt ("FIRSTTIME",1);
		PlayerPrefs.SetFloat ("CAR1SPEED",0.2f);
		PlayerPrefs.SetFloat ("CAR1ACC",0.3f);
		PlayerPrefs.SetFloat ("CAR1CONTROL",0.2f);
		PlayerPrefs.SetFloat ("CAR1STABILITY",0.1f);
		PlayerPrefs.SetFloat ("CAR2SPEED",0.4f);
		PlayerPrefs.SetFloat ("CAR2ACC",0.5f);
		PlayerPrefs.SetFloat ("CAR2CONTROL",0.2f);
		PlayerPrefs.SetFloat ("CAR2STABILITY",0.6f);
		PlayerPrefs.SetFloat ("CAR3SPEED",0.5f);
		PlayerPrefs.SetFloat ("CAR3ACC",0.8f);
		PlayerPrefs.SetFloat ("CAR3CONTROL",0.5f);
		PlayerPrefs.SetFloat ("CAR3STABILITY",0.4f);
		PlayerPrefs.SetFloat ("CAR4SPEED",0.3f);
		PlayerPrefs.SetFloat ("CAR4ACC",0.4f);
		PlayerPrefs.SetFloat ("CAR4CONTROL",0.6f);
		PlayerPrefs.SetFloat ("CAR4STABILITY",0.3f);
		PlayerPrefs.SetFloat ("CAR5SPEED",0.6f);
		PlayerPrefs.SetFloat ("CAR5ACC",0.5f);
		PlayerPrefs.SetFloat ("CAR5CONTROL",0.3f);
		PlayerPrefs.SetFloat ("CAR5STABILITY",0.7f);
		PlayerPrefs.SetFloat ("CAR6SPEED",0.5f);
		PlayerPrefs.SetFloat ("CAR6ACC",0.4f);
		PlayerPrefs.SetFloat ("CAR6CONTROL",0.5f);
		PlayerPrefs.SetFloat ("CAR6STABILITY",0.7f);
		PlayerPrefs.SetFloat ("CAR7SPEED",0.6f);
		PlayerPrefs.SetFloat ("CAR7ACC",0.5f);
		PlayerPrefs.SetFloat ("CAR7CONTROL",0.8f);
		PlayerPrefs.SetFloat ("CAR7STABILITY",0.6f);
		PlayerPrefs.SetFloat ("CAR8SPEED",0.6f);
		PlayerPrefs.SetFloat ("CAR8ACC",0.4f);
		PlayerPrefs.SetFloat ("CAR8CONTROL",0.8f);
		PlayerPrefs.SetFloat ("CAR8STABILITY",0.8f);
		PlayerPrefs.SetFloat ("CAR9SPEED",0.7f);
		PlayerPrefs.SetFloat ("CAR9ACC",0.6f);
		PlayerPrefs.SetFloat ("CAR9CONTROL",0.7f);
		PlayerPrefs.SetFloat ("CAR9STABILITY",0.7f);
		PlayerPrefs.SetFloat ("CAR10SPEED",0.8f);
		PlayerPrefs.SetFloat ("CAR10ACC",0.7f);
		PlayerPrefs.SetFloat ("CAR10CONTROL",0.7f);
		PlayerPrefs.SetFloat ("CAR10STABILITY",0.8f);
	}
	/// <summary>
	/// Runs each frame from Update. It hides the price label of every cosmetic already bought,
	/// then, for the previewed car, shows price labels and ticks matching each upgrade level and
	/// writes the level's speed and torque from the tables into the car controller. Levels outside
	/// 0 to 4 match no case and leave everything unchanged.
	/// </summary>
	IEnumerator RemovePriceTags(){
		// Ownership flags are global, so labels are only ever hidden here, never shown again. A
		// label disabled once stays disabled for the rest of the scene.
		if (PlayerPrefs.GetInt ("SPOILER1") == 1) {
			spoilersPrice[0].enabled = false;
		} if (PlayerPrefs.GetInt ("SPOILER2") == 1) {
			spoilersPrice[1].enabled = false;
		} if (PlayerPrefs.GetInt ("SPOILER3") == 1) {
			spoilersPrice[2].enabled = false;
		} if (PlayerPrefs.GetInt ("SPOILER4") == 1) {
			spoilersPrice[3].enabled = false;
		} if (PlayerPrefs.GetInt ("SPOILER5") == 1) {
			spoilersPrice[4].enabled = false;
		} if (PlayerPrefs.GetInt ("SPOILER6") == 1) {
			spoilersPrice[5].enabled = false;
		} if (PlayerPrefs.GetInt ("SPOILER7") == 1) {
			spoilersPrice[6].enabled = false;
		} if (PlayerPrefs.GetInt ("SPOILER8") == 1) {
			spoilersPrice[7].enabled = false;
		} if (PlayerPrefs.GetInt ("SPOILER9") == 1) {
			spoilersPrice[8].enabled = false;
		} if (PlayerPrefs.GetInt ("SPOILER10") == 1) {
			spoilersPrice[9].enabled = false;
		} if (PlayerPrefs.GetInt ("NEON1") == 1) {
			neonsPrice[0].enabled = false;
		} if (PlayerPrefs.GetInt ("NEON2") == 1) {
			neonsPrice[1].enabled = false;
		} if (PlayerPrefs.GetInt ("NEON3") == 1) {
			neonsPrice[2].enabled = false;
		} if (PlayerPrefs.GetInt ("NEON4") == 1) {
			neonsPrice[3].enabled = false;
		} if (PlayerPrefs.GetInt ("NEON5") == 1) {
			neonsPrice[4].enabled = false;
		} if (PlayerPrefs.GetInt ("NEON6") == 1) {
			neonsPrice[5].enabled = false;
		} if (PlayerPrefs.GetInt ("NEON7") == 1) {
			neonsPrice[6].enabled = false;
		} if (PlayerPrefs.GetInt ("NEON8") == 1) {
			neonsPrice[7].enabled = false;
		} if (PlayerPrefs.GetInt ("NEON9") == 1) {
			neonsPrice[8].enabled = false;
		} if (PlayerPrefs.GetInt ("NEON10") == 1) {
			neonsPrice[9].enabled = false;
		} if (PlayerPrefs.GetInt ("HOOD1") == 1) {
			hoodsPrice[0].enabled = false;
		} if (PlayerPrefs.GetInt ("HOOD2") == 1) {
			hoodsPrice[1].enabled = false;
		} if (PlayerPrefs.GetInt ("HOOD3") == 1) {
			hoodsPrice[2].enabled = false;
		} if (PlayerPrefs.GetInt ("HOOD4") == 1) {
			hoodsPrice[3].enabled = false;
		} if (PlayerPrefs.GetInt ("HOOD5") == 1) {
			hoodsPrice[4].enabled = false;
		} if (PlayerPrefs.GetInt ("HOOD6") == 1) {
			hoodsPrice[5].enabled = false;
		} if (PlayerPrefs.GetInt ("HOOD7") == 1) {
			hoodsPrice[6].enabled = false;
		} if (PlayerPrefs.GetInt ("HOOD8") == 1) {
			hoodsPrice[7].enabled = false;
		} if (PlayerPrefs.GetInt ("HOOD9") == 1) {
			hoodsPrice[8].enabled = false;
		} if (PlayerPrefs.GetInt ("HOOD10") == 1) {
			hoodsPrice[9].enabled = false;
		} if (PlayerPrefs.GetInt ("RIM2") == 1) {
			rimsPrice[0].enabled = false;
		} if (PlayerPrefs.GetInt ("RIM3") == 1) {
			rimsPrice[1].enabled = false;
		} if (PlayerPrefs.GetInt ("RIM4") == 1) {
			rimsPrice[2].enabled = false;
		} if (PlayerPrefs.GetInt ("RIM5") == 1) {
			rimsPrice[3].enabled = false;
		} if (PlayerPrefs.GetInt ("RIM6") == 1) {
			rimsPrice[4].enabled = false;
		} if (PlayerPrefs.GetInt ("RIM7") == 1) {
			rimsPrice[5].enabled = false;
		} if (PlayerPrefs.GetInt ("RIM8") == 1) {
			rimsPrice[6].enabled = false;
		} if (PlayerPrefs.GetInt ("RIM9") == 1) {
			rimsPrice[7].enabled = false;
		} if (PlayerPrefs.GetInt ("RIM10") == 1) {
			rimsPrice[8].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT11") == 1) {
			paintPrice[0].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT12") == 1) {
			paintPrice[1].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT13") == 1) {
			paintPrice[2].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT14") == 1) {
			paintPrice[3].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT15") == 1) {
			paintPrice[4].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT16") == 1) {
			paintPrice[5].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT17") == 1) {
			paintPrice[6].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT18") == 1) {
			paintPrice[7].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT19") == 1) {
			paintPrice[8].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT20") == 1) {
			paintPrice[9].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT21") == 1) {
			paintPrice[10].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT22") == 1) {
			paintPrice[11].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT23") == 1) {
			paintPrice[12].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT24") == 1) {
			paintPrice[13].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT25") == 1) {
			paintPrice[14].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT26") == 1) {
			paintPrice[15].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT27") == 1) {
			paintPrice[16].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT28") == 1) {
			paintPrice[17].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT29") == 1) {
			paintPrice[18].enabled = false;
		} if (PlayerPrefs.GetInt ("BODYPAINT30") == 1) {
			paintPrice[19].enabled = false;
		}
		// The engine level selects which speed and torque table entry the car uses. At level 2,
		// price labels 0 and 1 are hidden, ticks 0 and 1 are shown, and the car gets
		// carsSpeedL2[counter] and carsTorL2[counter].
		switch(PlayerPrefs.GetInt("CAR" + counter.ToString() + "ENGINELEVEL"))
		{
		case 0:
			EngineUpdatePrice [0].enabled = true;
			EngineUpdatePrice [1].enabled = true;
			EngineUpdatePrice [2].enabled = true;
			EngineUpdatePrice [3].enabled = true; 
			EngineUpdateTick [0].enabled = false;
			EngineUpdateTick [1].enabled = false;
			EngineUpdateTick [2].enabled = false;
			EngineUpdateTick [3].enabled = false; 
			// This reset each frame is what makes the tables, not the increments in EngineUpgrade,
			// decide the car's actual speed and torque.
			cars [counter].GetComponent<RCC_CarControllerV3> ().speed = carsSpeedL0 [counter];
			cars [counter].GetComponent<RCC_CarControllerV3> ().engineTorque = carsTorL0 [counter];
			break;
		case 1:
			EngineUpdatePrice [0].enabled = false;
			EngineUpdatePrice [1].enabled = true;
			EngineUpdatePrice [2].enabled = true;
			EngineUpdatePrice [3].enabled = true; 
			EngineUpdateTick [0].enabled = true;
			EngineUpdateTick [1].enabled = false;
			EngineUpdateTick [2].enabled = false;
			EngineUpdateTick [3].enabled = false; 
			cars [counter].GetComponent<RCC_CarControllerV3> ().speed = carsSpeedL1 [counter];
			cars [counter].GetComponent<RCC_CarControllerV3> ().engineTorque = carsTorL1[counter];
			break;
		case 2:
			EngineUpdatePrice [0].enabled = false;
			EngineUpdatePrice [1].enabled = false;
			EngineUpdatePrice [2].enabled = true;
			EngineUpdatePrice [3].enabled = true; 
			EngineUpdateTick [0].enabled = true;
			EngineUpdateTick [1].enabled = true;
			EngineUpdateTick [2].enabled = false;
			EngineUpdateTick [3].enabled = false; 
			cars [counter].GetComponent<RCC_CarControllerV3> ().speed = carsSpeedL2[counter];
			cars [counter].GetComponent<RCC_CarControllerV3> ().engineTorque = carsTorL2[counter];
			break;
		case 3:
			EngineUpdatePrice [0].enabled = false;
			EngineUpdatePrice [1].enabled = false;
			EngineUpdatePrice [2].enabled = false;
			EngineUpdatePrice [3].enabled = true; 
			EngineUpdateTick [0].enabled = true;
			EngineUpdateTick [1].enabled = true;
			EngineUpdateTick [2].enabled = true;
			EngineUpdateTick [3].enabled = false; 
			cars [counter].GetComponent<RCC_CarControllerV3> ().speed = carsSpeedL3[counter];
			cars [counter].GetComponent<RCC_CarControllerV3> ().engineTorque = carsTorL3[counter];
			break;
		case 4:
			EngineUpdatePrice [0].enabled = false;
			EngineUpdatePrice [1].enabled = false;
			EngineUpdatePrice [2].enabled = false;
			EngineUpdatePrice [3].enabled = false; 
			EngineUpdateTick [0].enabled = true;
			EngineUpdateTick [1].enabled = true;
			EngineUpdateTick [2].enabled = true;
			EngineUpdateTick [3].enabled = true; 
			cars [counter].GetComponent<RCC_CarControllerV3> ().speed = carsSpeedL4[counter];
			cars [counter].GetComponent<RCC_CarControllerV3> ().engineTorque = carsTorL4[counter];
			break;
		}
		// Suspension, gear and tyre levels only drive labels and ticks here. Their effect is the
		// stored stat that EngineUpgrade's siblings raise, not any controller value.
		switch(PlayerPrefs.GetInt("CAR" + counter.ToString() + "SUSPENSIONLEVEL"))
		{
		case 0:
			SuspensionUpdatePrice [0].enabled = true;
			SuspensionUpdatePrice [1].enabled = true;
			SuspensionUpdatePrice [2].enabled = true;
			SuspensionUpdatePrice [3].enabled = true;
			SuspensionUpdateTick [0].enabled = false;
			SuspensionUpdateTick [1].enabled = false;
			SuspensionUpdateTick [2].enabled = false;
			SuspensionUpdateTick [3].enabled = false;
			break;
		case 1:
			SuspensionUpdatePrice [0].enabled = false;
			SuspensionUpdatePrice [1].enabled = true;
			SuspensionUpdatePrice [2].enabled = true;
			SuspensionUpdatePrice [3].enabled = true;
			SuspensionUpdateTick [0].enabled = true;
			SuspensionUpdateTick [1].enabled = false;
			SuspensionUpdateTick [2].enabled = false;
			SuspensionUpdateTick [3].enabled = false;
			break;
		case 2:
			SuspensionUpdatePrice [0].enabled = false;
			SuspensionUpdatePrice [1].enabled = false;
			SuspensionUpdatePrice [2].enabled = true;
			SuspensionUpdatePrice [3].enabled = true;
			SuspensionUpdateTick [0].enabled = true;
			SuspensionUpdateTick [1].enabled = true;
			SuspensionUpdateTick [2].enabled = false;
			SuspensionUpdateTick [3].enabled = false;
			break;
		case 3:
			SuspensionUpdatePrice [0].enabled = false;
			SuspensionUpdatePrice [1].enabled = false;
			SuspensionUpdatePrice [2].enabled = false;
			SuspensionUpdatePrice [3].enabled = true;
			SuspensionUpdateTick [0].enabled = true;
			SuspensionUpdateTick [1].enabled = true;
			SuspensionUpdateTick [2].enabled = true;
			SuspensionUpdateTick [3].enabled = false;
			break;
		case 4:
			SuspensionUpdatePrice [0].enabled = false;
			SuspensionUpdatePrice [1].enabled = false;
			SuspensionUpdatePrice [2].enabled = false;
			SuspensionUpdatePrice [3].enabled = false;
			SuspensionUpdateTick [0].enabled = true;
			SuspensionUpdateTick [1].enabled = true;
			SuspensionUpdateTick [2].enabled = true;
			SuspensionUpdateTick [3].enabled = true;
			break;
		}
		// Gear level display: at level n the first n prices are hidden and the first n ticks
		// shown.
		switch(PlayerPrefs.GetInt("CAR" + counter.ToString() + "GEARLEVEL"))
		{
		case 0:
			GearBoxUpdatePrice [0].enabled = true;
			GearBoxUpdatePrice [1].enabled = true;
			GearBoxUpdatePrice [2].enabled = true;
			GearBoxUpdatePrice [3].enabled = true; 
			GearBoxUpdateTick [0].enabled = false;
			GearBoxUpdateTick [1].enabled = false;
			GearBoxUpdateTick [2].enabled = false;
			GearBoxUpdateTick [3].enabled = false; 
			break;
		case 1:
			GearBoxUpdatePrice [0].enabled = false;
			GearBoxUpdatePrice [1].enabled = true;
			GearBoxUpdatePrice [2].enabled = true;
			GearBoxUpdatePrice [3].enabled = true;
			GearBoxUpdateTick [0].enabled = true;
			GearBoxUpdateTick [1].enabled = false;
			GearBoxUpdateTick [2].enabled = false;
			GearBoxUpdateTick [3].enabled = false;
			break;
		case 2:
			GearBoxUpdatePrice [0].enabled = false;
			GearBoxUpdatePrice [1].enabled = false;
			GearBoxUpdatePrice [2].enabled = true;
			GearBoxUpdatePrice [3].enabled = true;
			GearBoxUpdateTick [0].enabled = true;
			GearBoxUpdateTick [1].enabled = true;
			GearBoxUpdateTick [2].enabled = false;
			GearBoxUpdateTick [3].enabled = false;
			break;
		case 3:
			GearBoxUpdatePrice [0].enabled = false;
			GearBoxUpdatePrice [1].enabled = false;
			GearBoxUpdatePrice [2].enabled = false;
			GearBoxUpdatePrice [3].enabled = true;
			GearBoxUpdateTick [0].enabled = true;
			GearBoxUpdateTick [1].enabled = true;
			GearBoxUpdateTick [2].enabled = true;
			GearBoxUpdateTick [3].enabled = false;
			break;
		case 4:
			GearBoxUpdatePrice [0].enabled = false;
			GearBoxUpdatePrice [1].enabled = false;
			GearBoxUpdatePrice [2].enabled = false;
			GearBoxUpdatePrice [3].enabled = false;
			GearBoxUpdateTick [0].enabled = true;
			GearBoxUpdateTick [1].enabled = true;
			GearBoxUpdateTick [2].enabled = true;
			GearBoxUpdateTick [3].enabled = true;
			break;
		}
		// Tyre level display, with the same n-of-four rule.
		switch(PlayerPrefs.GetInt("CAR" + counter.ToString() + "TYRELEVEL"))
		{
		case 0:
			TyresUpdatePrice [0].enabled = true;
			TyresUpdatePrice [1].enabled = true;
			TyresUpdatePrice [2].enabled = true;
			TyresUpdatePrice [3].enabled = true; 
			TyresUpdateTick [0].enabled = false;
			TyresUpdateTick [1].enabled = false;
			TyresUpdateTick [2].enabled = false;
			TyresUpdateTick [3].enabled = false; 
			break;
		case 1:
			TyresUpdatePrice [0].enabled = false;
			TyresUpdatePrice [1].enabled = true;
			TyresUpdatePrice [2].enabled = true;
			TyresUpdatePrice [3].enabled = true;
			TyresUpdateTick [0].enabled = true;
			TyresUpdateTick [1].enabled = false;
			TyresUpdateTick [2].enabled = false;
			TyresUpdateTick [3].enabled = false;
			break;
		case 2: 
			TyresUpdatePrice [0].enabled = false;
			TyresUpdatePrice [1].enabled = false;
			TyresUpdatePrice [2].enabled = true;
			TyresUpdatePrice [3].enabled = true;
			TyresUpdateTick [0].enabled = true;
			TyresUpdateTick [1].enabled = true;
			TyresUpdateTick [2].enabled = false;
			TyresUpdateTick [3].enabled = false;
			break;
		case 3:
			TyresUpdatePrice [0].enabled = false;
			TyresUpdatePrice [1].enabled = false;
			TyresUpdatePrice [2].enabled = false;
			TyresUpdatePrice [3].enabled = true;
			TyresUpdateTick [0].enabled = true;
			TyresUpdateTick [1].enabled = true;
			TyresUpdateTick [2].enabled = true;
			TyresUpdateTick [3].enabled = false;
			break;
		case 4:
			TyresUpdatePrice [0].enabled = false;
			TyresUpdatePrice [1].enabled = false;
			TyresUpdatePrice [2].enabled = false;
			TyresUpdatePrice [3].enabled = false;
			TyresUpdateTick [0].enabled = true;
			TyresUpdateTick [1].enabled = true;
			TyresUpdateTick [2].enabled = true;
			TyresUpdateTick [3].enabled = true;
			break;
		}
		// The single yield ends the coroutine. Everything above it has already run synchronously
		// inside StartCoroutine.
		yield return null;
	}
	/// <summary>
	/// Restores saved cosmetics for all ten cars at menu start. It only activates the saved
	/// spoiler, hood, neon and rim and sets the saved paint material; it does not deactivate the
	/// others, so the cars' default part states come from the scene.
	/// </summary>
	IEnumerator PrepareCars()
	{
		for(int i = 0; i < 10; i++)
		{
            // Only keys that exist are used, so a car that never had a part chosen keeps its scene
            // defaults. The stored value is used directly as an array index and must lie inside
            // that car's part array.
            if (PlayerPrefs.HasKey("CAR" + i.ToString() + "SPOILER"))
            {
				cars[i].GetComponent<CarScript>().spoilers[PlayerPrefs.GetInt("CAR" + i.ToString() + "SPOILER")].SetActive(true);

            }
			if (PlayerPrefs.HasKey("CAR" + i.ToString() + "HOOD"))
            {
				cars[i].GetComponent<CarScript>().hoods[PlayerPrefs.GetInt("CAR" + i.ToString() + "HOOD")].SetActive(true);
               
            }
            if (PlayerPrefs.HasKey("CAR" + i.ToString() + "NEON"))
            {
				cars[i].GetComponent<CarScript>().neons[PlayerPrefs.GetInt("CAR" + i.ToString() + "NEON")].SetActive(true);
               
            }
            if (PlayerPrefs.HasKey("CAR" + i.ToString() + "RIM"))
            {
				cars[i].GetComponent<CarScript>().tyres[PlayerPrefs.GetInt("CAR" + i.ToString() + "RIM")].SetActive(true);
             
            }
            if (PlayerPrefs.HasKey("CAR" + i.ToString() + "BODYPAINT"))
            {
				// The saved paint number indexes bodyPaints directly, e.g. 11 gives
				// bodyPaints[11].
				cars[i].GetComponent<CarScript>().body.GetComponent<MeshRenderer>().material = bodyPaints[PlayerPrefs.GetInt("CAR" + i.ToString() + "BODYPAINT")];
               
            }
        }
		// The coroutine ends after one pass; all the work happens when it is started.
		yield return null;
	}

	/// <summary>
	/// Decides whether to offer the daily bonus by comparing the stored PlayDate with now. On the
	/// very first run it only stores the date.
	/// </summary>
	public void dayCheck(){
		if (PlayerPrefs.HasKey ("PlayDate")) {
			string loadDate = PlayerPrefs.GetString ("PlayDate");
			System.DateTime oldDate = System.Convert.ToDateTime (loadDate);
			System.DateTime newDate = System.DateTime.Now;
			System.TimeSpan different = newDate.Subtract (oldDate);
			// Days counts whole days, so 1 means 24 to 48 hours since PlayDate. The sheet opens
			// with the tile for BONUSDAY highlighted and the other tiles made unclickable. Under
			// 24 hours nothing happens and PlayDate keeps its old value.
			if (different.Days == 1) {
				dailyBonusPanel.GetComponent<TweenPosition> ().PlayForward();
				switch (PlayerPrefs.GetInt ("BONUSDAY")) {
				// default shares the day 1 branch. A missing BONUSDAY (read as 0) or the value 7
				// written by DailyBonus6 both restart the cycle at day 1.
				default:
				case 1:
					day1.GetComponent<TweenRotation> ().PlayForward ();
					day2.GetComponent<BoxCollider> ().enabled = false;
					day3.GetComponent<BoxCollider> ().enabled = false;
					day4.GetComponent<BoxCollider> ().enabled = false;
					day5.GetComponent<BoxCollider> ().enabled = false;
					day6.GetComponent<BoxCollider> ().enabled = false;
					break;
				case 2:
					day1.GetComponent<BoxCollider> ().enabled = false;
					day2.GetComponent<TweenRotation> ().PlayForward ();
					day3.GetComponent<BoxCollider> ().enabled = false;
					day4.GetComponent<BoxCollider> ().enabled = false;
					day5.GetComponent<BoxCollider> ().enabled = false;
					day6.GetComponent<BoxCollider> ().enabled = false;
					break;
				case 3:
					day1.GetComponent<BoxCollider> ().enabled = false;
					day2.GetComponent<BoxCollider> ().enabled = false;
					day3.GetComponent<TweenRotation> ().PlayForward ();
					day4.GetComponent<BoxCollider> ().enabled = false;
					day5.GetComponent<BoxCollider> ().enabled = false;
					day6.GetComponent<BoxCollider> ().enabled = false;
					break;
				case 4:
					day1.GetComponent<BoxCollider> ().enabled = false;
					day2.GetComponent<BoxCollider> ().enabled = false;
					day3.GetComponent<BoxCollider> ().enabled = false;
					day4.GetComponent<TweenRotation> ().PlayForward ();
					day5.GetComponent<BoxCollider> ().enabled = false;
					day6.GetComponent<BoxCollider> ().enabled = false;
					break;
				case 5:
					day1.GetComponent<BoxCollider> ().enabled = false;
					day2.GetComponent<BoxCollider> ().enabled = false;
					day3.GetComponent<BoxCollider> ().enabled = false;
					day4.GetComponent<BoxCollider> ().enabled = false;
					day5.GetComponent<TweenRotation> ().PlayForward ();
					day6.GetComponent<BoxCollider> ().enabled = false;
					break;
				case 6:
					day1.GetComponent<BoxCollider> ().enabled = false;
					day2.GetComponent<BoxCollider> ().enabled = false;
					day3.GetComponent<BoxCollider> ().enabled = false;
					day4.GetComponent<BoxCollider> ().enabled = false;
					day5.GetComponent<BoxCollider> ().enabled = false;
					day6.GetComponent<TweenRotation> ().PlayForward ();
					break;
				}
				// PlayDate moves forward only when a bonus is offered, so the next offer needs
				// another full day from this point.
				string currentdate = System.Convert.ToString (newDate);
				PlayerPrefs.SetString ("PlayDate", currentdate);
			} else if (different.Days > 1) {
				dailyBonusPanel.GetComponent<TweenPosition> ().PlayForward ();
				day1.GetComponent<TweenRotation> ().PlayForward ();
				day2.GetComponent<BoxCollider> ().enabled = false;
				day3.GetComponent<BoxCollider> ().enabled = false;
				day4.GetComponent<BoxCollider> ().enabled = false;
				day5.GetComponent<BoxCollider> ().enabled = false;
				day6.GetComponent<BoxCollider> ().enabled = false;
				string currentdate = System.Convert.ToString (newDate);
				PlayerPrefs.SetString ("PlayDate", currentdate);
			}
		} else {
			// First launch: only the current time is recorded, so the first bonus can appear one
			// day later.
			string currentdate = System.Convert.ToString (System.DateTime.Now);
			PlayerPrefs.SetString ("PlayDate", currentdate);
		}
	}
	/// <summary>
	/// Free gift timer, called each frame from Update. Once CHECKTIME is over 12 hours old,
	/// CLICKABLE is set and the label reads FREE GIFT. Otherwise a countdown to the 12-hour mark is
	/// shown.
	/// </summary>
	public void TimeCheck(){
		if (PlayerPrefs.HasKey ("CHECKTIME")) {
			string loadDate = PlayerPrefs.GetString ("CHECKTIME");
			System.DateTime oldDate = System.Convert.ToDateTime (loadDate);
			System.DateTime newDate = System.DateTime.Now;
			System.TimeSpan different = newDate.Subtract (oldDate);
			// TotalHours is fractional, so the gift unlocks as soon as 12 hours have passed. At
			// exactly 12 the countdown is still shown.
			if (different.TotalHours > 12) {
				PlayerPrefs.SetInt ("CLICKABLE", 1);
				timerLabel.text = "FREE GIFT";
			} else {
				// Uses the hour, minute and second parts of the elapsed time, without zero
				// padding. After 3 h 20 min 10 s the label reads "8 : 39 : 49".
				timerLabel.text = (11 - different.Hours).ToString () + " : " + (59 - different.Minutes).ToString () + " : " + (59 - different.Seconds).ToString ();
			}
		}
			else {
			// With no stored time yet, the countdown starts from now, so the gift opens 12 hours
			// later unless CLICKABLE is set elsewhere, as ClaimRewardButton does.
			string currentdate = System.Convert.ToString (System.DateTime.Now);
			PlayerPrefs.SetString ("CHECKTIME", currentdate);
		}
	}
}
