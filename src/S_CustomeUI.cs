using UnityEngine;

public class S_CustomeUI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnRateUs()
	{
		// The bundle ID stays empty until S_AdsSetting has started.
		Application.OpenURL ("https://play.google.com/store/apps/details?id="+S_AdsSetting.GetBundleId());
	}
	
	public void OnMoreApps()
	{
		Application.OpenURL (S_AdsSetting.GetMoreAppsLink());
		
		
	}
	
	
	public void OpenURL(string url)
	{
		
		Application.OpenURL (url);
		
	}
	
}
