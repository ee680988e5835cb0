using UnityEngine;

public class PlayerPositionWayPoints : MonoBehaviour {

	/// <summary>
	/// Checkpoints passed; Positions ranks cars by this value, highest first.
	/// </summary>
	public int waypointCounter;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
