// Stand-in for the Heyzap ads SDK, not the SDK: no network and no real ads. It records the consent and the
// start; once started, a fetched rewarded ad and an interstitial are available until shown (a console line).
using System;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public static bool? gdprConsent;
        public static bool started;

        public static void SetGdprConsent(bool consentGiven)
        {
            gdprConsent = consentGiven;
        }

        public static void Start(string publisherId, int options)
        {
            started = true;
            HZInterstitialAd.available = true;
        }
    }

    public static class HZIncentivizedAd
    {
        public static bool available;

        public static void Fetch()
        {
            available |= HeyzapAds.started;
        }

        public static bool IsAvailable() => available;

        public static void Show()
        {
            if (available)
            {
                Console.WriteLine("Heyzap: rewarded ad shown");
                available = false;
            }
        }
    }

    public static class HZInterstitialAd
    {
        public static bool available;

        public static bool IsAvailable() => available;

        public static void Show()
        {
            if (available)
            {
                Console.WriteLine("Heyzap: interstitial shown");
                available = false;
            }
        }
    }
}
