// Stand-in for the Chartboost ads SDK, not the SDK: no network and no real ads. An interstitial cached at a
// location is shown once (a console line) and used up.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public enum CBLocation
    {
        Default
    }

    public static class CBExternal
    {
        public static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static void cacheInterstitial(CBLocation location)
        {
            cached.Add(location);
        }
    }

    public static class Chartboost
    {
        public static void showInterstitial(CBLocation location)
        {
            if (CBExternal.cached.Remove(location))
            {
                Console.WriteLine("Chartboost: interstitial shown at " + location);
            }
        }
    }
}
