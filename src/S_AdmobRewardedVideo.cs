/*
 * Wraps the AdMob rewarded-video singleton in a component that survives scene loads. Awake on the
 * shared instance takes the SDK's RewardBasedVideoAd and subscribes four callbacks once. The
 * public isLoaded field gates requestInterstitial, which sends a request with test devices and the
 * ad unit ID, and the close callback clears the field and reloads. Callers check Isloaded, which
 * asks the SDK, before calling show.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class S_AdmobRewardedVideo : MonoBehaviour
{
    public static S_AdmobRewardedVideo _instance = null;

    /// <summary>
    /// Keeps handlers from being added twice to the SDK's shared object.
    /// </summary>
    private bool rewardBasedEventHandlersSet = false;
    RewardBasedVideoAd rewardBasedVideo;

    private bool instantiated = false;

    /// <summary>
    /// Public, so other scripts can read or set it; a true value makes requestInterstitial skip
    /// loading.
    /// </summary>
    public bool isLoaded;

    void Start()
    {



    }

    public static S_AdmobRewardedVideo instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(S_AdmobRewardedVideo)) as S_AdmobRewardedVideo;
                // object doesn't exist
                if (_instance == null)
                {
                    // create new and attatch to empty gameObject
                    GameObject obj = new GameObject("S_AdmobRewardedVideo");
                    DontDestroyOnLoad(obj);
                    _instance = obj.AddComponent<S_AdmobRewardedVideo>();
                }
            }
            return _instance;

        }
    }

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this.gameObject.GetComponent<S_AdmobRewardedVideo>();

            DontDestroyOnLoad(this);
        }
        else if (this != _instance)
        {
            Destroy(this.gameObject);
        }

        if (!_instance.instantiated)
        {
            _instance.instantiateRewardedVideo();
        }
    }

    void instantiateRewardedVideo()
    {
        string adUnitId = S_AdsSetting.GetRewardedVideoID();
        print("[AdmobInterstitial]-> instantiateInterstitital ()-ID:" + adUnitId);
        // The SDK hands out one shared object, so the ad unit ID is not bound here but passed on
        // every LoadAd.
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        this.instantiated = true;
        // register ad events

        if (!rewardBasedEventHandlersSet)
        {
            rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
            rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
            rewardBasedEventHandlersSet = true;
        }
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

        AdRequest request = new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)       // Simulator.
        .AddKeyword("unity")
           .AddTestDevice("E253E27F4F7DA1193EB04F220963BB32")  // My test device.

           .AddTestDevice("0319dd8c5ce0e93faa1823cc5a1cd484")  //Mi5
           .AddTestDevice("792FDB972F4494A7236C8DDA18F72D96")  //Sony xperia z5 
			.AddTestDevice ("4C7416BBA4ED3228774921C106D6F3CB")
			.AddTestDevice ("94EB31C78FE0629DCC809BEF68EC06DC")
            .Build();
        // The unit ID is fetched again from S_AdsSetting rather than reusing the one read in
        // instantiateRewardedVideo.
        rewardBasedVideo.LoadAd(request, S_AdsSetting.GetRewardedVideoID());
    }
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // The Reward argument is not read; this handler only logs a fixed text.
        print("User rewarded with: 10000");
    }

    public void HandleRewardBasedVideoLoaded(object sender, System.EventArgs e)
    {
        isLoaded = true;


    }
    public void HandleRewardBasedVideoFailedToLoad(object sender, System.EventArgs e)
    {
        isLoaded = false;
    }
    public void HandleRewardBasedVideoClosed(object sender, System.EventArgs e)
    {
        // With no leave-application handler, closing is the only callback that requests the next
        // video.
        isLoaded = false;
        requestInterstitial();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public bool Isloaded()
    {
        // Reports the SDK's state, which can differ from the isLoaded field.
        return rewardBasedVideo.IsLoaded();
    }
    public void show()
    {
        // When nothing is loaded, the call starts a load and shows nothing this time.
        if (rewardBasedVideo.IsLoaded()) { rewardBasedVideo.Show(); } else { requestInterstitial(); }
    }
}
