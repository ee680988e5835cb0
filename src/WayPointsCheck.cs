/*
 * A waypoint trigger that counts a car's passage at most once per latch. OnTriggerEnter raises the
 * entering car's PlayerPositionWayPoints counter, which Positions sorts to rank cars, and sets a
 * per-car latch so repeat entries are ignored. FixedUpdate clears each latch once when
 * LapCheckPoint's counter for that car reaches a new value, so the next lap can count again.
 */
using UnityEngine;

public class WayPointsCheck : MonoBehaviour {





	/// <summary>
	/// Latches set when a car is counted here; true means further entries are ignored until
	/// FixedUpdate clears the latch.
	/// </summary>
	private bool playercar ;
	private bool enemy1 ;
	private bool enemy2 ;
	private bool enemy3 ;
	private bool enemy4 ;
	private bool enemy5;

	/// <summary>
	/// One-shot guards so each lap value clears the matching latch only once, not on every physics
	/// step.
	/// </summary>
	private bool once ;
	private bool once2 ;

	private bool enemy1once ;
	private bool enemy2once ;
	private bool enemy3once ;
	private bool enemy4once ;
	private bool enemy5once ;

	private bool enemy1once2 ;
	private bool enemy2once2 ;
	private bool enemy3once2 ;
	private bool enemy4once2 ;
	private bool enemy5once2 ;

	private bool enemy1once3 ;
	private bool enemy2once3 ;
	private bool enemy3once3 ;
	private bool enemy4once3 ;
	private bool enemy5once3 ;


	// Use this for initialization
	void Start () 
	{

	
	}


	void FixedUpdate()
	{
		// Player latches reset only at counter values 2 and 3, so at most three player passes
		// count here; the enemies get a third reset at 4, allowing four passes.
		if (LapCheckPoint.counter == 2 && once == false) {
			playercar = false ;
			once = true ;
				}
		
		if (LapCheckPoint.counter == 3 && once2 == false) {
			playercar = false ;
						once2 = true ;
				}
		
		
		
		if (LapCheckPoint.enemycar1 == 2 && enemy1once == false) 
		{
			enemy1 = false ;
			enemy1once = true ;
		}
		if (LapCheckPoint.enemycar1 == 3 && enemy1once2 == false)
		{
			enemy1 = false ;
			enemy1once2 = true ;
		}		
		if (LapCheckPoint.enemycar1 == 4 && enemy1once3 == false)
		{
			enemy1 = false ;
			enemy1once3 = true ;
		}
		
		
		if (LapCheckPoint.enemycar2 == 2 && enemy2once == false) 
		{
			enemy2 = false ;
			enemy2once = true ;
		}
		if (LapCheckPoint.enemycar2 == 3 && enemy2once2 == false)
		{
			enemy2 = false ;
			enemy2once2 = true ;
		}	
		if (LapCheckPoint.enemycar2 == 4 && enemy2once3 == false)
		{
			enemy2 = false ;
			enemy2once3 = true ;
		}
		
		if (LapCheckPoint.enemycar3 == 2 && enemy3once == false) 
		{
			enemy3 = false ;
			enemy3once = true ;
		}
		if (LapCheckPoint.enemycar3 == 3 && enemy3once2 == false)
		{
			enemy3 = false ;
			enemy3once2 = true ;
		}	
		if (LapCheckPoint.enemycar3 == 4 && enemy3once3 == false)
		{
			enemy3 = false ;
			enemy3once3 = true ;
		}
		
		if (LapCheckPoint.enemycar4 == 2 && enemy4once == false) 
		{
			enemy4 = false ;
			enemy4once = true ;
		}
		if (LapCheckPoint.enemycar4 == 3 && enemy4once2 == false)
		{
			enemy4 = false ;
			enemy4once2 = true ;
		}	
		if (LapCheckPoint.enemycar4 == 4 && enemy4once3 == false)
		{
			enemy4 = false ;
			enemy4once3 = true ;
		}
		
		if (LapCheckPoint.enemycar5 == 2 && enemy5once == false) 
		{
			enemy5 = false ;
			enemy5once = true ;
		}
		if (LapCheckPoint.enemycar5 == 3 && enemy5once2 == false)
		{
			enemy5 = false ;
			enemy5once2 = true ;
		}	
		if (LapCheckPoint.enemycar5 == 4 && enemy5once3 == false)
		{
			enemy5 = false ;
			enemy5once3 = true ;
		}
	}

	public void OnTriggerEnter(Collider col)
	{
		// The tag picks which latch applies; a collider with any other tag changes nothing.
		if (col.gameObject.tag == "Player" && playercar == false) 
		{
			// The tagged object must carry PlayerPositionWayPoints, or GetComponent returns null
			// here.
			col.gameObject.GetComponent<PlayerPositionWayPoints> ().waypointCounter ++ ;
			// Only the player's pass also advances the shared checkpoint counter.
			LapCheckPoint.checkpointcounter ++ ;
				playercar = true ;
		}
		
		if (col.gameObject.tag == "EnemyCar1" && enemy1 == false)
		{
			col.gameObject.GetComponent<PlayerPositionWayPoints> ().waypointCounter ++ ;
					enemy1 = true ;
		}
		
		if (col.gameObject.tag == "EnemyCar2" && enemy2 == false)
		{
			col.gameObject.GetComponent<PlayerPositionWayPoints> ().waypointCounter ++ ;
					enemy2 = true ;
		}
		
		
		if (col.gameObject.tag == "EnemyCar3" && enemy3 == false)
		{
			col.gameObject.GetComponent<PlayerPositionWayPoints> ().waypointCounter ++ ;
						enemy3 = true ;
		}
		
		if (col.gameObject.tag == "EnemyCar4" && enemy4 == false)
		{
			col.gameObject.GetComponent<PlayerPositionWayPoints> ().waypointCounter ++ ;
					enemy4 = true ;
		}
		
		if (col.gameObject.tag == "EnemyCar5" && enemy5 == false)
		{
			col.gameObject.GetComponent<PlayerPositionWayPoints> ().waypointCounter ++ ;
					enemy5 = true ;
		}
	}
}
