/*
 * Initializes the mobile ad plugin on wake, then lets callers show a bottom-centered banner or
 * start an interstitial ad.
 */
using UnityEngine;

public class Admobtest : MonoBehaviour {

    void Awake()
    {
        GoogleMobileAd.Init();
        
    }
    GoogleMobileAdBanner _gbaner;
    public void ShowBanner()
    {
        // The banner is created only on the first call, so later calls reuse it instead of
        // creating another.
        if (_gbaner == null)
            _gbaner = GoogleMobileAd.CreateAdBanner(TextAnchor.LowerCenter,GADBannerSize.BANNER);
        _gbaner.ShowOnLoad = true;
    }


	public void showInter()
	{
		GoogleMobileAd.StartInterstitialAd();
	}

}
