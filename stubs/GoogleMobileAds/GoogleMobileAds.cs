// Stand-in for the Google Mobile Ads (AdMob) SDK: the types that src/GoogleMobileAds/Common names,
// and an interstitial that prints one line instead of loading an ad.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize { }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }

    public class InterstitialAd
    {
        public static int requests;
        readonly string adUnitId;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            requests++;
            Console.WriteLine("ad admob interstitial requested for " + adUnitId);
        }
    }
}
