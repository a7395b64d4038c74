// Plain stand-in for Unity Ads: no network. An ad is ready once the service is initialized and until
// it is shown, and it says what it shows.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool ready;

        public static void Initialize(string gameId) { ready = true; }

        public static bool IsReady() { return ready; }

        public static void Show()
        {
            if (!ready) return;
            ready = false;
            Console.WriteLine("Unity Ads shows an ad");
        }
    }
}
