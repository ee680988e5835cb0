using UnityEngine;

public class TreeBehaviour : MonoBehaviour {

	public GameObject cameramain ;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Turns to face the camera every frame; cameramain must be assigned.
		transform.LookAt(cameramain.transform.position);
	
	}
}
