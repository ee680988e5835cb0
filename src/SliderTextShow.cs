/*
 * Shows a slider value followed by a suffix string in this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderTextShow : MonoBehaviour
{
    private Text txt;

    public string add;

    void Start()
    {
        txt = GetComponent<Text>();
    }

    public void ShowValue(float value)
    {
        txt.text = value + add;
    }
}
