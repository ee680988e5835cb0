/*
 * Shakes the camera by a random offset while the selected car is faster than 100, and shows a
 * speed effect object above 180.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    public GameObject speedEffect;
    public Transform camTransform;
    public float shakeAmount = 0.7f;
    private Vector3 shake;

    void Awake()
    {
        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
    }

    void Update()
    {
        // Takes back the last frame's offset, so each shake is around the rest position.
        camTransform.localPosition -= shake;
        // Cleared first so that, at speeds of 100 or below, the next frame subtracts nothing.
        shake = Vector3.zero;
        if (General.selectedCar.GetComponent<RCC_CarControllerV3>().speed > 100)
        {
            shake = Random.insideUnitSphere * shakeAmount;
            camTransform.localPosition = transform.position + shake;
        }

        // Checked on its own: from 100 up to 180 only the shake runs, and above 180 both run.
        if (General.selectedCar.GetComponent<RCC_CarControllerV3>().speed > 180)
        {
            speedEffect.SetActive(true);
        }
        else
        {
            speedEffect.SetActive(false);
        }

    }
}
