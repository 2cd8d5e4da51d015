using UnityEngine;

public class Admobtest : MonoBehaviour {

    void Awake()
    {
        // Awake runs before any Start.
        GoogleMobileAd.Init();
        
    }
    public void ShowBanner()
    {
        GoogleMobileAdBanner _gbaner = GoogleMobileAd.CreateAdBanner(TextAnchor.LowerCenter,GADBannerSize.BANNER);
        // Banner appears once it finishes loading, not at creation.
        _gbaner.ShowOnLoad = true;
    }


	public void showInter()
	{
		GoogleMobileAd.StartInterstitialAd();
	}

}
