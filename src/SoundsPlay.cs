/*
 * Once RaceStart.raceStarted is set, plays a random one of the first three sounds every two to
 * seven whole seconds.
 */
using UnityEngine;

public class SoundsPlay : MonoBehaviour {

	public AudioSource[] sounds ;

	private float timer ;




	// Use this for initialization
	void Start () 
	{
	
				timer = Random.Range (2, 8);



	}
	

	void Update () 
	{
		if (RaceStart.raceStarted) 
		{
			if(timer >= 0)
			{
				timer -= Time.deltaTime ;
			}
		
			if(timer <= 0)
			{
				timer = Random.Range(2,8) ;
				sounds[Random.Range(0,3)].Play();
			}
		}
	}
}
