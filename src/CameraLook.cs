/*
 * Turns this object every frame to face the position of General.selectedCar.
 */
using UnityEngine;

public class CameraLook : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        transform.LookAt(General.selectedCar.transform.position);
    }
}
