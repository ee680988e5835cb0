using UnityEngine;
using admob;

public class Credits : MonoBehaviour
{
    void Start()
    {
        // Resets time scale and volume in case an earlier scene changed them.
        Time.timeScale = 1;
        AudioListener.volume = MainMenuScript.soundMaster;
        Admob.Instance().removeBanner("defaultBanner");
        GetComponent<AudioSource>().Play();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    /// <summary>
    /// Quits when the tween finishes, the same as Escape.
    /// </summary>
    public void OnTweenFinished()
    {
        Application.Quit();
    }
}
