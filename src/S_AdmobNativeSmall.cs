/*
 * Keeps one 280x100 native express ad at the bottom-left in a single component that survives scene
 * loads. The first copy to wake, or one added by the instance property, creates the view once.
 * Load callbacks set isLoaded, and the close and leave-application callbacks clear it and ask for
 * the next ad. show displays a ready ad or starts a load, hide conceals the view, and requests
 * carry no test devices or keywords.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class S_AdmobNativeSmall : MonoBehaviour
{
    public static S_AdmobNativeSmall _instance = null;

    NativeExpressAdView nativeAd;

    private bool instantiated = false;

    /// <summary>
    /// Mirrors the last load callback; requestInterstitial returns early while it is true.
    /// </summary>
    private bool isLoaded;

    void Start()
    {

    }

    public static S_AdmobNativeSmall instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(S_AdmobNativeSmall)) as S_AdmobNativeSmall;
                // object doesn't exist
                if (_instance == null)
                {
                    // create new and attatch to empty gameObject
                    GameObject obj = new GameObject("S_AdmobNativeSmall");
                    DontDestroyOnLoad(obj);
                    // Awake runs during AddComponent, so _instance is already this component by
                    // the time of the assignment.
                    _instance = obj.AddComponent<S_AdmobNativeSmall>();
                }
            }
            return _instance;

        }
    }

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this.gameObject.GetComponent<S_AdmobNativeSmall>();

            DontDestroyOnLoad(this);
        }
        else if (this != _instance)
        {
            // A later copy removes its GameObject. The instantiated check below reads the
            // survivor, so no second view is made.
            Destroy(this.gameObject);
        }

        if (!_instance.instantiated)
        {
            _instance.instantiateNativeAd();
        }
    }

    void instantiateNativeAd()
    {
        string adUnitId = S_AdsSetting.GetNativeSmallID();
        print("[S_AdmobNativeSmall]-> instantiateInterstitital ()-ID:" + adUnitId);
        // Shares the bottom-left corner with the 280x250 view in S_AdmobNativeLarg.
        nativeAd = new NativeExpressAdView(adUnitId, new AdSize(280, 100), AdPosition.BottomLeft);
        this.instantiated = true;
        // register ad events

        nativeAd.OnAdLoaded += this.HandleAdLoaded;
        nativeAd.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        nativeAd.OnAdOpening += this.HandleAdOpened;
        nativeAd.OnAdClosed += this.HandleAdClosing;
        // Both close handlers run, HandleAdClosing first, so isLoaded is false before
        // HandleAdClosed reloads.
        nativeAd.OnAdClosed += this.HandleAdClosed;
        nativeAd.OnAdLeavingApplication += this.HandleAdLeftApplication;
    }


    public void requestInterstitial()
    {
        if (isLoaded)
        {
            return;
        }

        if (this.instantiated == false)
        {
            print("[S_AdmobNativeSmall]-> requestInterstitial () - error not instansiated");
            return;
        }

        print("[S_AdmobNativeSmall]-> requestInterstitial ()");

        nativeAd.LoadAd(new AdRequest.Builder().Build());
    }

    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        print("[S_AdmobNativeSmall]->HandleAdLoaded event received.");
        isLoaded = true;
    }

    public void HandleAdFailedToLoad(object sender, System.EventArgs args)
    {
        print("[S_AdmobNativeSmall]->HandleAdFailedToLoad event received.");
        isLoaded = false;
    }

    public void HandleAdOpened(object sender, System.EventArgs args)
    {
        print("[S_AdmobNativeSmall]->HandleAdOpened event received.");
    }

    public void HandleAdClosing(object sender, System.EventArgs args)
    {
		print("HandleAdClosing event received.");
        isLoaded = false;
    }

    public void HandleAdClosed(object sender, System.EventArgs args)
    {
        print("[S_AdmobNativeSmall]->HandleAdClosed event received.");
        isLoaded = false;
        requestInterstitial();
    }

    public void HandleAdLeftApplication(object sender, System.EventArgs args)
    {
        print("[S_AdmobNativeSmall]->HandleAdLeftApplication event received.");
        isLoaded = false;
        // Leaving the app through the ad is treated as the ad being used: the flag is cleared and
        // a new ad is requested.
        requestInterstitial();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void hide()
    {
        // nativeAd is null until Awake has built it.
        nativeAd.Hide();
    }

    public void show()
    {
        // A ready ad is shown without a follow-up request. Otherwise only a load starts, and a
        // later show call displays it.
        if (isLoaded) { nativeAd.Show(); }
        else { requestInterstitial(); }
    }
}
