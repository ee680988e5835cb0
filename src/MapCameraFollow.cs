using UnityEngine;

public class MapCameraFollow : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Stays 300 units above the selected car and turns only with its heading, looking straight
		// down.
		transform.position = new Vector3 ( General.selectedCar.transform.position.x, 300, General.selectedCar.transform.position.z) ;
		transform.localEulerAngles = new Vector3 (90, General.selectedCar.transform.localEulerAngles.y, 0);
	}
}
