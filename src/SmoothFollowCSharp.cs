using UnityEngine;

public class SmoothFollowCSharp : MonoBehaviour {
	
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void LateUpdate () 
	{

			if (!target) {
				// Throws if no object is tagged CameraPoint.
				target = GameObject.FindGameObjectWithTag("CameraPoint").transform;
			}
			
			// Calculate the current rotation angles
			float wantedRotationAngle = target.eulerAngles.y;
			float wantedHeight = target.position.y + height;
			
			
			// Camera's own current values are damped toward the target's each frame.
			float currentRotationAngle = transform.eulerAngles.y;
			float currentHeight = transform.position.y;
			
			
			// Damp the rotation around the y-axis
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
			
			// Damp the height
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			
			// Convert the angle into a rotation
			var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
			
			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			transform.position = target.position;
			// Puts the camera distance units behind the target along the damped heading; with
			// distance 10 that is 10 units back.
			transform.position -= currentRotation * Vector3.forward * distance;
			
			// Set the height of the camera
			transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
	

		// Set always the camera looks at the target 
		transform.LookAt (target);
	}
}
