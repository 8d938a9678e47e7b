/*
 * It holds the ad IDs, bundle ID and more-apps link set in the inspector. On the first Start in
 * the process, it copies them into statics that other scripts read through the static getters.
 * That first Start also sets the shared video/interstitial flag, keeps the object across scenes,
 * and asks each network to begin loading. Any later S_AdsSetting finds the static guard set and
 * does nothing, so the values from the first one stay in effect.
 */
using UnityEngine;



/// <summary>
/// Unity adds S_Applovin to this GameObject along with this component, so the AppLovin event
/// handler that sets InterstialLoaded sits beside it.
/// </summary>
[RequireComponent(typeof(S_Applovin))]
public class S_AdsSetting : MonoBehaviour {
    
	
	
	//AdmobAds Enteries
	[Header("\tEnter AD Ids")]
	[Header(" ")]
    [SerializeField]
    string Admob_Banner = "Enter Banner id";
	[SerializeField]
	string Admob_Interstitial = "Enter Interstitial id";
	[SerializeField]
	string Admob_NativeSmall = "Enter Native Small id";
	[SerializeField]
	string Admob_NativeLarg = "Enter Native Larg id";
	[SerializeField]
	string Admob_RewardedVideo = "Enter Rewardedvideo id";
	
	
	
	
	//UnityAds Enteries
	[SerializeField]
	string Unity_Ad_id = "Enter Unity id";
	
	
    
	//Common Enteries
	[Header("")]
	[SerializeField]
   string bundle_id = "Enter bundle id";
	[Header("")]
	[SerializeField]
	string MoreApps_id = "https://play.google.com/store/apps/developer?id=Example+Developer";
	
	public enum AdmobNativSmall_Position{
		
		Top,
		
		TopLeft,
		
		Topright,
		
		Bottom,
		
		BottomLeft,
		
		BottomRight,
		
		
	}
	public enum AdmobNativLarg_Position{
		
		
		Top,
		
		TopLeft,
		
		Topright,
		
		Bottom,
		
		BottomLeft,
		
		BottomRight,
		
	}

	
	
	/// <summary>
	/// Both trigger scripts read and flip this flag to alternate video and interstitial. Start sets
	/// it true once, so the first custom ad prefers Unity Ads.
	/// </summary>
	public static bool VideoTurn_Or_Interstitial;
	
	

	/// <summary>
	/// This is static, so it outlives scene loads and blocks every later instance from copying IDs
	/// or initializing the SDKs a second time.
	/// </summary>
	static bool Setting_Instantiated;
	
	
	
	
	

	
	// Use this for initialization
	void Start () {
		
		
		if(!Setting_Instantiated)
		{	
			Setting_Instantiated = true;
			
			VideoTurn_Or_Interstitial = true;
			
			// The inspector values become statics so the getters below work without a reference to
			// this component. Until this runs, the getters return empty strings.
			Admob_BannerId = Admob_Banner;
			Admob_InterstitialId = Admob_Interstitial;
			Admob_NativeSmallId = Admob_NativeSmall;
			Admob_NativeLargId = Admob_NativeLarg;
			Admob_RewardedVideoId = Admob_RewardedVideo;
			
			
			
			
			Unity_Id = Unity_Ad_id;
			
			
			
			App_Id = bundle_id;
			MoreApp = MoreApps_id;
			
			
			DontDestroyOnLoad(this);
			
			AdsInit();
			
			
		}
		
		
		
		
		
	}
	
	/// <summary>
	/// This asks Chartboost and each AdMob wrapper to start loading, initializes Unity Ads and the
	/// AppLovin SDK, and preloads an AppLovin interstitial. It must run after the copy step,
	/// because instantiatUnityAd reads its ID through GetUnityID.
	/// </summary>
	void AdsInit()
	{
		S_Chartboost.instance.requestInterstitial();
		S_AdmobBanner.instance.requestInterstitial();
		S_AdmobInterstitial.instance.requestInterstitial();
		S_AdmobNativeSmall.instance.requestInterstitial();
		S_AdmobNativeLarg.instance.requestInterstitial();
		S_AdmobRewardedVideo.instance.requestInterstitial();
		
		S_UnityAds.instance.instantiatUnityAd();
		
		AppLovin.SetUnityAdListener("Ads");
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial();
		
		
	
			// This tries to show a Chartboost interstitial right away. If none is cached yet,
			// ShowChartboostS just requests caching again.
			S_Chartboost.instance.ShowChartboostS();
		
		
		
		
	}
	
	
	
	private static string Admob_BannerId = string.Empty;
	private static string Admob_InterstitialId = string.Empty;
	private static string Admob_NativeSmallId = string.Empty;
	private static string Admob_NativeLargId = string.Empty;
	private static string Admob_RewardedVideoId = string.Empty;
	private static string Unity_Id = string.Empty;
	private static string App_Id = string.Empty;
	private static string MoreApp = string.Empty;
	
	
	public static string GetBannerID(){
		
		return Admob_BannerId;
		
	}
	
	
	public static string GetInterstitialID(){
		
		return Admob_InterstitialId;
		
	}
	public static string GetNativeSmallID(){
		
		return Admob_NativeSmallId;
		
	}
	
	public static string GetNativeLargID(){
		
		return Admob_NativeLargId;
		
	}
	
	public static string GetRewardedVideoID(){
		
		return Admob_RewardedVideoId;
		
	}
	
	
	public static string GetUnityID(){
		
		return Unity_Id;
		
	}
	
	
	
	public static string GetBundleId(){
		
		return App_Id;
		
	}
	
	public static string GetMoreAppsLink(){
		
		return MoreApp;
		
		
		
	}
	
	
	
}
