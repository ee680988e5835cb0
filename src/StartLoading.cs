using UnityEngine;

public class StartLoading : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Loads the scene at build index 2 as soon as this one starts.
		Application.LoadLevel (2);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
