/*
 * Ranks the player and five enemy cars by waypoints passed and publishes the result in static
 * strings. In knockout mode, Start first deactivates the enemies whose names are stored in the
 * LASTCAR keys of PlayerPrefs; on scene index 4 it resets those keys beforehand. Each FixedUpdate
 * fills cars lazily and sorts it into carsPosition by PlayerPositionWayPoints.waypointCounter,
 * which WayPointsCheck raises. It then writes each car's name into its place field. Reaching first
 * place plays a sound and fades a label once.
 */
using UnityEngine;
using System.Linq;

public class Positions : MonoBehaviour {



	/// <summary>
	/// Taken from General.selectedCar on the first FixedUpdate that finds it unset.
	/// </summary>
	private GameObject playerCar ;


	public UILabel firstlabel ;

	public GameObject enemyCar1 ;
	public GameObject enemyCar2;
	public GameObject enemyCar3 ;
	public GameObject enemyCar4;
	public GameObject enemyCar5 ;

	/// <summary>
	/// Fixed order: the player at 0, then the five enemies. Start recreates it empty and
	/// FixedUpdate fills it lazily.
	/// </summary>
	public GameObject[] cars;
	/// <summary>
	/// Cars sorted by waypoints passed, leader first; the index is the race place minus one.
	/// </summary>
	public  GameObject[] carsPosition;

	/// <summary>
	/// Display name of the car in each place, shared statically; PLAYER marks the player's car.
	/// Values persist until they are overwritten.
	/// </summary>
	public static string firstposition;
	public static string secondposition;
	public static string thirdposition;
	public static string fourthposition;
	public static string fifthposition; 
	public static string sixthposition ;

	/// <summary>
	/// The player's place as an uppercase word, FIRST to SIXTH.
	/// </summary>
	public static string playerposition ;

	public AudioSource firstPositionSound;
	/// <summary>
	/// play requests the first-place sound; check stops that request from being raised again until
	/// the player drops out of first.
	/// </summary>
	private bool play ;
	private bool check ;

	// Use this for initialization
	void Start () 
	{


			if (MainMenuScript.knockoutMode) 
			{
			// On scene index 4 the four saved car names are set to "NULL", which matches no name
			// below, so no enemy is removed.
			if(Application.loadedLevel == 4)
			{

				PlayerPrefs.SetString("LASTCAR" , "NULL");
				PlayerPrefs.SetString("LASTCAR2" , "NULL");
				PlayerPrefs.SetString("LASTCAR3" , "NULL");
				PlayerPrefs.SetString("LASTCAR4" , "NULL");


			}
				// Each of the four saved keys names one car to deactivate; SUBARU, DODGE, AUDI,
				// PORSCHE and INFINITY map to enemyCar1 through enemyCar5. Other values do
				// nothing.
				if(PlayerPrefs.GetString("LASTCAR") == "SUBARU")
				{
					enemyCar1.SetActive(false);
					
				}
				
				else if(PlayerPrefs.GetString("LASTCAR") == "DODGE")
				{
					
					enemyCar2.SetActive(false);
				}
				
				
				else if(PlayerPrefs.GetString("LASTCAR") == "AUDI")
				{
					enemyCar3.SetActive(false);
					
				}
				
				
				else if(PlayerPrefs.GetString("LASTCAR") == "PORSCHE")
				{
					enemyCar4.SetActive(false);
					
				}
				else if(PlayerPrefs.GetString("LASTCAR") == "INFINITY")
				{
					enemyCar5.SetActive(false);
					
				}



				if(PlayerPrefs.GetString("LASTCAR2") == "SUBARU")
				{
					enemyCar1.SetActive(false);
					
				}
				
				else if(PlayerPrefs.GetString("LASTCAR2") == "DODGE")
				{
					
					enemyCar2.SetActive(false);
				}
				
				
				else if(PlayerPrefs.GetString("LASTCAR2") == "AUDI")
				{
					enemyCar3.SetActive(false);
					
				}
				
				
				else if(PlayerPrefs.GetString("LASTCAR2") == "PORSCHE")
				{
					enemyCar4.SetActive(false);
					
				}
				else if(PlayerPrefs.GetString("LASTCAR2") == "INFINITY")
				{
					enemyCar5.SetActive(false);
					
				}


				if(PlayerPrefs.GetString("LASTCAR3") == "SUBARU")
				{
					enemyCar1.SetActive(false);
					
				}
				
				else if(PlayerPrefs.GetString("LASTCAR3") == "DODGE")
				{
					
					enemyCar2.SetActive(false);
				}
				
				
				else if(PlayerPrefs.GetString("LASTCAR3") == "AUDI")
				{
					enemyCar3.SetActive(false);
					
				}
				
				
				else if(PlayerPrefs.GetString("LASTCAR3") == "PORSCHE")
				{
					enemyCar4.SetActive(false);
					
				}
				else if(PlayerPrefs.GetString("LASTCAR3") == "INFINITY")
				{
					enemyCar5.SetActive(false);
					
				}



				if(PlayerPrefs.GetString("LASTCAR4") == "SUBARU")
				{
					enemyCar1.SetActive(false);
					
				}
				
				else if(PlayerPrefs.GetString("LASTCAR4") == "DODGE")
				{
					
					enemyCar2.SetActive(false);
				}
				
				
				else if(PlayerPrefs.GetString("LASTCAR4") == "AUDI")
				{
					enemyCar3.SetActive(false);
					
				}
				
				
				else if(PlayerPrefs.GetString("LASTCAR4") == "PORSCHE")
				{
					enemyCar4.SetActive(false);
					
				}
				else if(PlayerPrefs.GetString("LASTCAR4") == "INFINITY")
				{
					enemyCar5.SetActive(false);
					
				}
		}
			// Created after the knockout checks. FixedUpdate fills each empty slot, and a
			// deactivated enemy still counts as present, so it fills its slot and is ranked.
			cars = new GameObject[6] ;
	}




	void FixedUpdate()
	{
			if (!playerCar) 
			{
				playerCar = General.selectedCar;
			}
		
		
			// Slots are refilled only when empty or destroyed, so later changes to the public car
			// fields are not picked up.
			if (!cars [0]) 
		{
			cars [0] = playerCar ; 
		}
		if (!cars [1]) 
		{
			cars [1] = enemyCar1 ; 
		}
		if (!cars [2]) 
		{
			cars [2] = enemyCar2 ; 
		}
		if (!cars [3]) 
		{
			cars [3] = enemyCar3 ; 
		}
		if (!cars [4]) 
		{
			cars [4] = enemyCar4;  
		}
		if (!cars [5]) 
		{
			cars [5] = enemyCar5 ; 
		}
		    
		
		// OrderByDescending is stable, so ties keep array order and the player wins a tie. For
		// example, with counters player 3, enemyCar1 5 and the rest 3, enemyCar1 is first and the
		// player second.
		carsPosition = cars.OrderByDescending(car => car.GetComponent<PlayerPositionWayPoints>().waypointCounter).ToArray();
		
		
		
		// The first branch whose slot holds the player writes PLAYER into that place and the
		// matching word into playerposition.
		if(carsPosition[0] == playerCar)
		{
			
			firstposition = "PLAYER" ;
			playerposition = "FIRST" ;
			// On reaching first, check latches so play is raised once. The sound starts only if it
			// is not already playing, then play clears; further frames in first do nothing more.
			if(check == false)
			{
				play = true ;
				check = true ;
			}
			if (play == true && firstPositionSound.isPlaying == false)
			{
				firstPositionSound.Play ();
				// Enabling the TweenAlpha starts the label's fade; dropping out of first disables
				// it again.
				firstlabel.GetComponent<TweenAlpha> ().enabled = true ;
				play = false ;
			}	
		}
		else if(carsPosition[1] == playerCar)
		{
			
			secondposition = "PLAYER"  ;
			playerposition = "SECOND" ;
			// Leaving first clears both flags, so regaining first plays the sound again.
			play = false ;
			check = false ;
			firstlabel.GetComponent<TweenAlpha> ().enabled = false ;
			
		}
		else if(carsPosition[2] == playerCar)
		{
			
			thirdposition = "PLAYER" ;	
			playerposition = "THIRD" ;
			play = false ;
			check = false ;
			firstlabel.GetComponent<TweenAlpha> ().enabled = false ;
			
		}
		else if(carsPosition[3] == playerCar)
		{
			
			fourthposition = "PLAYER" ;
			playerposition = "FOURTH" ;
			play = false ;
			check = false ;
			firstlabel.GetComponent<TweenAlpha> ().enabled = false ;
			
		}
		else if(carsPosition[4] == playerCar)
		{
			
			fifthposition = "PLAYER" ;
			playerposition = "FIFTH" ;
			play = false ;
			check = false ;
			firstlabel.GetComponent<TweenAlpha> ().enabled = false ;
			
		}
		else if(carsPosition[5] == playerCar)
		{
			
			sixthposition = "PLAYER" ;
			playerposition = "SIXTH" ;
			play = false ;
			check = false ;
			firstlabel.GetComponent<TweenAlpha> ().enabled = false ;
			
		}
		
		
		
		
		
		
		
		
		
		
		
		
		// The same ranking check repeats for each enemy, writing its brand name into whichever
		// place it holds this step.
		if(carsPosition[0] == enemyCar1)
		{
			
			firstposition = "SUBARU" ;
			
		}
		else if(carsPosition[1] == enemyCar1)
		{
			
			secondposition = "SUBARU"  ;
			
		}
		else if(carsPosition[2] == enemyCar1)
		{
			
			thirdposition = "SUBARU" ;	
			
		}
		else if(carsPosition[3] == enemyCar1)
		{
			
			fourthposition = "SUBARU" ;
			
		}
		else if(carsPosition[4] == enemyCar1)
		{
			
			fifthposition = "SUBARU" ;
			
		}
		else if(carsPosition[5] == enemyCar1)
		{
			
			sixthposition = "SUBARU" ;
			
		}
		
		
		
		
		if(carsPosition[0] == enemyCar2)
		{
			
			firstposition = "DODGE" ;
			
		}
		else if(carsPosition[1] == enemyCar2)
		{
			
			secondposition = "DODGE"  ;
			
		}
		else if(carsPosition[2] == enemyCar2)
		{
			
			thirdposition = "DODGE" ;	
			
		}
		else if(carsPosition[3] == enemyCar2)
		{
			
			fourthposition = "DODGE" ;
			
		}
		else if(carsPosition[4] == enemyCar2)
		{
			
			fifthposition = "DODGE" ;
			
		}
		else if(carsPosition[5] == enemyCar2)
		{
			
			sixthposition = "DODGE" ;
			
		}
		
		
		
		
		
		if(carsPosition[0] == enemyCar3)
		{
			
			firstposition = "AUDI" ;
			
		}
		else if(carsPosition[1] == enemyCar3)
		{
			
			secondposition = "AUDI"  ;
			
		}
		else if(carsPosition[2] == enemyCar3)
		{
			
			thirdposition = "AUDI" ;	
			
		}
		else if(carsPosition[3] == enemyCar3)
		{
			
			fourthposition = "AUDI" ;
			
		}
		else if(carsPosition[4] == enemyCar3)
		{
			
			fifthposition = "AUDI" ;
			
		}
		else if(carsPosition[5] == enemyCar3)
		{
			
			sixthposition = "AUDI" ;
			
		}
		
		
		
		if(carsPosition[0] == enemyCar4)
		{
			
			firstposition = "PORSCHE" ;
			
		}
		else if(carsPosition[1] == enemyCar4)
		{
			
			secondposition = "PORSCHE"  ;
			
		}
		else if(carsPosition[2] == enemyCar4)
		{
			
			thirdposition = "PORSCHE" ;	
			
		}
		else if(carsPosition[3] == enemyCar4)
		{
			
			fourthposition = "PORSCHE" ;
			
		}
		else if(carsPosition[4] == enemyCar4)
		{
			
			fifthposition = "PORSCHE" ;
			
		}
		else if(carsPosition[5] == enemyCar4)
		{
			
			sixthposition = "PORSCHE" ;
			
		}
		
		
		
		
		if(carsPosition[0] == enemyCar5)
		{
			
			firstposition = "INFINITY" ;
			
		}
		else if(carsPosition[1] == enemyCar5)
		{
			
			secondposition = "INFINITY"  ;
			
		}
		else if(carsPosition[2] == enemyCar5)
		{
			
			thirdposition = "INFINITY" ;	
			
		}
		else if(carsPosition[3] == enemyCar5)
		{
			
			fourthposition = "INFINITY" ;
			
		}
		else if(carsPosition[4] == enemyCar5)
		{
			
			fifthposition = "INFINITY" ;
			
		}
		else if(carsPosition[5] == enemyCar5)
		{
			
			sixthposition = "INFINITY" ;
			
		}
	}
}
