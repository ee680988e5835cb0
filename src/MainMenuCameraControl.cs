/*
 * Makes the menu camera orbit a target, steered by device tilt, and zoom with a two-finger pinch.
 * LateUpdate turns the target's yaw by the sideways tilt and eases the camera's yaw and height
 * toward the target's. It then places the camera distance units behind the target and looks at it,
 * while Update changes the field of view.
 */
using UnityEngine;

public class MainMenuCameraControl : MonoBehaviour
{

public Transform target;
 
public float distance = 10.0f;
public float height = 8.0f;
 
public float heightDamping = 2.0f;
public float rotationDamping = 3.0f;
 
public float perspectiveZoomSpeed = 0.1f;        // The rate of change of the field of view in perspective mode.
 public float orthoZoomSpeed = 0.1f;

	void Start () 
	{
	}
	
	// LateUpdate is called once per frame after all items have been updated.
	void LateUpdate () 
	{
			// Height is rebuilt from tilt every frame, so any inspector value is replaced; a y of
			// -0.5 gives 1 unit above the target.
			height = Input.acceleration.y * 2 ;
			height += 2.0f;
	target.transform.localEulerAngles = new Vector3((target.transform.localEulerAngles.x),(target.transform.localEulerAngles.y) + Input.acceleration.x * 2,(target.transform.localEulerAngles.z));
		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;
 		
		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight = transform.position.y;
 
		// Each frame covers damping times frame time of the remaining gap; with 3 and 0.02
		// seconds, that is 6 percent per frame.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime *1 );
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime * 1);
		
		var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
 
 		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
 
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		transform.LookAt (target);
	}
	////FOV by Fingers////
	void Update()
    {
	if(Input.touchCount == 2)
	{
 
            var touchZero = Input.GetTouch(0);
            var touchOne = Input.GetTouch(1);
 
          
            var touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            var touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
 
            var prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            var touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
 
            // Positive when the fingers close: 150 pixels apart falling to 100 gives 50, which
            // raises the view by 5 degrees at speed 0.1 before the clamp to 30–60.
            var deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;
            
            (gameObject.GetComponent<Camera>()).fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
            
            (gameObject.GetComponent<Camera>()).fieldOfView = Mathf.Clamp((gameObject.GetComponent<Camera>()).fieldOfView, 30, 60);
        }
    }
}
