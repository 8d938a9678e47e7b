/*
 * When this component is enabled, it triggers the inspector-selected ads, mirroring
 * S_AdsOnDisable. It runs one interstitial action, then independent show/hide actions for the
 * small native, large native and banner placements. Its Custome path adds a PlayerPrefs counter,
 * "chart", that offers Chartboost a turn every third call. Otherwise it falls back to the same
 * video/interstitial alternation on S_AdsSetting.VideoTurn_Or_Interstitial. Because that flag is
 * static, this script and S_AdsOnDisable share one turn order.
 */
using UnityEngine;

public class S_AdsOnEnable : MonoBehaviour {
    
	/// <summary>
	/// Unity serializes this by numeric value. Unity_Ad and Chartboost are in the reverse order
	/// from S_AdsOnDisable's enum, so the same stored number picks different networks in the two
	/// scripts.
	/// </summary>
	public enum Interstitial_Ads_Selection{
		
		
		//AdmobInterstitial
		Nill,
		admob_interstital,
		
		//AppLovin
		Applovin_Interstital,
		Unity_Ad,
		Chartboost,
		Custome
		
	}
	public enum AdmobNativSmall_Ads_Selection{
		
		Nill,
		Show,
		Hide,
		
		
	}
	
	public enum AdmobNativLarg_Ads_Selection{
		
		Nill,
		Show,
		Hide,
	}

	
	
	public Interstitial_Ads_Selection Select_Ad_Network;
	public AdmobNativSmall_Ads_Selection Select_NativeSmall;
	public AdmobNativLarg_Ads_Selection Select_NativeLarg;
	public Banner_Ads_Selection Select_Banner;
	
	public enum Banner_Ads_Selection{
		
		Nill,
		
		Show,
		
		Hide,
		
	}

	
	void OnEnable(){
		
		print (Select_Ad_Network+"...:...");
		
		
		//show admob interstitial
		if(Select_Ad_Network == Interstitial_Ads_Selection.admob_interstital)
		{
			
			S_AdmobInterstitial.instance.show();
		}
		else if(Select_Ad_Network == Interstitial_Ads_Selection.Custome)
		{
			
			
			OnCustomeAd();
		}
		
		
		
		//show unity ad
		else if(Select_Ad_Network == Interstitial_Ads_Selection.Unity_Ad)
		{
			
			if(S_UnityAds.instance.IsUnityAd_available()){ 
				
				S_UnityAds.instance.ShowUnityAd();
			}
		}
		
		else if(Select_Ad_Network == Interstitial_Ads_Selection.Chartboost)
		{
			
			
			// The returned bool is ignored. When no ad is cached this call only starts caching it.
			S_Chartboost.instance.ShowChartboost();
			
		}
		
		
		//show Applovin interstitial
		else if(Select_Ad_Network == Interstitial_Ads_Selection.Applovin_Interstital)
		{
			
			if(S_Applovin.InterstialLoaded)
			{
				AppLovin.ShowInterstitial();
				
			}
			
			
			
			
		}
		
		
		
		
		if(Select_NativeSmall == AdmobNativSmall_Ads_Selection.Show)
		{
			print("....NativeAdType Small called");
			S_AdmobNativeSmall.instance.show();
			
			
		}
		else if(Select_NativeSmall == AdmobNativSmall_Ads_Selection.Hide)
		{
			
			
			S_AdmobNativeSmall.instance.hide();
			
		}
		
		if(Select_NativeLarg == AdmobNativLarg_Ads_Selection.Show)
		{
			
			
			
			S_AdmobNativeLarg.instance.show();
			
			
		}
		else if(Select_NativeLarg == AdmobNativLarg_Ads_Selection.Hide)
		{
			
			
			
			S_AdmobNativeLarg.instance.hide();
			
			
		}
		if(Select_Banner == Banner_Ads_Selection.Show)
		{
			S_AdmobBanner.instance.show();
			
		}
		else if(Select_Banner == Banner_Ads_Selection.Hide)
		{
			S_AdmobBanner. instance .Hide();
			
		}
		
		
		
		
	}
	
	void OnDisable () {
		
	}
	
	/// <summary>
	/// This returns true only when a cached Chartboost interstitial was shown, and only then resets
	/// the "chart" counter to 0. Otherwise S_Chartboost starts caching, false is returned, and the
	/// counter keeps its value.
	/// </summary>
	bool ShowChartBoost()
	{
		
		if(S_Chartboost.instance.ShowChartboost())
		{
			
			PlayerPrefs.SetInt("chart", 0);
			return true;
		}
		else{
			
			return false;
		}
		
	}
	
	
	
	
	
	
	/// <summary>
	/// The persisted "chart" key counts calls, and GetInt gives 0 when the key is missing. Trace
	/// from 0: the first call stores 1 and alternates, the second stores 2 and alternates, and the
	/// third finds 2 and tries Chartboost. If Chartboost shows, the counter goes back to 0. If not,
	/// the counter stays at 2 and this call alternates instead, so every later call tries
	/// Chartboost first until one shows.
	/// </summary>
	public void OnCustomeAd()
	{
		
		
		
		if(PlayerPrefs.GetInt("chart")==2)
		{
			if(!ShowChartBoost())
			{
				
				// Unity Ads is preferred on a true flag, then AppLovin, and either one sets the
				// flag false. On false, a loaded AdMob interstitial is preferred, then AppLovin,
				// and either sets it true.
				if(S_AdsSetting.VideoTurn_Or_Interstitial)
				{
					
					if(S_UnityAds.instance.IsUnityAd_available()){ 
						
						//UnityAds
						S_UnityAds.instance.ShowUnityAd();
						S_AdsSetting.VideoTurn_Or_Interstitial = false;
						
						
						
					}
					else if(S_Applovin.InterstialLoaded){
						
						//ApplovinAds
						AppLovin.ShowInterstitial();
						S_AdsSetting.VideoTurn_Or_Interstitial = false;
						
						
					}
					
					else{
						
						//AdmobAds
						AppLovin.PreloadInterstitial();
						// AdMob is shown without a loaded check while AppLovin preloads. The flag
						// is not flipped, so video is tried first next time.
						S_AdmobInterstitial.instance.show();
						
						
					}
					
					
					
				}
				
				
				else{
					
					if(S_AdmobInterstitial.instance.IsInterstitialLoaded()){
						
						//AdmobAds
						S_AdmobInterstitial.instance.show();
						S_AdsSetting.VideoTurn_Or_Interstitial = true;
					}
					else if(S_Applovin.InterstialLoaded){
						
						//ApplovinAds
						AppLovin.ShowInterstitial();
						S_AdsSetting.VideoTurn_Or_Interstitial = true;
					}
					else if(S_UnityAds.instance.IsUnityAd_available()){ 
						
						//UnityAds
						S_UnityAds.instance.ShowUnityAd();
					}
					
					
				}
				
				
				
			}
		}
		else
		{
			
			
			// The counter goes up before anything is shown, so it advances even when no network
			// has an ad ready.
			PlayerPrefs.SetInt("chart", PlayerPrefs.GetInt("chart")+1);	
			
			
			
			if(S_AdsSetting.VideoTurn_Or_Interstitial)
			{
				
				if(S_UnityAds.instance.IsUnityAd_available()){ 
					
					//UnityAds
					S_UnityAds.instance.ShowUnityAd();
					S_AdsSetting.VideoTurn_Or_Interstitial = false;
					
					
				}
				else if(S_Applovin.InterstialLoaded){
					
					//ApplovinAds
					AppLovin.ShowInterstitial();
					S_AdsSetting.VideoTurn_Or_Interstitial = false;
					
					
				}
				
				else{
					
					//AdmobAds
					AppLovin.PreloadInterstitial();
					S_AdmobInterstitial.instance.show();
					
					
				}
				
				
				
			}
			
			
			else{
				
				if(S_AdmobInterstitial.instance.IsInterstitialLoaded()){
					
					//AdmobAds
					S_AdmobInterstitial.instance.show();
					S_AdsSetting.VideoTurn_Or_Interstitial = true;
				}
				else if(S_Applovin.InterstialLoaded){
					
					//ApplovinAds
					AppLovin.ShowInterstitial();
					S_AdsSetting.VideoTurn_Or_Interstitial = true;
				}
				else if(S_UnityAds.instance.IsUnityAd_available()){ 
					
					//UnityAds
					S_UnityAds.instance.ShowUnityAd();
				}
				
				
			}
			
			
			
			
			
			
			
			
		}
		
		
		
		
	}
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		
	}
	
}
