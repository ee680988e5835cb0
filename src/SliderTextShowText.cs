/*
 * Turns a slider value into a label for the gear or drive type picked by the type field, and
 * writes it to this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderTextShowText : MonoBehaviour
{
    private Text txt;
    public enum Type { GearType, DrivingType }
    public Type type;

    void Start()
    {
        txt = GetComponent<Text>();
    }

    public void ShowValue(float value)
    {
        // The value is floored, so 2.7 counts as 2 and shows MANUAL for gear or RWD for drive.
        switch (Mathf.FloorToInt(value))
        {
            case 1:
                switch (type)
                {
                    case Type.GearType:
                        txt.text = "AUTO";
                        break;
                    case Type.DrivingType:
                        txt.text = "FWD";
                        break;
                }
                break;
            case 2:
                switch (type)
                {
                    case Type.GearType:
                        txt.text = "MANUAL";
                        break;
                    case Type.DrivingType:
                        txt.text = "RWD";
                        break;
                }
                break;
            // Value 3 changes the text only for DrivingType. For GearType, and for any value
            // outside 1 to 3, the previous text stays.
            case 3:
                switch (type)
                {
                    case Type.DrivingType:
                        txt.text = "AWD";
                        break;
                }
                break;
        }
    }
}
