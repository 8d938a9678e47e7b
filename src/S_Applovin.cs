/*
 * It tracks whether an AppLovin interstitial is ready by turning SDK event strings into the static
 * InterstialLoaded flag, which the trigger scripts check first.
 */
using UnityEngine;

public class S_Applovin : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public static bool InterstialLoaded;

	private void onAppLovinEventReceived(string ev)
	{


		
		print (ev+"...");
		
		if(ev.Contains("DISPLAYEDINTER"))
		{
			
		}
		else if(ev.Contains("HIDDENINTER"))
		{
			// Once a shown ad closes, the flag is cleared and the next interstitial is preloaded.
			InterstialLoaded = false;
			AppLovin.PreloadInterstitial();
			
			
			
			
			
		}
		
		
		
		else if (ev.Contains("LOADEDINTER"))
		{

			InterstialLoaded = true;
			
		}
		
		else if(string.Equals(ev, "LOADINTERFAILED"))
		{
			
			InterstialLoaded = false;
			
		}
		
		
		
		
		
		
		
	}


}
