// Stand-in for the Unity Ads SDK: Show prints one line instead of playing a video ad.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static int shows;

        public static void Show()
        {
            shows++;
            Console.WriteLine("ad unity video shown");
        }
    }
}
