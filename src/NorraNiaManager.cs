using ChartboostSDK;
using UnityEngine;

/// <summary>
/// The ending screen's Chartboost interstitial and its rate button, which opens the game's store page.
/// </summary>
public class NorraNiaManager
{
	public static void ShowChartboost()
	{
		Chartboost.showInterstitial(CBLocation.Default);
	}
	public static void RateUs()
	{
		Application.OpenURL("market://details?id=" + Application.identifier);
	}
}
