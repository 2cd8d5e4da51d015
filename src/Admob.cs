/*
 * Keeps a single persistent Admob object that creates a top-centred banner and preloads an
 * interstitial in Awake, then exposes show and hide calls for both.
 */
using UnityEngine;

public class Admob : MonoBehaviour  {
	
	[HideInInspector]
	public GoogleMobileAdBanner banner; 
	
	private static Admob _instance;
	
	public static Admob instance
	{
		get
		{
			if(_instance==null)
			{
				_instance = FindObjectOfType<Admob>();
				// If no Admob exists in the scene, this line throws, because the search result is
				// used unchecked.
				DontDestroyOnLoad(_instance.gameObject);
			}
			
			return _instance;
		}
	}
	
	void Awake()
	{
		if(_instance==null)
		{
			_instance = this;
			DontDestroyOnLoad(this);
		}
		else
		{
			if(this !=_instance)
			{
				// A duplicate removes itself here, before it could create a second banner.
				Destroy(this.gameObject);
				return;
			}
		}
		
		banner =  GoogleMobileAd.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.BANNER);
		
		if(banner == null)
		{
			Debug.Log("null");
		}
		
		GoogleMobileAd.LoadInterstitialAd();
	}
	
	public void ShowBanner()
	{
		banner.Show();
	}
	
	public void HideBanner()
	{
		banner.Hide();
	}
	
	public void ShowInterstitial()
	{
		GoogleMobileAd.ShowInterstitialAd();
		// Loads the next interstitial right after showing one, so a later call has an ad ready.
		GoogleMobileAd.LoadInterstitialAd();
	}
}
