using UnityEngine;

public class TyreRotations : MonoBehaviour {

	public GameObject referenceTyre ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Copies the reference tyre's world rotation every frame.
		transform.rotation = referenceTyre.transform.rotation ;

	}
}
