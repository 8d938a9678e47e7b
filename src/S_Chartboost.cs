/*
 * It wraps the Chartboost interstitial at the default location behind a persistent singleton. The
 * instance property finds or creates the one object, and Awake destroys duplicates. Callers either
 * show a cached ad or trigger caching for the next attempt.
 */
using UnityEngine;


public class S_Chartboost : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
	
	public static S_Chartboost _instance = null;
	
	/// <summary>
	/// This is a lazy lookup: it uses the stored instance, or else any instance in the scene, or
	/// else creates a persistent GameObject, so callers never receive null.
	/// </summary>
	public static S_Chartboost instance 
	{
		get {
			
			if (_instance == null)
			{
				_instance = GameObject.FindObjectOfType (typeof(S_Chartboost) ) as S_Chartboost;
				
				if (_instance == null)
				{
					GameObject go = new GameObject("S_Chartboost");
					DontDestroyOnLoad(go);
					_instance = go.AddComponent<S_Chartboost>();
				}
			}
			
			return _instance;
		}
	}
	
	/// <summary>
	/// The first instance to wake up registers itself and persists. Any later duplicate destroys
	/// its whole GameObject.
	/// </summary>
	void Awake()
	{
		if (_instance == null) //First Time
		{
			_instance = gameObject.GetComponent("S_Chartboost") as S_Chartboost;
			
			
			DontDestroyOnLoad(this);
		}
		else if (this != _instance ) //Do Not Create New S_Chartboost
		{
			Destroy(gameObject);
		}
	}
	private bool instantiated;
	public void requestInterstitial()
	{
		instantiated = true;
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
	}
	
	
	
	/// <summary>
	/// This reports whether an ad was shown. On false it only requests caching, so a later call can
	/// succeed. S_AdsOnEnable uses this result to reset its Chartboost counter.
	/// </summary>
	public bool ShowChartboost()
	{
		print(">>>>>>>");
		if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
		{
			
			
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
			
		
			
			return true;
			
		}
		else
		{
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
			
			
			return false;
			
		}
	}
	
	
	public void ShowChartboostS()
	{
		if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
		{
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
			
			
		}
		else
		{
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		}
	}
	
}
