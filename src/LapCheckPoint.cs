/*
 * Counts laps when the player's car passes through this trigger and signals the end of the race
 * through the static levelcompleted flag, which other scripts poll. Start resets all statics,
 * since static fields keep their values across scene loads. The first player entry counts as lap
 * one. Later entries count only when checkpointcounter exceeds numberOfCheckpoints, and a count of
 * 3 completes the race after two laps. Entries by cars tagged EnemyCar1 to EnemyCar5 raise their
 * own counters.
 */
using UnityEngine;

public class LapCheckPoint : MonoBehaviour
{
public int numberOfCheckpoints;
public static int counter = 0; 
public UILabel lapreminder;
public static int enemycar1;
public static int enemycar2;
public static int enemycar3;
public static int enemycar4;
public static int enemycar5;
public static int checkpointcounter;
bool starttimer;
public static bool levelcompleted;
bool start;
bool once;
bool once2;
bool once3;
bool once4;
bool newbestscore;
bool onceee;
public static bool first;
public static bool second;
public static bool third;
private float showtimer = 2.0f;
private bool showlapreminder;
public AudioSource checkpointSound;
public RCC_UIController handbrake;
private bool complete;
	void Start () 
	{
	counter = 0;
	enemycar1 = 0;
	enemycar2 = 0;
	enemycar3 = 0;
	enemycar4 = 0;
	enemycar5 = 0;
	checkpointcounter = 0;
	levelcompleted = false;
	first = false;
	second = false;
	third = false;
	Display.currentLap = 0;
	counter = 0;
	levelcompleted = false;
	}
	void Update () 
	{
	
		////LAP TEXT////
		if(showlapreminder)
		{
			if (showtimer >= 0) 
			{showtimer -= Time.deltaTime;}
			if (showtimer <= 0)
			{showtimer = 2.0f;
			showlapreminder = false;
			lapreminder.enabled = false;
			}
		}
	if(start)
	{
	if(counter == 1) 
	{
	Display.currentLap = 1;
	lapreminder.text = "1st LAP";
		if(!onceee)
		{
		showlapreminder = true;
		lapreminder.enabled = true;
		onceee = true;
		}
	}
	if(counter == 2)
	{
		if(!once2)
		{
		once2 = true;
		showlapreminder = true;
		lapreminder.enabled = true;
		}
	Display.currentLap = 2;
	lapreminder.text = "LAST LAP";
	}

	if(counter == 3) 
	{
		if(!once3)
		{
		showlapreminder = true;
		lapreminder.enabled = true;
		once3 = true;
		}
	lapreminder.text = "COMPLETED";
	// Set on every frame while counter is 3; General and Generals read it to start their results.
	levelcompleted = true;
	handbrake.pressing = true;
	}
	}
	}
public void OnTriggerEnter (Collider col) 
{

	if(col.gameObject.tag == "Player")
	{
	start = true;
		if(counter == 0)
		{
		counter++;
		checkpointSound.Play();
		}
		else if(LapCheckPoint.checkpointcounter > numberOfCheckpoints)
		{
		counter++;
		checkpointSound.Play();
		}
	}
	
	if(col.gameObject.tag == "EnemyCar1")
	{
	enemycar1++;
	}
		if(col.gameObject.tag == "EnemyCar2")
	{
	enemycar2++;
	}
		if(col.gameObject.tag == "EnemyCar3")
	{
	enemycar3++;
	}
			if(col.gameObject.tag == "EnemyCar4")
	{
	enemycar4++;
	}
			if(col.gameObject.tag == "EnemyCar5")
	{
	enemycar5++;
	}
	}

}
