/*
 * Drives the race scene built around the car picked in the main menu. Awake moves that car to the
 * spawn point, resets its waypoint counter, leaves its controller off and shows a top banner
 * unless the "ADSUNLOCK" pref is 1. Each frame, Update polls static flags from other scripts.
 * While Time.timeScale is 0 it mutes audio and hides the GUI, and Escape opens the quit panel.
 * Once LapCheckPoint.levelcompleted turns on, it waits about three seconds, then freezes time and
 * fills the results panel on every later frame. Prize cash goes into the "CASH" pref once per
 * scene, and the buttons pause, resume, restart or leave.
 */
using UnityEngine;

public class General : MonoBehaviour 
{
	
public string vunglePlacementID;
public UIPanel controlsPanel;
public UIPanel completedPanel;
public UIPanel pausePanel;
public UIPanel quitgamePanel;
public UILabel playerFinishingPosition;
public UILabel totalcashearnedLabel;
public GameObject playerSpawnPosition;
public GameObject cameraPoint;
public GameObject nextrace;
public GameObject mainCamera;
public GameObject mapCamera;
public GameObject otherGui;
public GameObject handbrake;
/// <summary>
/// Static copy of the car taken from MainMenuScript in Awake; QuitGameYesButton destroys it through
/// both references.
/// </summary>
public static GameObject selectedCar;
public GameObject particleComplete;
private int playercash;
/// <summary>
/// Seconds left between LapCheckPoint.levelcompleted turning on and the results screen appearing.
/// </summary>
private float completionTimer = 3;
/// <summary>
/// Cash shown on the results panel; it counts up frame by frame toward the prize instead of jumping
/// to it.
/// </summary>
private int cash;
private bool completed;
/// <summary>
/// once guards the ad and the ordinary-race prize, onceagain the knockout prize, so each happens a
/// single time even though the results code runs every frame.
/// </summary>
private bool once;
private bool onceagain;
/// <summary>
/// Ordinary-race prize chosen from the finishing place: 3000, 2000, 1000 or 0.
/// </summary>
int prize;

	void Awake () 
	{
	// The previous scene may have left time frozen by a pause or results screen, so it is
	// restarted here.
	Time.timeScale = 1;
		if(PlayerPrefs.GetInt("ADSUNLOCK") != 1)
		{
			admob.Admob.Instance().removeBanner("defaultBanner");
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner"); 
		}

		selectedCar = MainMenuScript.selectedCar;
		selectedCar.transform.position = playerSpawnPosition.transform.position;
		selectedCar.transform.rotation = playerSpawnPosition.transform.rotation;
	// Waypoint progress starts at 0 for this race; the car controller is switched off here, so the
	// car cannot drive until something enables it again.
	selectedCar.GetComponent<PlayerPositionWayPoints>().waypointCounter = 0;
	selectedCar.GetComponent<RCC_CarControllerV3>().enabled = false;
	}
	
void Update () 
{
// Looked up by tag on every frame rather than cached.
cameraPoint = GameObject.FindGameObjectWithTag("CameraPoint");

// Keeps the camera point facing forward while racing; on completion the block below turns it 180
// degrees about Y.
if(!LapCheckPoint.levelcompleted){
cameraPoint.transform.localEulerAngles = new Vector3(0,0,0);
}

////AUDIO CONTROL////
if(Time.timeScale == 0)
{
// Any freeze, whether pause, quit prompt or results, silences audio through the global volume and
// hides the in-race GUI and map camera.
otherGui.SetActive(false);
mapCamera.SetActive(false);
mainCamera.GetComponent<AudioListener>().enabled = false;
AudioListener.volume = 0;
}
else
{
// The in-race GUI only comes back once RaceStart.raceStarted is set, so it stays hidden before the
// race has started.
if(RaceStart.raceStarted == true){
otherGui.SetActive(true);
}
mapCamera.SetActive(true);
mainCamera.GetComponent<AudioListener>().enabled = true;
// Volume is restored from MainMenuScript.soundMaster, not from a value saved before muting.
AudioListener.volume = MainMenuScript.soundMaster;
}

if(Input.GetKeyDown (KeyCode.Escape))
{
// Escape acts as a quit prompt: time stops and the controls fade out as the quit panel fades in;
// QuitGameNoButton reverses this.
Time.timeScale = 0;
controlsPanel.GetComponent<TweenAlpha>().PlayReverse();
quitgamePanel.GetComponent<TweenAlpha>().PlayForward();
		if(PlayerPrefs.GetInt("ADSUNLOCK") != 1)
		{
			admob.Admob.Instance().removeBanner("defaultBanner");
			admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.MIDDLE_CENTER, 0, "defaultBanner"); 
		}
}
if(LapCheckPoint.levelcompleted)
{
particleComplete.SetActive(true);
// Holds the handbrake on so the car stops after finishing.
handbrake.GetComponent<RCC_UIController>().pressing = true;
cameraPoint.transform.localEulerAngles = new Vector3(0,180,0);
// completionTimer falls by frame time until it reaches 0; from the starting 3 at 60 frames per
// second that takes about 180 frames.
if(completionTimer >= 0)
{completionTimer -= Time.deltaTime;}
if(completionTimer <= 0){
completed = true;
}
}
	if(completed)
	{
	// This runs on every frame once completed is set, since nothing clears it; Update still runs
	// with timeScale 0, so the cash display keeps ticking.
	Time.timeScale = 0;
	controlsPanel.GetComponent<TweenAlpha>().PlayReverse();
	completedPanel.GetComponent<TweenAlpha>().PlayForward();
	otherGui.SetActive(false);
		// Knockout mode: scenes 4 to 8 form a chain, and each later scene checks a place one
		// higher for elimination (sixth in 4, fifth in 5, up to second in 8). Holding that place
		// loses: the next-race button is hidden, cash is 0 and "YOU LOST" is shown.
		if(MainMenuScript.knockoutMode)
		{
			if(Application.loadedLevel == 4)
			{
				if(Positions.sixthposition == "PLAYER")
				{
				nextrace.SetActive(false);
				cash = 0;
				Positions.playerposition = "YOU LOST";
				}
				else
				{
				nextrace.SetActive(true);
					// The displayed cash climbs 10 per frame until it equals 1000, which takes 100
					// frames; the step divides the target exactly, so the inequality test stops
					// the climb.
					if(cash != 1000)
					{cash = cash + 10;}
				playerFinishingPosition.text = Positions.playerposition;
				}
			// Records whichever name held the eliminated place under LASTCAR; later scenes use
			// LASTCAR2 to LASTCAR4.
			PlayerPrefs.SetString("LASTCAR",Positions.sixthposition);
			totalcashearnedLabel.text = cash.ToString();
				// The real reward goes straight into the CASH pref at full value, once per scene
				// through onceagain, and only when the player was not eliminated.
				if(!onceagain && Positions.sixthposition != "PLAYER")
				{
				onceagain = true;
				PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH") + 1000);
				}
			}
			if(Application.loadedLevel == 5)
			{
				if(Positions.fifthposition == "PLAYER")
				{
				nextrace.SetActive(false);	
				cash = 0;
					Positions.playerposition = "YOU LOST";
				}
				else
				{
				nextrace.SetActive(true);
					if(cash != 2000)
					{cash = cash + 20;}
				playerFinishingPosition.text = Positions.playerposition;
				// Passing this race sets TRACK2; the later scenes set TRACK3 to TRACK5.
				PlayerPrefs.SetInt("TRACK2",1);
				}
				PlayerPrefs.SetString("LASTCAR2",Positions.fifthposition);
				totalcashearnedLabel.text = cash.ToString();
				if(!onceagain && Positions.fifthposition != "PLAYER")
				{
				onceagain = true;
				PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH") + 2000);
				}
			}
			if(Application.loadedLevel == 6)
			{
				if(Positions.fourthposition == "PLAYER")
				{
				nextrace.SetActive(false);
				cash = 0;
				Positions.playerposition = "YOU LOST";
				}
				else
				{
				nextrace.SetActive(true);
					if(cash != 3000)
					{cash = cash + 30;}
				playerFinishingPosition.text = Positions.playerposition;
				PlayerPrefs.SetInt("TRACK3",1);
				}
				PlayerPrefs.SetString("LASTCAR3",Positions.fourthposition);
				totalcashearnedLabel.text = cash.ToString();
				if(!onceagain && Positions.fourthposition != "PLAYER")
				{
				onceagain = true;
				PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH") + 3000);
				}
			}
			if(Application.loadedLevel == 7)
			{
				if(Positions.thirdposition == "PLAYER")
				{
				nextrace.SetActive(false);
				cash = 0;
				Positions.playerposition = "YOU LOST";
				}
				else
				{
				nextrace.SetActive(true);
					if(cash != 5000)
					{cash = cash + 50;}
				playerFinishingPosition.text = Positions.playerposition;
				PlayerPrefs.SetInt("TRACK4",1);
				}
				PlayerPrefs.SetString("LASTCAR4",Positions.thirdposition);
				totalcashearnedLabel.text = cash.ToString();
				if(!onceagain && Positions.thirdposition != "PLAYER")
				{
				onceagain = true;
				PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH") + 5000);
				}
			}
			if(Application.loadedLevel == 8)
			{
				if(Positions.secondposition == "PLAYER")
				{
				nextrace.SetActive(false);
				cash = 0;
				Positions.playerposition = "YOU LOST";
				}
				else
				{
				// Final knockout race: the next-race button stays hidden even on a pass, WIN is
				// set in prefs, and no LASTCAR name is saved.
				nextrace.SetActive(false);
					if(cash != 8000)
					{cash = cash + 80;}
				playerFinishingPosition.text = Positions.playerposition;
				PlayerPrefs.SetInt("WIN",1);
				PlayerPrefs.SetInt("TRACK5",1);
				}
			totalcashearnedLabel.text = cash.ToString();
				if(!onceagain && Positions.secondposition != "PLAYER")
				{
				onceagain = true;
				PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH") + 8000);
				}
			}
			// Replaces the text set above with Positions.playerposition, which on a loss was just
			// set to "YOU LOST".
			playerFinishingPosition.text = Positions.playerposition;
			// After-race ad: the banner becomes a centred medium rectangle, then the first
			// interstitial source that reports ready is shown and reloaded. The final source is
			// shown without a readiness check. Every branch sets once, so the ad is tried a single
			// time.
			if(!once)
			{
				if(PlayerPrefs.GetInt("ADSUNLOCK") != 1)
				{
				admob.Admob.Instance().removeBanner("defaultBanner");
				admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.MIDDLE_CENTER, 0, "defaultBanner");     
				}
			if(PlayerPrefs.GetInt("ADSUNLOCK") != 1){
				if (Vungle.isAdvertAvailable(vunglePlacementID)) 
				{
					Vungle.playAd(vunglePlacementID);
					Vungle.loadAd(vunglePlacementID);
					once = true;
				}
				else if(UnityEngine.Advertisements.Advertisement.IsReady())
				{
				 UnityEngine.Advertisements.Advertisement.Show();
				once = true;
				}
				else if(Heyzap.HZInterstitialAd.IsAvailable())
				{
				Heyzap.HZInterstitialAd.Show();
				Heyzap.HZInterstitialAd.Fetch();
				once = true;
				}
				else if(admob.Admob.Instance().isInterstitialReady())
				{
					admob.Admob.Instance().showInterstitial();
					admob.Admob.Instance().loadInterstitial();
					once = true;
				}
				else
				{
				StartApp.StartAppWrapper.showAd();
				StartApp.StartAppWrapper.loadAd();
				once = true;
				}
			}
			}
		}
		else
		{
			// Ordinary race: a place in the top three sets both the prize and the target of the
			// counting cash display. Any lower place gets 0 and the text from
			// Positions.playerposition.
			if(Positions.firstposition == "PLAYER")
			{
				playerFinishingPosition.text = "FIRST";
				prize = 3000;
				if(cash != 3000)
				{cash = cash + 30;}
			} 
			else if(Positions.secondposition == "PLAYER")
			{
				playerFinishingPosition.text = "SECOND";
				prize = 2000;
				if(cash != 2000)
				{cash = cash + 20;}
			} 
			else if(Positions.thirdposition == "PLAYER") 
			{
				playerFinishingPosition.text = "THIRD";
				prize = 1000;
				if(cash != 1000)
				{cash = cash + 10;}
			} 
			else 
			{
				prize = 0;
				cash = 0;
				playerFinishingPosition.text =Positions.playerposition;
			}
			totalcashearnedLabel.text = cash.ToString();
		if(!once)
			{
				if(PlayerPrefs.GetInt("ADSUNLOCK") != 1)
				{
				admob.Admob.Instance().removeBanner("defaultBanner");
				admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.MIDDLE_CENTER, 0, "defaultBanner");     
				}
			// The prize is credited before the ads. The unconditional once = true below keeps this
			// to one credit, even when ads are unlocked and no ad branch runs.
			PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH") + prize);
				
			if(PlayerPrefs.GetInt("ADSUNLOCK") != 1){
				if (Vungle.isAdvertAvailable(vunglePlacementID)) 
				{
					Vungle.playAd(vunglePlacementID);
					Vungle.loadAd(vunglePlacementID);
					once = true;
				}
				else if(UnityEngine.Advertisements.Advertisement.IsReady())
				{
			 		UnityEngine.Advertisements.Advertisement.Show();
					once = true;
				}
				else if(Heyzap.HZInterstitialAd.IsAvailable())
				{
					Heyzap.HZInterstitialAd.Show();
					Heyzap.HZInterstitialAd.Fetch();
				once = true;
				}
				else if(admob.Admob.Instance().isInterstitialReady())
				{
				admob.Admob.Instance().showInterstitial();
				admob.Admob.Instance().loadInterstitial();
					once = true;
				}
				else
				{
				StartApp.StartAppWrapper.showAd();
				StartApp.StartAppWrapper.loadAd();
					once = true;
				}
			}
			once = true;
			}
		}
	}
}
public void QuitGameYesButton()
{
	Object.Destroy(MainMenuScript.selectedCar);
	Object.Destroy(selectedCar);
	Application.LoadLevel("Credits");
}
public void QuitGameNoButton()
{ 
	// Undoes the Escape prompt: time resumes, the top banner returns and the panels swap back.
	Time.timeScale = 1;
		if(PlayerPrefs.GetInt("ADSUNLOCK") != 1)
		{
			admob.Admob.Instance().removeBanner("defaultBanner");
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner"); 
		}
controlsPanel.GetComponent<TweenAlpha>().PlayForward();
quitgamePanel.GetComponent<TweenAlpha>().PlayReverse();
}
public void PauseGameButton()
{
// Unlike the results ad, the interstitial here has no once guard, so one is tried on every pause.
Time.timeScale = 0;
		if(PlayerPrefs.GetInt("ADSUNLOCK") != 1)
		{
			admob.Admob.Instance().removeBanner("defaultBanner");
			admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.MIDDLE_CENTER, 0, "defaultBanner"); 
		}
pausePanel.GetComponent<TweenAlpha>().PlayForward();
controlsPanel.GetComponent<TweenAlpha>().PlayReverse();
		if(PlayerPrefs.GetInt("ADSUNLOCK") != 1)
		{
			if (Vungle.isAdvertAvailable(vunglePlacementID)) 
			{
				Vungle.playAd(vunglePlacementID);
				Vungle.loadAd(vunglePlacementID);
			}
			else if(UnityEngine.Advertisements.Advertisement.IsReady())
			{
		 		UnityEngine.Advertisements.Advertisement.Show();
			}
			else if(Heyzap.HZInterstitialAd.IsAvailable())
			{
				Heyzap.HZInterstitialAd.Show();
				Heyzap.HZInterstitialAd.Fetch();
			}
			else if(admob.Admob.Instance().isInterstitialReady())
			{
				admob.Admob.Instance().showInterstitial();
				admob.Admob.Instance().loadInterstitial();
			}
			else
			{
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
			}
		}
}
public void ResumeGameButton()
{
Time.timeScale = 1;
		if(PlayerPrefs.GetInt("ADSUNLOCK") != 1)
		{
			admob.Admob.Instance().removeBanner("defaultBanner");
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner"); 
		}
pausePanel.GetComponent<TweenAlpha>().PlayReverse();
controlsPanel.GetComponent<TweenAlpha>().PlayForward();
}
public void RestartButton()
{
	// Knockout restarts from scene 4, the first race of the chain, instead of repeating the
	// current scene.
	if(MainMenuScript.knockoutMode)
	{
	Application.LoadLevel(4);
	}
	else
	{
	Application.LoadLevel(Application.loadedLevel);
	}
}
public void MainMenuButton()
{
// Goes through scene 3 with LoadingScreen.levelToLoad set to 2, the scene a LoadingScreen there
// loads once its bar fills.
LoadingScreen.levelToLoad = 2;
Application.LoadLevel(3);
}

public void NextRace()
{
	// Moves to the next scene index; the button is hidden after a loss and in scene 8.
	Application.LoadLevel(Application.loadedLevel+1);
}

}
