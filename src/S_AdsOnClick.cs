/*
 * Routes button clicks to ad networks: AdMob through the wrappers' singletons, plus AppLovin,
 * Unity Ads and Chartboost. OnCustomeAd rotates among them using two things: a PlayerPrefs counter
 * "chart" that is kept between sessions and gives Chartboost a turn, and the static
 * S_AdsSetting.VideoTurn_Or_Interstitial flag. That flag alternates a video turn, which tries
 * Unity Ads first, with an interstitial turn, which tries AdMob first, and most shown ads flip it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class S_AdsOnClick : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    #region Ads
    public void OnAdmobInterstitial()
    {
        if (S_AdmobInterstitial.instance.IsInterstitialLoaded())
        {
            S_AdmobInterstitial.instance.show();
        }
        else
        {
            // AppLovin is the fallback when AdMob has nothing ready, and that call may only
            // preload.
            OnApplovinAdInterstitial();
        }
    }
    public void OnAdmobNativeSmall()
    {
        S_AdmobNativeSmall.instance.show();
    }
    public void OnApplovinAdInterstitial()
    {
        if (S_Applovin.InterstialLoaded)
        {
            AppLovin.ShowInterstitial();
            print("called");
        }
        else
        {
            print("not loaded");
            AppLovin.PreloadInterstitial();

        }
    }
    public void OnRewardedVideo()
    {
        // Without a loaded video nothing happens, and no load is requested here.
        if (S_AdmobRewardedVideo.instance.Isloaded())
        {
            S_AdmobRewardedVideo.instance.show();
        }
    }
    public void OnUnityAd()
    {
        print(S_UnityAds.instance.IsUnityAd_available());
        if (S_UnityAds.instance.IsUnityAd_available())
        {
            S_UnityAds.instance.ShowUnityAd();
        }
    }
    #region chartBoost
    public void OnChartboostInterstitial()
    {
        S_Chartboost.instance.ShowChartboost();
    }
    bool ShowChartBoost()
    {
        if (S_Chartboost.instance.ShowChartboost())
        {
            PlayerPrefs.SetInt("chart", 0);
            return true;
        }
        return false;
    }
    #endregion
    public void OnCustomeAd()
    {
        // PlayerPrefs.GetInt gives 0 for a missing key, so calls count 0, 1, 2 and the third one
        // tries Chartboost. The counter returns to 0 only when ShowChartboost reports success.
        // Otherwise it stays at 2, and each later call tries Chartboost first.
        if (PlayerPrefs.GetInt("chart") == 2)
        {
            if (!ShowChartBoost())
            {
                // Reached only when Chartboost did not show; the chain below matches the one in
                // the else branch.
                if (S_AdsSetting.VideoTurn_Or_Interstitial)
                {
                    if (S_UnityAds.instance.IsUnityAd_available())
                    {
                        S_UnityAds.instance.ShowUnityAd();
                        S_AdsSetting.VideoTurn_Or_Interstitial = false;

                    }
                    else if (S_Applovin.InterstialLoaded)
                    {
                        AppLovin.ShowInterstitial();
                        S_AdsSetting.VideoTurn_Or_Interstitial = false;
                    }
                    else
                    {
                        // When neither Unity Ads nor AppLovin is ready, AppLovin is asked to
                        // preload and AdMob's show either displays its ad or starts a load. The
                        // flag stays true, so the next call is again a video turn.
                        AppLovin.PreloadInterstitial();
                        S_AdmobInterstitial.instance.show();
                    }
                }
                else if (S_AdmobInterstitial.instance.IsInterstitialLoaded())
                {
                    S_AdmobInterstitial.instance.show();
                    S_AdsSetting.VideoTurn_Or_Interstitial = true;
                }
                else if (S_Applovin.InterstialLoaded)
                {
                    AppLovin.ShowInterstitial();
                    S_AdsSetting.VideoTurn_Or_Interstitial = true;
                }
                else if (S_UnityAds.instance.IsUnityAd_available())
                {
                    // Using Unity Ads as the last resort leaves the flag false, so the next call
                    // starts from AdMob again.
                    S_UnityAds.instance.ShowUnityAd();
                }
            }
        }
        else
        {
            // Counted before any network is chosen, so calls that show nothing still advance the
            // counter.
            PlayerPrefs.SetInt("chart", PlayerPrefs.GetInt("chart") + 1);
            // Example: with the flag true and a Unity ad available, this call shows it and sets
            // the flag false. The next call, with an AdMob interstitial loaded, shows that and
            // sets the flag true.
            if (S_AdsSetting.VideoTurn_Or_Interstitial)
            {
                if (S_UnityAds.instance.IsUnityAd_available())
                {
                    S_UnityAds.instance.ShowUnityAd();
                    S_AdsSetting.VideoTurn_Or_Interstitial = false;

                }
                else if (S_Applovin.InterstialLoaded)
                {
                    AppLovin.ShowInterstitial();
                    S_AdsSetting.VideoTurn_Or_Interstitial = false;
                }
                else
                {
                    AppLovin.PreloadInterstitial();
                    S_AdmobInterstitial.instance.show();
                }
            }
            else if (S_AdmobInterstitial.instance.IsInterstitialLoaded())
            {
                S_AdmobInterstitial.instance.show();
                S_AdsSetting.VideoTurn_Or_Interstitial = true;
            }
            else if (S_Applovin.InterstialLoaded)
            {
                AppLovin.ShowInterstitial();
                S_AdsSetting.VideoTurn_Or_Interstitial = true;
            }
            else if (S_UnityAds.instance.IsUnityAd_available())
            {
                S_UnityAds.instance.ShowUnityAd();
            }
        }
    }
    #endregion

    public void loadScene(int no)
    {
        SceneManager.LoadScene(no);
    }
}
