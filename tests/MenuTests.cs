/*
 * Covers the menu scene through the same Game helpers: the timed loading window and its ads, the
 * settings panel and stored control choice, the sound setting carried across scenes, scene
 * changes, links and the screenshot file. With no Level call, the tests act on the menu, and most
 * first wait past the five-second loading window.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void LoadingWindowShowsItsAdsThenTheMenuBanners()
    {
        // Setting adMobBool beforehand makes the loading window show an interstitial and clear the
        // flag. The window closes between 4.9 s and 5.1 s, swapping load1, main3 and main4 for
        // main1 and main2.
        GameManager.adMobBool = true;
        Do("wait 0.1");
        Assert.True(Active("LoadingPanel"));
        Assert.Equal(new[] { "load1" }, Ads.banners);
        Assert.Equal(new[] { "main3", "main4" }, Ads.nativeBanners);
        Assert.Equal(1, Count("AdMob shows an interstitial"));
        Assert.False(GameManager.adMobBool);

        Do("wait 4.8");
        Assert.True(Active("LoadingPanel"));
        Do("wait 0.2");
        Assert.False(Active("LoadingPanel"));
        Assert.Equal(new[] { "main1" }, Ads.banners);
        Assert.Equal(new[] { "main2" }, Ads.nativeBanners);
        Assert.Equal(1, Count("AdMob shows banner main1"));
        Assert.Equal(1, Count("AdMob shows native banner main3"));
    }

    [Fact]
    public void LoadingWindowShowsNoInterstitialUnlessComingBackFromALevel()
    {
        // Without the flag set, waiting past the window shows no interstitial.
        Do("wait 5.1");
        Assert.Equal(0, Count("AdMob shows an interstitial"));
    }

    [Theory]
    [InlineData("btn", "button", false, false)]
    [InlineData("Steer", "steering", true, false)]
    [InlineData("Tilt", "Tilt", false, true)]
    public void ControlChoiceIsStoredAndClosesTheSettings(string button, string key, bool steering, bool tilt)
    {
        Do("wait 5.1", "tap Mainmenu.Setting");
        Assert.True(Active("SettingPanel") && Active("btn1") && Active("steer") && Active("tilt"));
        Assert.Contains("settting", Ads.banners);

        Do("tap Mainmenu." + button);
        // The saved prefs must hold exactly Tilt, button and steering, with 1 only on the chosen
        // key. For example, Steer saves steering = 1 and the other two as 0, and sets only the
        // matching static flag.
        Assert.Equal(new[] { "Tilt", "button", "steering" }.ToDictionary(k => k, k => k == key ? 1 : 0), PlayerPrefs.saved);
        Assert.Equal(steering, Mainmenu.steeringSelected);
        Assert.Equal(tilt, Mainmenu.tilrSelected);
        Assert.False(Active("SettingPanel") || Active("btn1") || Active("steer") || Active("tilt"));
        Assert.DoesNotContain("settting", Ads.banners);
    }

    [Fact]
    public void BackClosesTheSettings()
    {
        Do("tap Mainmenu.Setting", "tap Mainmenu.back");
        Assert.False(Active("SettingPanel"));
        Assert.DoesNotContain("settting", Ads.banners);
    }

    [Fact]
    public void SoundChoiceHoldsInTheNextScenes()
    {
        // Sound off holds across scenes. Pause and resume inside a level unpause audio, but Nxt
        // and restart pause it again. Turning sound on in the menu sets Mainmenu.sound and
        // unpauses audio.
        Do("wait 0.02", "tap Mainmenu.off");
        Assert.True(AudioListener.pause);
        Assert.False(Find("Off").GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.True(Find("On").GetComponent<UnityEngine.UI.Button>().interactable);

        Do("tap Mainmenu.play", "tap LevelSelection.Levels level1", "wait 5.1", "tap GameManager.pause", "tap GameManager.resume");
        Assert.False(AudioListener.pause);
        Do("tap GameManager.Nxt");
        Assert.True(AudioListener.pause);
        Do("tap LevelSelection.Levels level1", "wait 5.1", "tap GameManager.pause", "tap GameManager.resume", "tap GameManager.restart");
        Assert.True(AudioListener.pause);

        Do("tap GameManager.main", "wait 0.02", "tap Mainmenu.on");
        Assert.True(Mainmenu.sound);
        Assert.False(AudioListener.pause);
        Assert.False(Find("On").GetComponent<UnityEngine.UI.Button>().interactable);
    }

    [Fact]
    public void PlayTakesTheMenuBannersDownAndOpensLevelSelection()
    {
        Do("wait 5.1", "tap Mainmenu.play");
        Assert.Equal("LevelSelection", Application.loadedLevelName);
        Assert.Empty(Ads.banners);
        Assert.Empty(Ads.nativeBanners);
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        Do("tap Mainmenu.PrivacyPolicy", "tap Mainmenu.MoreGames", "tap Mainmenu.RateUs");
        // The three buttons must open three different https addresses, taken from the OpenURL log
        // lines.
        string[] opened = log.ToString().Split('\n').Where(l => l.StartsWith("OpenURL https://")).ToArray();
        Assert.Equal(3, opened.Distinct().Count());
    }

    [Fact]
    public void ShareScreenshotWritesThePngAtTheEndOfTheFrame()
    {
        // Old PNGs are deleted so that Assert.Single can find the new file. Two taps in the same
        // step write nothing until the step ends, and together they leave one file.
        foreach (string old in Directory.GetFiles(Application.persistentDataPath, "*.png")) File.Delete(old);
        Do("tap Mainmenu.shareScreenshot", "tap Mainmenu.shareScreenshot");
        Assert.Empty(Directory.GetFiles(Application.persistentDataPath, "*.png"));

        Do("wait 0.02");
        byte[] png = File.ReadAllBytes(Assert.Single(Directory.GetFiles(Application.persistentDataPath, "*.png")));
        // The file must begin with the eight-byte PNG signature, and the eight bytes from offset
        // 16 must have fixed values.
        Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, png.Take(8));
        Assert.Equal(new byte[] { 0, 0, 3, 192, 0, 0, 2, 28 }, png.Skip(16).Take(8));
    }
}
