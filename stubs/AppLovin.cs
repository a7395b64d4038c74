// Plain stand-in for the AppLovin plug-in: no network. An interstitial is ready once preloaded and
// until it is shown, and it says what it shows.
using System;

public static class AppLovin
{
    static bool preloaded;

    /// <summary>There is no ad server to sign in to, so the key is not used.</summary>
    public static void SetSdkKey(string sdkKey) { }

    public static void PreloadInterstitial() { preloaded = true; }

    public static bool IsPreloadedInterstitialVideo() { return preloaded; }

    public static void ShowInterstitial()
    {
        if (!preloaded) return;
        preloaded = false;
        Console.WriteLine("AppLovin shows an interstitial");
    }
}
