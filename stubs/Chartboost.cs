// Stand-in for the Chartboost SDK, which needs a device and Chartboost's ad service: no ad is
// fetched or shown, each call prints what was asked.
using System;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();

        public override string ToString()
        {
            return "Default";
        }
    }

    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation location)
        {
            Console.WriteLine("Chartboost: cache interstitial at " + location);
        }

        public static void showInterstitial(CBLocation location)
        {
            Console.WriteLine("Chartboost: show interstitial at " + location);
        }
    }
}
