/*
 * Holds arrays of part objects and a body object for a car, with no behaviour.
 */
using UnityEngine;

public class CarScript : MonoBehaviour
{
    public GameObject[] spoilers;
    public GameObject[] hoods;
    public GameObject[] tyres;
    public GameObject[] neons;
    public GameObject body;

    void Start()
    {

    }

    void Update()
    {

    }
}
