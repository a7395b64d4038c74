// Plain stand-in for the StartApp plug-in: no network. An ad is ready once loaded and until it is
// shown, and it says what it shows.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool loaded;

        /// <summary>There is no ad server to sign in to.</summary>
        public static void init() { }

        public static void loadAd() { loaded = true; }

        public static void showAd()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("StartApp shows an ad");
        }

        public static void showSplash() { Console.WriteLine("StartApp shows its splash"); }
    }
}
