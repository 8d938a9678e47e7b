/*
 * Wraps one AdMob interstitial as a singleton that survives scene loads. The first copy to wake,
 * or one created on demand by the instance property, builds the InterstitialAd once and subscribes
 * to its callbacks. A load is requested only while the isLoaded field is false and the ad object
 * exists. The callbacks set that field, and on close or leaving the app they clear it and request
 * the next ad. Callers check IsInterstitialLoaded and call show, which also starts a load when
 * nothing is ready.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class S_AdmobInterstitial : MonoBehaviour
{
    public static S_AdmobInterstitial _instance = null;

    InterstitialAd interstitial;

    private bool instantiated = false;

    private bool isLoaded;

    void Start()
    {

    }

    public static S_AdmobInterstitial instance
    {
        get
        {
            if (_instance == null)
            {
                // Prefers a copy already placed in a scene over creating a new GameObject.
                _instance = FindObjectOfType(typeof(S_AdmobInterstitial)) as S_AdmobInterstitial;
                // object doesn't exist
                if (_instance == null)
                {
                    // create new and attatch to empty gameObject
                    GameObject obj = new GameObject("S_AdmobInterstitial");
                    DontDestroyOnLoad(obj);
                    _instance = obj.AddComponent<S_AdmobInterstitial>();
                }
            }
            return _instance;

        }
    }

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this.gameObject.GetComponent<S_AdmobInterstitial>();

            DontDestroyOnLoad(this);
        }
        else if (this != _instance)
        {
            Destroy(this.gameObject);
        }

        if (!_instance.instantiated)
        {
            // Called on _instance, not this, so a destroyed duplicate never leads to a second
            // InterstitialAd.
            _instance.instantiateInterstitial();
        }
    }

    void instantiateInterstitial()
    {
        string adUnitId = S_AdsSetting.GetInterstitialID();
        print("[AdmobInterstitial]-> instantiateInterstitital ()-ID:" + adUnitId);
        interstitial = new InterstitialAd(adUnitId);
        this.instantiated = true;
        // register ad events

        interstitial.OnAdLoaded += this.HandleAdLoaded;
        interstitial.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        interstitial.OnAdOpening += this.HandleAdOpened;
        interstitial.OnAdClosed += this.HandleAdClosing;
        // Close fires HandleAdClosing and then HandleAdClosed, in this subscription order; the
        // second one clears isLoaded and reloads.
        interstitial.OnAdClosed += this.HandleAdClosed;
        interstitial.OnAdLeavingApplication += this.HandleAdLeftApplication;
    }


    public void requestInterstitial()
    {
        if (isLoaded)
        {
            return;
        }

        if (this.instantiated == false)
        {
            print("[AdmobInterstitial]-> requestInterstitial () - error not instansiated");
            return;
        }

        print("[AdmobInterstitial]-> requestInterstitial ()");

        // Every request carries the keyword "unity" and marks the simulator and the listed device
        // IDs as test devices.
        AdRequest request = new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)       // Simulator.
        .AddKeyword("unity")
           .AddTestDevice("E253E27F4F7DA1193EB04F220963BB32")  // My test device.

           .AddTestDevice("0319dd8c5ce0e93faa1823cc5a1cd484")  //Mi5

		

           .AddTestDevice("792FDB972F4494A7236C8DDA18F72D96")  //Sony xperia z5 
			.AddTestDevice ("4C7416BBA4ED3228774921C106D6F3CB")
			.AddTestDevice ("94EB31C78FE0629DCC809BEF68EC06DC")
            .Build();
        interstitial.LoadAd(request);
    }

    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        print("[AdmobInterstitial]->HandleAdLoaded event received.");
        isLoaded = true;
    }

    public void HandleAdFailedToLoad(object sender, System.EventArgs args)
    {
        print("[AdmobInterstitial]->HandleAdFailedToLoad event received.");
        isLoaded = false;
    }

    public void HandleAdOpened(object sender, System.EventArgs args)
    {
		print("[AdmobInterstitial]->HandleAdOpened event received.");
    }

    public void HandleAdClosing(object sender, System.EventArgs args)
    {
		print("HandleAdClosing event received.");
        isLoaded = false;
    }

    public void HandleAdClosed(object sender, System.EventArgs args)
    {
		print("[AdmobInterstitial]->HandleAdClosed event received.");
        isLoaded = false;
        // isLoaded must be false first, or requestInterstitial would return before loading.
        requestInterstitial();
    }

    public void HandleAdLeftApplication(object sender, System.EventArgs args)
    {
		print("[AdmobInterstitial]->HandleAdLeftApplication event received.");
        isLoaded = false;
        requestInterstitial();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Reads the SDK's own state rather than isLoaded; S_AdsOnClick uses it to choose between AdMob
    /// and AppLovin.
    /// </summary>
    public bool IsInterstitialLoaded()
    {
        return interstitial.IsLoaded();
    }
    public void show()
    {
        // The follow-up request after Show returns at once because isLoaded is still true, so the
        // actual reload waits for HandleAdClosed.
        if (interstitial.IsLoaded()) { interstitial.Show(); requestInterstitial(); }
        else { requestInterstitial(); }
    }
}
