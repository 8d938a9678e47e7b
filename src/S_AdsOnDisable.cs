/*
 * When this component is disabled, it triggers the ads configured in the inspector. First it runs
 * at most one interstitial action, chosen by Select_Ad_Network. Then it shows or hides the small
 * native, large native and banner placements, each on its own. The ad wrappers are reached through
 * their singleton instances, and S_Applovin.InterstialLoaded is read as the AppLovin ready flag.
 * The Custome choice alternates video and interstitial through the static
 * S_AdsSetting.VideoTurn_Or_Interstitial, so every trigger script that uses it shares one turn
 * order.
 */
using UnityEngine;

using UnityEngine.Advertisements;






public class S_AdsOnDisable : MonoBehaviour {
    
	/// <summary>
	/// Unity stores the selected member by its numeric value. Reordering or inserting members
	/// therefore changes what already-configured components select. Here Chartboost comes before
	/// Unity_Ad, the opposite of the same-named enum in S_AdsOnEnable.
	/// </summary>
	public enum Interstitial_Ads_Selection{
		
		
		//AdmobInterstitial
		Nill,
		admob_interstital,
		
		//AppLovin
		Applovin_Interstital,
		
		//Chartboost
		Chartboost,
		//UnityAd
		Unity_Ad,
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

	
	/// <summary>
	/// The interstitial branches exclude each other, and Nill matches none of them. The placement
	/// checks that follow run whatever network was chosen.
	/// </summary>
	void OnDisable(){
		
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
		
		
		
		//show Applovin interstitial
		else if(Select_Ad_Network == Interstitial_Ads_Selection.Applovin_Interstital)
		{
			if(S_Applovin.InterstialLoaded)
			{
				AppLovin.ShowInterstitial();
				
			}
			
			
			
			
		}
		
		
		
		
		
		
		else if(Select_Ad_Network == Interstitial_Ads_Selection.Chartboost)
		{
			
			
			// The bool result is ignored here. When nothing is cached, ShowChartboost only starts
			// caching, so no ad appears on this pass.
			S_Chartboost.instance.ShowChartboost();
			
		}
		
		
		
		
		
		
		
		
		
		if(Select_NativeSmall == AdmobNativSmall_Ads_Selection.Show)
		{
			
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
	
	
	
	
	/// <summary>
	/// This method alternates using the shared flag. When the flag is true it tries Unity Ads, then
	/// AppLovin, and sets the flag false once one shows. When the flag is false it tries a loaded
	/// AdMob interstitial, then AppLovin, and sets it true. Example: with the flag true, Unity Ads
	/// not ready and AppLovin loaded, AppLovin shows and the next call starts with AdMob.
	/// </summary>
	public void OnCustomeAd()
	{
		
		
		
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
				// If neither Unity Ads nor AppLovin is ready, AppLovin is asked to preload and
				// AdMob is shown without a loaded check. The flag stays true, so the next call
				// tries video first again.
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
	
	
	
	// Use this for initialization
	void Start () {
		
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		
	}
	
	
}
