/*
 * Shows a camera object only while a Player-tagged collider is inside this trigger. The camera
 * starts hidden, turns on at entry and turns off at exit.
 */
using UnityEngine;

public class CameraCollider : MonoBehaviour
{
    public GameObject myCamera;

    void Start()
    {
        myCamera.SetActive(false);
    }

    void Update()
    {

    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
            myCamera.SetActive(true);
    }

    public void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
            myCamera.SetActive(false);
    }
}
