// Stand-in for the Chartboost SDK: showInterstitial prints one line instead of showing an ad.
using System;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        readonly string name;

        CBLocation(string name) { this.name = name; }
        public override string ToString() => name;
    }

    public class Chartboost
    {
        public static int interstitialsShown;

        public static void showInterstitial(CBLocation location)
        {
            interstitialsShown++;
            Console.WriteLine("ad chartboost interstitial shown at " + location);
        }
    }
}
