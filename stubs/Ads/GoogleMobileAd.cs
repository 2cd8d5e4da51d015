// Stand-in for the mobile-ads plugin (GoogleMobileAd, GoogleMobileAdBanner, GADBannerSize). Ads
// load at once and nothing is shown on a screen: it keeps what is loaded and showing.
using System;
using UnityEngine;

public enum GADBannerSize { BANNER }

public class GoogleMobileAdBanner
{
	public bool IsShowing { get; private set; }

	// Banners load at once here, so one set to show on load shows now.
	public bool ShowOnLoad { set { if (value) IsShowing = true; } }

	public void Show() { IsShowing = true; }
	public void Hide() { IsShowing = false; }
}

public static class GoogleMobileAd
{
	public static bool IsInited { get; private set; }
	public static bool IsInterstitialReady { get; private set; }
	public static int InterstitialsShown { get; private set; }

	public static event Action OnInterstitialClosed;

	public static void Init() { IsInited = true; }

	public static GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size) { return new GoogleMobileAdBanner(); }

	public static void LoadInterstitialAd() { IsInterstitialReady = true; }

	// A ready interstitial is shown and closed at once.
	public static void ShowInterstitialAd()
	{
		if (!IsInterstitialReady) return;
		IsInterstitialReady = false;
		InterstitialsShown++;
		if (OnInterstitialClosed != null) OnInterstitialClosed();
	}

	public static void StartInterstitialAd()
	{
		LoadInterstitialAd();
		ShowInterstitialAd();
	}

	internal static void Reset()
	{
		IsInited = false;
		IsInterstitialReady = false;
		InterstitialsShown = 0;
		OnInterstitialClosed = null;
	}
}
