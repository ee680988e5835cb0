/*
 * On any trigger entry, stops the camera's path movement, hands it to orbit control and fades in
 * car selection.
 */
using UnityEngine;

public class MainCameraTrigger : MonoBehaviour 
{
public UIPanel carselectionPanel;

	void Start ()
	{
	}
	void Update ()
	{
	}
	public void OnTriggerEnter (Collider col) 
	{
	GetComponent<BezierMover>().enabled = false;
	GetComponent<MainMenuCameraControl>().enabled = true;
	carselectionPanel.GetComponent<TweenAlpha>().PlayForward();
	}
}
