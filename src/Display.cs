/*
 * Drives the race display: each frame it fills the RPM bar from the selected car's engine RPM,
 * shows the static lap count, copies six position names from Positions and colours the PLAYER
 * entry red. At start, in knockout mode, it hides the lowest position rows by loaded scene index,
 * one more row per scene from 5 to 8. The car comes from General.selectedCar, and Update fetches
 * it again if it is missing.
 */
using UnityEngine;

public class Display : MonoBehaviour
{
    private GameObject playercar;
    private float rpmfillamount;
    /// <summary>
    /// Update only reads this value, and this class never writes it.
    /// </summary>
    public static int currentLap;

    public UISprite rpmfillbar;
    public UILabel currentLapLabel;

    public UILabel first;
    public UILabel second;
    public UILabel third;
    public UILabel fourth;
    public UILabel fifth;
    public UILabel sixth;

    public GameObject pos6;
    public GameObject pos5;
    public GameObject pos4;
    public GameObject pos3;

    private void Start()
    {
        playercar = General.selectedCar;

        if (MainMenuScript.knockoutMode == true)
        {
            // Scene 5 hides row 6, scene 6 hides rows 5 and 6, and so on up to scene 8, which
            // hides rows 3 to 6. Any other scene keeps all six rows.
            switch (Application.loadedLevel)
            {
                case 5:
                    pos6.SetActive(false);
                    break;
                case 6:
                    pos5.SetActive(false);
                    pos6.SetActive(false);
                    break;
                case 7:
                    pos4.SetActive(false);
                    pos5.SetActive(false);
                    pos6.SetActive(false);
                    break;
                case 8:
                    pos3.SetActive(false);
                    pos4.SetActive(false);
                    pos5.SetActive(false);
                    pos6.SetActive(false);
                    break;
            }
        }
    }

    private void Update()
    {

        // Fetched again in case the car did not exist yet when Start ran.
        if (!playercar)
            playercar = General.selectedCar;

        rpmfillamount = playercar.GetComponent<RCC_CarControllerV3>().engineRPM;
        // Dividing by 10000 makes 10000 RPM a full bar, so 4500 RPM gives a fill of 0.45.
        rpmfillamount = rpmfillamount / 10000;
        rpmfillbar.fillAmount = rpmfillamount;

        currentLapLabel.text = currentLap.ToString();

        //position
        first.text = Positions.firstposition;
        second.text = Positions.secondposition;
        third.text = Positions.thirdposition;
        fourth.text = Positions.fourthposition;
        fifth.text = Positions.fifthposition;
        sixth.text = Positions.sixthposition;

        // A row whose text is exactly PLAYER turns red, and every other row is set back to white,
        // so the colour follows the player as places change.
        if (first.text == "PLAYER")
        {
            first.GetComponent<UILabel>().color = Color.red;
        }
        else
        {
            first.GetComponent<UILabel>().color = Color.white;
        }

        if (second.text == "PLAYER")
        {
            second.GetComponent<UILabel>().color = Color.red;
        }
        else
        {
            second.GetComponent<UILabel>().color = Color.white;
        }

        if (third.text == "PLAYER")
        {
            third.GetComponent<UILabel>().color = Color.red;
        }
        else
        {
            third.GetComponent<UILabel>().color = Color.white;
        }

        if (fourth.text == "PLAYER")
        {
            fourth.GetComponent<UILabel>().color = Color.red;
        }
        else
        {
            fourth.GetComponent<UILabel>().color = Color.white;
        }

        if (fifth.text == "PLAYER")
        {
            fifth.GetComponent<UILabel>().color = Color.red;
        }
        else
        {
            fifth.GetComponent<UILabel>().color = Color.white;
        }

        if (sixth.text == "PLAYER")
        {
            sixth.GetComponent<UILabel>().color = Color.red;
        }
        else
        {
            sixth.GetComponent<UILabel>().color = Color.white;
        }
    }
}
