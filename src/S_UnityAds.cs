/*
 * It wraps Unity Ads behind a persistent singleton built like S_Chartboost's. S_AdsSetting
 * initializes it once at startup, and the trigger scripts check readiness before showing an ad.
 */
using UnityEngine;

using UnityEngine.Advertisements;
public class S_UnityAds : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}
	
	public static S_UnityAds _instance = null;
	
	public static S_UnityAds instance 
	{
		get {
			
			if (_instance == null)
			{
				_instance = GameObject.FindObjectOfType (typeof(S_UnityAds) ) as S_UnityAds;
				
				
				if (_instance == null)
				{
					GameObject go = new GameObject("S_UnityAds");
					DontDestroyOnLoad(go);
					_instance = go.AddComponent<S_UnityAds>();
				}
			}
			
			return _instance;
		}
	}
	
	/// <summary>
	/// The first instance registers itself and persists, and any duplicate is destroyed.
	/// </summary>
	void Awake()
	{
		if (_instance == null) //First Time
		{
			_instance = gameObject.GetComponent("S_UnityAds") as S_UnityAds;
			
			print("........."+_instance);
			
			DontDestroyOnLoad(this);
		}
		else if (this != _instance ) //Do Not Create New S_UnityAds
		{
			Destroy(gameObject);
		}
	}
	private bool instantiated;
	public void instantiatUnityAd()
	{
		
		// With this guard, repeated calls do nothing. Advertisement.Initialize runs once per
		// instance, using the ID that S_AdsSetting copied in its Start.
		if(instantiated)
		{
			
			return;
			
			
			
		}




		print("..............,,,,,,,,,,,,,,");
		
		
		Advertisement.Initialize (S_AdsSetting.GetUnityID());
		instantiated = true;
		
		
		
		
		
	}
	
	
	
	/// <summary>
	/// This shows the default placement without checking readiness, so every caller checks
	/// IsUnityAd_available first.
	/// </summary>
	public void ShowUnityAd(){
		
		Advertisement.Show ();
		
		
	}
	
	public bool IsUnityAd_available(){
		
		
		return Advertisement.IsReady();
		
		
	}
	
	
}
