/*
 * Shows an ad and a fill bar, then loads the scene stored in the static levelToLoad once the bar
 * is full.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour 
{
public UISprite fillbar;
public static int levelToLoad;
    void Start()
    {
    Time.timeScale = 1;
		admob.Admob.Instance().removeBanner("defaultBanner");
			if(PlayerPrefs.GetInt("ADSUNLOCK") != 1){
				admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
				if(admob.Admob.Instance().isInterstitialReady())
				{
				admob.Admob.Instance().showInterstitial();
				admob.Admob.Instance().loadInterstitial();
				}
				else
				{
				StartApp.StartAppWrapper.showAd();
				StartApp.StartAppWrapper.loadAd();
				}
			}

    }
    void Update() 
    {
    // Grows 0.01 per frame, so the bar is full after about 100 frames, whatever the actual load
    // time.
    fillbar.fillAmount += 0.01f;
     if (fillbar.fillAmount == 1)
     {
     Application.LoadLevel(levelToLoad);
     }
    }
}
