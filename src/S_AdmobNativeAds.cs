using UnityEngine;
using GoogleMobileAds.Api;
/// <summary>
/// Not a singleton. Each component builds its own view in Start.
/// </summary>
public class S_AdmobNativeAds : MonoBehaviour
{
    NativeExpressAdView nativead;
    private bool nativeLoad;
    void Start()
    {
        RequestNativeAd();
    }

    // Update is called once per frame
    void Update()
    {
    }
    void RequestNativeAd()
    {
        print("....................");
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
        // One view for the component: later requests load the next ad into it.
        if (nativead == null)
        {
            nativead = new NativeExpressAdView(adUnitId, new AdSize(280, 250), AdPosition.TopRight);
            nativead.OnAdFailedToLoad += HandleOnAdFailLoaded;
            nativead.OnAdLoaded += HandleOnLoaded;
        }
        nativead.LoadAd(new AdRequest.Builder().Build());
    }
    void OnDestroy()
    {
        // The view goes with the component, as on a scene change.
        if (nativead != null) { nativead.Destroy(); }
    }
    void HandleOnAdFailLoaded(object obj, System.EventArgs args)
    {
        print("Native fail to load");
        nativeLoad = false;
    }
    void HandleOnLoaded(object obj, System.EventArgs args)
    {
        print("Native successfuly loaded");
        nativeLoad = true;
    }
    public void ShowNativeAd()
    {
        // Every call goes through RequestNativeAd, which loads the next ad into the same view,
        // even right after a show.
        if (nativeLoad) { nativead.Show(); RequestNativeAd(); }
        else { RequestNativeAd(); }
    }
}
