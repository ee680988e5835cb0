/*
 * Runs a four-second countdown before a race. Update lowers a timer and shows 3, 2, 1 and GO on a
 * label. At zero it fades the start panel out and the ready panel in, once. StartButton then
 * reveals the controls, map camera and other GUI, and sets the shared raceStarted flag.
 */
using UnityEngine;

public class RaceStart : MonoBehaviour {


	private GameObject playercar;
	public UIPanel controlspanel;
	public UIPanel startpanel;
	public UIPanel readyPanel;

	public GameObject enemycar1;
    public GameObject enemycar2;
	public GameObject enemycar3;
	public GameObject enemycar4;
	public GameObject enemycar5;


	public GameObject otherGUI;

	public GameObject mapCamera;
	public GameObject mainCamera;

	public UILabel go321label ;

	private float timersecond = 4.0f ;
	private bool once ;
	
	public static bool raceStarted ;

	// Use this for initialization
	void Start () {

		// Reset on each scene start because a static field keeps its value across scene loads;
		// SoundsPlay reads it.
		raceStarted = false ;

		if (!playercar) 
		{
			playercar = General.selectedCar;
		}
	
	}
	
	// Update is called once per frame
	void Update () {


			if (!playercar) 
			{
				playercar = General.selectedCar;
			}

		// The timer stops being lowered once it falls below zero, so it ends slightly negative and
		// the zero branch keeps matching.
		if(timersecond >= 0)
		{
			timersecond -= Time.deltaTime ;
		}
		
		if(timersecond <= 0 )
		{

			// once keeps the panel tweens from restarting on every later frame.
			if(!once)
			{
				startpanel.GetComponent<TweenAlpha>().PlayReverse();
				readyPanel.GetComponent<TweenAlpha> ().PlayForward() ;
				once = true ;
			}

		}

		// Strict bounds leave exact whole values such as 3.0 unmatched; the label then keeps its
		// previous text for that frame.
		if(timersecond < 4 && timersecond > 3)
		{
			go321label.text = "3" ;
		}
		if(timersecond < 3 && timersecond > 2)
		{
			go321label.text = "2" ;
		}

		if(timersecond < 2 && timersecond > 1)
		{
			go321label.text = "1" ;
		}
		
		if(timersecond < 1)
		{
			go321label.text = "GO" ;
		}
	
	}


	/// <summary>
	/// Car controllers are enabled only here, so no car moves before this is pressed;
	/// raceStarted tells SoundsPlay the race is running.
	/// </summary>
	public void StartButton()
	{
		controlspanel.GetComponent<TweenAlpha>().PlayForward();
		otherGUI.SetActive(true);
		mapCamera.SetActive(true);


		raceStarted = true ;

		playercar.GetComponent<RCC_CarControllerV3> ().enabled = true ;
		enemycar1.GetComponent<RCC_CarControllerV3> ().enabled = true ;
		enemycar2.GetComponent<RCC_CarControllerV3> ().enabled = true ;
		enemycar3.GetComponent<RCC_CarControllerV3> ().enabled = true ;
		enemycar4.GetComponent<RCC_CarControllerV3> ().enabled = true ;
		enemycar5.GetComponent<RCC_CarControllerV3> ().enabled = true ;
	
		readyPanel.GetComponent<TweenAlpha>().PlayReverse();

	}

}
