using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

/// <summary>
/// Ads between scenes: an AdMob interstitial requested as the road trip starts, and a Unity Ads
/// video at the end of the hand truck scene.
/// </summary>
public class TsAdsManager
{
	const string AdmobInterstitialUnitId = "admob-interstitial";

	public static void InitializeAdmobInterstitial()
	{
		new InterstitialAd(AdmobInterstitialUnitId).LoadAd(new AdRequest.Builder().Build());
	}
	public static void ShowUnityAd()
	{
		Advertisement.Show();
	}
}
