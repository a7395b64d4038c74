/*
 * Checks the level-selection screen: its locks, the Levels and Back buttons, and the behavior
 * after ads are unlocked. Each test first taps play on the menu and runs one frame, so
 * LevelSelection is loaded and its scripts have started.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests : Game
{
    public LevelSelectionTests()
    {
        // The tap asks for a scene load that happens right after it; the frame then runs the new
        // scene's Start.
        Do("tap Mainmenu.play", "wait 0.02");
    }

    [Fact]
    public void EachLockHidesExactlyWhenItsLevelIsUnlocked()
    {
        // Odd levels are stored as 1 and even levels as 0, so only the locks for even-numbered
        // levels should stay active; the second pass swaps the two.
        for (int n = 2; n <= 10; n++) PlayerPrefs.SetInt("lvl" + n, n % 2);
        Do("wait 0.02");
        for (int n = 2; n <= 10; n++) Assert.Equal(n % 2 == 0, Active("lock" + n));

        for (int n = 2; n <= 10; n++) PlayerPrefs.SetInt("lvl" + n, 1 - n % 2);
        Do("wait 0.02");
        for (int n = 2; n <= 10; n++) Assert.Equal(n % 2 == 1, Active("lock" + n));
    }

    [Fact]
    public void LevelsShowsTheLoadingAdsAndLoadsTheLevelAfterFiveSeconds()
    {
        Do("tap LevelSelection.Levels level3");
        Assert.True(Active("loadingPanel"));
        Assert.Equal(1, Count("AdMob shows an interstitial"));
        Assert.Equal(new[] { "load1" }, Ads.banners);
        Assert.Equal(new[] { "lvlselect1", "lvlselect3" }, Ads.nativeBanners);

        // 245 frames cover 4.9 seconds, so the level has not loaded yet; the next 10 frames pass 5
        // seconds.
        Do("wait 4.9");
        Assert.Equal("LevelSelection", Application.loadedLevelName);
        Do("wait 0.2");
        Assert.Equal("level3", Application.loadedLevelName);
        Assert.Equal(new[] { "gamePlay" }, Ads.banners);
        Assert.Empty(Ads.nativeBanners);
    }

    [Fact]
    public void BackTakesTheBannersDownAndOpensTheMenu()
    {
        Do("tap LevelSelection.Back");
        Assert.Equal("Mainmenu", Application.loadedLevelName);
        Assert.Empty(Ads.banners);
        Assert.Empty(Ads.nativeBanners);

        Do("tap Mainmenu.play", "tap LevelSelection.Levels level1", "wait 1", "tap LevelSelection.Back");
        Assert.Equal("Mainmenu", Application.loadedLevelName);
        Assert.Empty(Ads.banners);
        Assert.Empty(Ads.nativeBanners);
    }

    [Fact]
    public void NoPanelAdsOrInterstitialOnceAdsAreUnlocked()
    {
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        Do("tap LevelSelection.Levels level1", "wait 5.1", "tap GameManager.pause", "tap GameManager.resume", "hit wall", "wait 0.02");
        Assert.True(Active("lvlfail"));
        Do("tap GameManager.restart", "wait 0.02", "hit Complete");
        Assert.True(Active("completepanel"));
        // Any line ending in "shows a" or "shows an", from any ad source, or any mention of these
        // panels, fails the test.
        Assert.DoesNotMatch("shows an? |pause|lvlfail|cmpltpanel", log.ToString());
    }
}
