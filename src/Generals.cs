/*
 * Runs a race scene that shows the full finishing order. Update copies the "CASH" pref into
 * cashLabel and opens the quit panel on Escape. As soon as LapCheckPoint.levelcompleted is set, it
 * freezes time and shows the results panel on every frame after. Scenes 2 to 6 form an elimination
 * chain: each checks a place one higher than the last, blanks the labels below it with dashes, and
 * adds a fixed prize to "CASH" once per scene. NextRace only moves on while its label reads
 * "NEXT".
 */
using UnityEngine;

public class Generals : MonoBehaviour 
{
public string vunglePlacementID;
public GameObject maincamera;
public GameObject car1Camera;
public GameObject car2Camera;
public GameObject car3Camera;
public GameObject car4Camera;
public GameObject car5Camera;
public GameObject mapCamera1;
public GameObject mapCamera2;
public GameObject mapCamera3;
public GameObject mapCamera4;
public GameObject mapCamera5;
public GameObject car1;
public GameObject car2;
public GameObject car3;
public GameObject car4;
public GameObject car5;
public UIPanel controlsPanel;
public UIPanel completedPanel;
public UIPanel pausePanel;
public UIPanel quitgamePanel;
public UILabel nextrace;
public UILabel firstpositionLabel;
public UILabel secondpositionLabel;
public UILabel thirdpositionLabel;
public UILabel fourthpositionLabel;
public UILabel fifthpositionLabel;
public UILabel sixthpositionLabel;
public UILabel totalcashearnedLabel;
public UILabel cashLabel;
private int playercash;
private int cash;
private bool once2;
private bool once;
private bool completed;
	void Start () 
	{
	Time.timeScale = 1;
	}
void Update () 
{
// Read from prefs every frame, so the label shows the prize as soon as it is saved.
cashLabel.text = PlayerPrefs.GetInt("CASH").ToString();
	if(Input.GetKeyDown(KeyCode.Escape))
	{
	Time.timeScale = 0;
	controlsPanel.GetComponent<TweenAlpha>().PlayReverse();
	quitgamePanel.GetComponent<TweenAlpha>().PlayForward();
	}
	if(LapCheckPoint.levelcompleted)
	{
	// No delay here: completion is latched on the first frame the static flag is true.
	completed = true;
	}
	if(completed)
	{
	Time.timeScale = 0;
	controlsPanel.GetComponent<TweenAlpha>().PlayReverse();
	completedPanel.GetComponent<TweenAlpha>().PlayForward();

		// Scene 2 eliminates sixth place; a pass pays 1000 and a loss pays 0.
		if(Application.loadedLevel == 2)
		{
			if(Positions.sixthposition == "PLAYER")
			{
			// This label text doubles as the state that NextRace checks.
			nextrace.text = "You Lost";
			cash = 0;
			}
			else
			{
			nextrace.text = "NEXT";
			cash = 1000;
			}
			firstpositionLabel.text = Positions.firstposition;
			secondpositionLabel.text = Positions.secondposition;
			thirdpositionLabel.text = Positions.thirdposition;
			fourthpositionLabel.text = Positions.fourthposition;
			fifthpositionLabel.text = Positions.fifthposition;
			sixthpositionLabel.text = Positions.sixthposition;
			// The name in the eliminated place is saved under LASTCAR; scenes 3 to 5 use LASTCAR2
			// to LASTCAR4.
			PlayerPrefs.SetString("LASTCAR",Positions.sixthposition);
			totalcashearnedLabel.text = cash.ToString();
			// once keeps the prize from being added on every frame the results code runs; for
			// example, 500 CASH plus a pass here leaves 1500.
			if(!once)
			{
			playercash = PlayerPrefs.GetInt("CASH");
			playercash = playercash + cash;
			PlayerPrefs.SetInt("CASH",playercash);
			once = true;
			}
		}
		if(Application.loadedLevel == 3)
		{
			if(Positions.fifthposition == "PLAYER")
			{
			nextrace.text = "You Lost";
			cash = 0;
			}
			else
			{
			nextrace.text = "NEXT";
			cash = 2000;
			}
			firstpositionLabel.text = Positions.firstposition;
			secondpositionLabel.text = Positions.secondposition;
			thirdpositionLabel.text = Positions.thirdposition;
			fourthpositionLabel.text = Positions.fourthposition;
			fifthpositionLabel.text = Positions.fifthposition;
			// One car fewer per scene: from here on, the places below the elimination slot show
			// dashes.
			sixthpositionLabel.text = "---------------";
			PlayerPrefs.SetString("LASTCAR2",Positions.fifthposition);
			totalcashearnedLabel.text = cash.ToString();
			if(!once)
			{
			playercash = PlayerPrefs.GetInt("CASH");
			playercash = playercash + cash;
			PlayerPrefs.SetInt("CASH",playercash);
			once = true;
			}
		}
			if(Application.loadedLevel == 4)
		{
			if(Positions.fourthposition == "PLAYER")
			{
			nextrace.text = "You Lost";
			cash = 0;
			}
			else
			{
			nextrace.text = "NEXT";
			cash = 3000;
			}
			firstpositionLabel.text = Positions.firstposition;
			secondpositionLabel.text = Positions.secondposition;
			thirdpositionLabel.text = Positions.thirdposition;
			fourthpositionLabel.text = Positions.fourthposition;
			fifthpositionLabel.text = "---------------";
			sixthpositionLabel.text = "---------------";
			PlayerPrefs.SetString("LASTCAR3",Positions.fourthposition);
			totalcashearnedLabel.text = cash.ToString();
			if(!once)
			{
			playercash = PlayerPrefs.GetInt("CASH");
			playercash = playercash + cash;
			PlayerPrefs.SetInt("CASH",playercash);
			once = true;
			}
		}
			if(Application.loadedLevel == 5)
		{
			if(Positions.thirdposition == "PLAYER")
			{
			nextrace.text = "You Lost";
			cash = 0;
			}
			else
			{
			nextrace.text = "NEXT";
			cash = 5000;
			}
			firstpositionLabel.text = Positions.firstposition;
			secondpositionLabel.text = Positions.secondposition;
			thirdpositionLabel.text = Positions.thirdposition;
			fourthpositionLabel.text = "---------------";
			fifthpositionLabel.text = "---------------";
			sixthpositionLabel.text = "---------------";
			PlayerPrefs.SetString("LASTCAR4",Positions.thirdposition);
			totalcashearnedLabel.text = cash.ToString();
			if(!once)
			{
			playercash = PlayerPrefs.GetInt("CASH");
			playercash = playercash + cash;
			PlayerPrefs.SetInt("CASH",playercash);
			once = true;
			}
		}
			if(Application.loadedLevel == 6)
		{
			if(Positions.secondposition == "PLAYER")
			{
			nextrace.text = "You Lost";
			cash = 0;
			}
			else
			{
			// Final scene: the label reads FINISH instead of NEXT, so NextRace does nothing, and
			// no LASTCAR pref is saved.
			nextrace.text = "FINISH";
			cash = 8000;
			}
			firstpositionLabel.text = Positions.firstposition;
			secondpositionLabel.text = Positions.secondposition;
			thirdpositionLabel.text = "---------------";
			fourthpositionLabel.text = "---------------";
			fifthpositionLabel.text = "---------------";
			sixthpositionLabel.text = "---------------";
			totalcashearnedLabel.text = cash.ToString();
			if(!once)
			{
			playercash = PlayerPrefs.GetInt("CASH");
			playercash = playercash + cash;
			PlayerPrefs.SetInt("CASH",playercash);
			once = true;
			}
		}
	}
}
public void QuitGameYesButton()
{
	// Quits the application rather than loading another scene.
	Application.Quit();
}
public void QuitGameNoButton()
{
Time.timeScale = 1;
controlsPanel.GetComponent<TweenAlpha>().PlayForward();
quitgamePanel.GetComponent<TweenAlpha>().PlayReverse();
}
public void PauseGameButton()
{
Time.timeScale = 0;
pausePanel.GetComponent<TweenAlpha>().PlayForward();
controlsPanel.GetComponent<TweenAlpha>().PlayReverse();
}
public void ResumeGameButton()
{
Time.timeScale = 1;
pausePanel.GetComponent<TweenAlpha>().PlayReverse();
controlsPanel.GetComponent<TweenAlpha>().PlayForward();
}
public void RestartButton()
{
// Restart always goes back to scene 2, the start of the chain.
Application.LoadLevel(2);
}
public void MainMenuButton()
{
Application.LoadLevel(1);
}

public void NextRace()
{
	// Only a pass before the last scene sets NEXT, so a loss or FINISH leaves the scene as it is.
	if(nextrace.text == "NEXT")
	{Application.LoadLevel(Application.loadedLevel+1);}
}

}
