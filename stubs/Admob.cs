// Plain stand-in for the AdMob plug-in: no network and nothing drawn. It keeps the banners and native
// banners on screen by their names and whether an interstitial is loaded, and says what it shows.
using System;
using System.Collections.Generic;

namespace admob
{
    /// <summary>Nothing is drawn, so the size is not kept.</summary>
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public AdSize(int width, int height) { }
    }

    public enum AdPosition { TOP_LEFT, TOP_CENTER, TOP_RIGHT, BOTTOM_RIGHT }

    public class Admob
    {
        static Admob instance = new Admob();
        /// <summary>The names of the banners and of the native banners on screen.</summary>
        public readonly SortedSet<string> banners = new SortedSet<string>();
        public readonly SortedSet<string> nativeBanners = new SortedSet<string>();
        bool interstitialLoaded;

        public static Admob Instance() { return instance; }

        /// <summary>There is no ad server to sign in to, so the unit ids are not used.</summary>
        public void initAdmob(string bannerId, string interstitialId) { }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string name)
        {
            banners.Add(name);
            Console.WriteLine("AdMob shows banner " + name);
        }

        public void showNativeBannerRelative(AdSize size, AdPosition position, int marginY, string unitId, string name)
        {
            nativeBanners.Add(name);
            Console.WriteLine("AdMob shows native banner " + name);
        }

        public void removeBanner(string name) { banners.Remove(name); }

        public void removeNativeBanner(string name) { nativeBanners.Remove(name); }

        public void loadInterstitial() { interstitialLoaded = true; }

        public bool isInterstitialReady() { return interstitialLoaded; }

        public void showInterstitial()
        {
            if (!interstitialLoaded) return;
            interstitialLoaded = false;
            Console.WriteLine("AdMob shows an interstitial");
        }
    }
}
