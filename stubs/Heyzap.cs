// Plain stand-in for the Heyzap plug-in: no network. An interstitial is available once fetched and
// until it is shown, and it says what it shows.
using System;

namespace Heyzap
{
    public static class HeyzapAds
    {
        /// <summary>There is no ad server to sign in to, so the publisher id is not used.</summary>
        public static void Start(string publisherId, int options) { }
    }

    public static class HZInterstitialAd
    {
        static bool fetched;

        public static void Fetch() { fetched = true; }

        public static bool IsAvailable() { return fetched; }

        public static void Show()
        {
            if (!fetched) return;
            fetched = false;
            Console.WriteLine("Heyzap shows an interstitial");
        }
    }
}
