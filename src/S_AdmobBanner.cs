/*
 * Keeps one AdMob banner at the top-left of the screen for the whole session. The first copy to
 * wake, or the one the instance property creates on demand, becomes the shared instance, survives
 * scene loads and builds its BannerView once. The isLoaded field follows the SDK callbacks, and
 * the close and leave-application callbacks clear it and request a fresh ad. Callers use show and
 * Hide, and show also starts a load when nothing is ready.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class S_AdmobBanner : MonoBehaviour
{
    public static S_AdmobBanner _instance = null;

    BannerView banner;

    private bool instantiated = false;

    /// <summary>
    /// True from a successful load until a fail, close or leave-application callback; while it is
    /// true, requestInterstitial does nothing.
    /// </summary>
    private bool isLoaded;

    void Start()
    {

    }

    public static S_AdmobBanner instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(S_AdmobBanner)) as S_AdmobBanner;
                // object doesn't exist
                if (_instance == null)
                {
                    // create new and attatch to empty gameObject
                    GameObject obj = new GameObject("S_AdmobBanner");
                    DontDestroyOnLoad(obj);
                    // AddComponent runs Awake at once, so the new component has already set
                    // _instance and built its banner before this assignment.
                    _instance = obj.AddComponent<S_AdmobBanner>();
                }
            }
            return _instance;

        }
    }

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this.gameObject.GetComponent<S_AdmobBanner>();
           
            DontDestroyOnLoad(this);
        }
        else if (this != _instance)
        {
            // A duplicate, such as one in a reloaded scene, removes its GameObject. The check
            // below then reads the surviving instance, whose flag is already set, so no second
            // banner is built.
            Destroy(this.gameObject);
        }

        if (!_instance.instantiated)
        {
            _instance.instantiateBanner();
        }
    }

    void instantiateBanner()
    {
        string adUnitId = S_AdsSetting.GetBannerID();
        banner = new BannerView(adUnitId, AdSize.Banner, AdPosition.TopLeft);
        this.instantiated = true;
       
        // register Banner informations

        banner.OnAdLoaded += this.HandleAdLoaded;
        banner.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        banner.OnAdOpening += this.HandleAdOpened;
        banner.OnAdClosed += this.HandleAdClosing;
        // Both handlers run on close, HandleAdClosing first, so isLoaded is already false when
        // HandleAdClosed requests again.
        banner.OnAdClosed += this.HandleAdClosed;
        banner.OnAdLeavingApplication += this.HandleAdLeftApplication;
    }

    public void requestInterstitial()
    {
        if (isLoaded)
        {
            return;
        }

        if (this.instantiated == false)
        {
            print("[Admobbanner]-> requestbanner() - error not instansiated");
            return;
        }

        print("[Admobanner]-> requestbanner ()");

        AdRequest request = new AdRequest.Builder()
               .AddTestDevice(AdRequest.TestDeviceSimulator)       // Simulator.
			.AddTestDevice("E253E27F4F7DA1193EB04F220963BB32")  // My test device.
			.AddTestDevice ("470a51114f47c798dd7c7c6ace55fb79")  // Nexus 5
            .Build();
        banner.LoadAd(request);
    }

    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        print("[Admobbanner]->HandleAdLoaded event received.");
        isLoaded = true;
    }

    public void HandleAdFailedToLoad(object sender, System.EventArgs args)
    {
        print("[Admobbanner]->HandleAdFailedToLoad event received.");
        isLoaded = false;
    }

    public void HandleAdOpened(object sender, System.EventArgs args)
    {
        print("[Admobbanner]->HandleAdOpened event received.");
    }

    public void HandleAdClosing(object sender, System.EventArgs args)
    {
        print("HandleAdClosing event received.");
        isLoaded = false;
    }

    public void HandleAdClosed(object sender, System.EventArgs args)
    {
        print("[Admobbanner]->HandleAdClosed event received.");
        isLoaded = false;
        requestInterstitial();
    }

    public void HandleAdLeftApplication(object sender, System.EventArgs args)
    {
        print("[Admobbanner]->HandleAdLeftApplication event received.");
        isLoaded = false;
        requestInterstitial();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void show()
    {
        // After Show, isLoaded is still true, so the follow-up request returns at its first check,
        // and the next load comes from a close or leave-application callback. With nothing loaded,
        // the call only starts a load.
        if (isLoaded) { banner.Show(); requestInterstitial(); }
        else { requestInterstitial(); }
    }
    public void Hide()
    {
        banner.Hide();
    }

}
