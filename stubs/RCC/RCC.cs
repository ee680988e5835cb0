// Stand-in for Realistic Car Controller (not the asset itself): car physics is not rebuilt; these hold the values
// that the game's scripts read and set, and the host sets them as the car's physics would.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public float speed;
	public float engineTorque;
	public float engineRPM;
}

public class RCC_UIController : MonoBehaviour
{
	public bool pressing;
}
