/*
 * Holds one 280x250 native express ad at the bottom-left as a singleton that survives scene loads.
 * Awake builds the view once on the shared instance. SDK callbacks set or clear isLoaded, and the
 * close and leave-application callbacks request the next ad. Callers use show and hide, and each
 * load uses a plain AdRequest with no test devices or keywords.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class S_AdmobNativeLarg : MonoBehaviour
{
    public static S_AdmobNativeLarg _instance = null;

    NativeExpressAdView nativeAd;

    private bool instantiated = false;

    /// <summary>
    /// Set only by the callbacks; show reads it rather than asking the SDK.
    /// </summary>
    private bool isLoaded;

    void Start()
    {

    }

    public static S_AdmobNativeLarg instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(S_AdmobNativeLarg)) as S_AdmobNativeLarg;
                // object doesn't exist
                if (_instance == null)
                {
                    // create new and attatch to empty gameObject
                    GameObject obj = new GameObject("S_AdmobNativeLarg");
                    DontDestroyOnLoad(obj);
                    _instance = obj.AddComponent<S_AdmobNativeLarg>();
                }
            }
            return _instance;

        }
    }

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this.gameObject.GetComponent<S_AdmobNativeLarg>();

            DontDestroyOnLoad(this);
        }
        else if (this != _instance)
        {
            Destroy(this.gameObject);
        }

        if (!_instance.instantiated)
        {
            // Runs on the shared instance, so a destroyed duplicate never adds a second view.
            _instance.instantiateNativeAd();
        }
    }

    void instantiateNativeAd()
    {
        string adUnitId = S_AdsSetting.GetNativeLargID();
        print("[S_AdmobNativeLarg]-> instantiateInterstitital ()-ID:" + adUnitId);
        // Uses the same bottom-left corner as the 280x100 view in S_AdmobNativeSmall.
        nativeAd = new NativeExpressAdView(adUnitId, new AdSize(280, 250), AdPosition.BottomLeft);
        this.instantiated = true;
        // register ad events

        nativeAd.OnAdLoaded += this.HandleAdLoaded;
        nativeAd.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        nativeAd.OnAdOpening += this.HandleAdOpened;
        nativeAd.OnAdClosed += this.HandleAdClosing;
        // The two close handlers run in this order, and only the second one requests a new ad.
        nativeAd.OnAdClosed += this.HandleAdClosed;
        nativeAd.OnAdLeavingApplication += this.HandleAdLeftApplication;
    }


    public void requestInterstitial()
    {
        // Skips loading while an ad is ready, so a new load gets through only after a fail, close
        // or leave-application callback has cleared the flag.
        if (isLoaded)
        {
            return;
        }

        if (this.instantiated == false)
        {
            print("[S_AdmobNativeLarg]-> requestInterstitial () - error not instansiated");
            return;
        }

        print("[S_AdmobNativeLarg]-> requestInterstitial ()");

        nativeAd.LoadAd(new AdRequest.Builder().Build());
    }

    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        print("[S_AdmobNativeLarg]->HandleAdLoaded event received.");
        isLoaded = true;
    }

    public void HandleAdFailedToLoad(object sender, System.EventArgs args)
    {
        print("[S_AdmobNativeLarg]->HandleAdFailedToLoad event received.");
        isLoaded = false;
    }

    public void HandleAdOpened(object sender, System.EventArgs args)
    {
        print("[S_AdmobNativeLarg]->HandleAdOpened event received.");
    }

    public void HandleAdClosing(object sender, System.EventArgs args)
    {
        print("HandleAdClosing event received.");
        isLoaded = false;
    }

    public void HandleAdClosed(object sender, System.EventArgs args)
    {
        print("[S_AdmobNativeLarg]->HandleAdClosed event received.");
        isLoaded = false;
        // Clearing isLoaded first lets this request pass the check at the top.
        requestInterstitial();
    }

    public void HandleAdLeftApplication(object sender, System.EventArgs args)
    {
        print("[S_AdmobNativeLarg]->HandleAdLeftApplication event received.");
        isLoaded = false;
        requestInterstitial();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void hide()
    {
        // Requires Awake to have built nativeAd, which is null before that.
        nativeAd.Hide();
    }
    public void show()
    {
        // No request follows Show here. With nothing loaded, the call starts a load and shows
        // nothing this time.
        if (isLoaded) { nativeAd.Show(); }
        else { requestInterstitial(); }
    }
}
