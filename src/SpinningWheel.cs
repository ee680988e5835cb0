/*
 * Runs a prize wheel driven by a 2D wheel joint motor. SpinButton sets a random motor speed, and
 * Update lets the wheel spin for three seconds. Update then eases the speed to zero and, once the
 * wheel stops, maps its z angle to one of eight 45-degree reward slices. ClaimReward adds the
 * reward to the saved CASH and hides the panel.
 */
using UnityEngine;

public class SpinningWheel : MonoBehaviour {


	public UIPanel spinWheelPanel ; 
	public UILabel rewardLabel ;	
	public UILabel headingLabel ;
	public GameObject pivotPoint ;
	public GameObject spinButton ;
	
	public GameObject claimRewardButton ;


	public GameObject wheel ;

	private JointMotor2D tempMotor ;
	private int reward ;

	public bool spin ;
	public bool stopSpin ;
	public bool giveinaam ;

	private float value;
	/// <summary>
	/// Spin duration in seconds; reset to 3 when it expires, so the next spin gets the same time.
	/// </summary>
	private float timer = 3 ;
	// Use this for initialization
	void Start () 
	{








	}

	void Update () 
	{
			if (spin) 
			{
				if (timer >= 0) 
				{
						timer -= Time.deltaTime;
				}

						if (timer <= 0) 
						{
						timer = 3 ;
						spin = false ;
						stopSpin = true ;
						}
			}

			if(stopSpin)
			{

			// Tests the joint's live motor speed, while the decay below works from tempMotor,
			// which holds the speed last written to the joint.
			if(pivotPoint.GetComponent<WheelJoint2D>().motor.motorSpeed != 0)
			{


				// Each frame the speed moves toward zero by a random 20 to 79 units per second
				// times deltaTime; for example, 400 at an average of 50 takes about 8 seconds.
				value = Mathf.MoveTowards( tempMotor.motorSpeed, 0, Time.deltaTime * Random.Range(20,80));
				tempMotor.motorSpeed = value ;
				pivotPoint.GetComponent<WheelJoint2D>().motor = tempMotor;
			}
			else
			{
				stopSpin = false;
				giveinaam = true ;
			 }
			}

			if(giveinaam)
			{
			// An angle of exactly 0 falls in no slice, so reward keeps its previous value.
			if(wheel.transform.localEulerAngles.z > 0 && wheel.transform.localEulerAngles.z <= 45)
			{
				reward = 10 ;
				rewardLabel.text = "Earned $ " + (reward).ToString();
			}
			else if(wheel.transform.localEulerAngles.z > 45 && wheel.transform.localEulerAngles.z <= 90)
			{
				reward = 80 ;
				rewardLabel.text = "Earned $ " + (reward).ToString();
			}
			else if(wheel.transform.localEulerAngles.z > 90 && wheel.transform.localEulerAngles.z <= 135)
			{
				reward = 20 ;
				rewardLabel.text = "Earned $ " + (reward).ToString();
			}
			else if(wheel.transform.localEulerAngles.z > 135 && wheel.transform.localEulerAngles.z <= 180)
			{
				reward = 0 ;
				rewardLabel.text = "NO REWARD" ;

			}
			else if(wheel.transform.localEulerAngles.z > 180 && wheel.transform.localEulerAngles.z <= 225)
			{
				reward = 50 ;
				rewardLabel.text = "Earned $ " + (reward).ToString();
			}
			else if(wheel.transform.localEulerAngles.z > 225 && wheel.transform.localEulerAngles.z <= 270)
			{
				reward = 100 ;
				rewardLabel.text = "Earned $ " + (reward).ToString();
			}
			else if(wheel.transform.localEulerAngles.z > 270 && wheel.transform.localEulerAngles.z <= 315)
			{
				reward = 30 ;
				rewardLabel.text = "Earned $ " + (reward).ToString();
			}
			else if(wheel.transform.localEulerAngles.z > 315 && wheel.transform.localEulerAngles.z <= 360)
			{
				reward = 0 ;
				rewardLabel.text = "NO REWARD" ;
					}

			claimRewardButton.SetActive(true) ;
			giveinaam = false ;
			}

	}
	
	public void SpinButton()
	{
		
		spin = true ;
		// Random.Range with int arguments returns 300 to 499.
		tempMotor.motorSpeed = Random.Range(300,500) ;
		
		tempMotor.maxMotorTorque = 1000 ;
		pivotPoint.GetComponent<WheelJoint2D>().motor = tempMotor;





		spinButton.SetActive(false);
		
	}


	public void ClaimReward()
	{
		
		spinWheelPanel.GetComponent<TweenAlpha>().PlayReverse();
		// Adds the reward to the stored cash; GetInt returns 0 when the key is absent.
		PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH") + reward) ;


		
		claimRewardButton.SetActive(false) ;

		headingLabel.text = MainMenuScript.heading ;
		PlayerPrefs.SetInt ("CLICKABLE" , 0) ;

	}
}
