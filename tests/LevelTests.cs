/*
 * Drives level scenes through the Game base class's Level and Do helpers, then checks scene
 * objects, Time.timeScale, AudioListener.pause, the Ads banner lists, PlayerPrefs and counts of
 * log lines. Each test loads a level and issues scripted commands such as wait, hit, enter, tap
 * and signin, then asserts on the state that follows. Several checks are split around a short
 * wait, because some effects, like the fail panel or the next-level unlock, show up only after
 * another step.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Game
{
    /// <summary>
    /// Reads the label of the object named timeText on every access, so it always gives the clock
    /// as it stands now.
    /// </summary>
    static string TimeText
    {
        get { return Find("timeText").GetComponent<Text>().text; }
    }

    [Fact]
    public void CountdownFailsTheLevelAtZero()
    {
        Level(1);
        // At 30 seconds the label reads 0:30. At 59.9 seconds the fail panel is still hidden, and
        // by 60.1 seconds it is shown.
        Do("wait 30");
        Assert.Equal("0:30", TimeText);
        Do("wait 29.9");
        Assert.False(Active("lvlfail"));

        Do("wait 0.2");
        Assert.True(Active("lvlfail"));
        Assert.Equal(0f, Time.timeScale);
        Assert.DoesNotContain("gamePlay", Ads.banners);
        // Unlike the crash test, the ad counts are taken only after another second of waiting, and
        // each must have happened exactly once.
        Do("wait 1");
        Assert.Equal(1, Count("AdMob shows native banner lvlfail1"));
        Assert.Equal(1, Count("Heyzap shows an interstitial"));
    }

    [Fact]
    public void CrashFailsTheLevel()
    {
        Level(1);
        Do("hit wall");
        Assert.True(FailScript.fail);
        Assert.True(AudioListener.pause);
        Assert.Equal(1, Count("AdMob shows native banner lvlfail1"));
        Assert.Equal(1, Count("Heyzap shows an interstitial"));

        // The crash sets the fail flag, pauses audio and fires both ads at once, but the fail
        // panel and the zero time scale appear only after this short wait.
        Do("wait 0.02");
        Assert.True(Active("lvlfail"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void GoalZombieAndGateAreNoCrash()
    {
        Level(1);
        // Hitting death and gateopen, and then Complete, must not count as a crash, even after a
        // step has passed.
        Do("hit death", "hit gateopen", "wait 0.02");
        Assert.False(FailScript.fail);
        Do("hit Complete", "wait 0.02");
        Assert.False(FailScript.fail);
        Assert.False(Active("lvlfail"));
    }

    [Fact]
    public void PauseStopsTheLevelAndResumeGoesOn()
    {
        Level(1);
        Do("tap GameManager.pause");
        Assert.True(Active("PausePanel"));
        // Pausing swaps the gamePlay banner for pause2 and opens two native banners. Resuming must
        // bring back exactly gamePlay and empty the native list.
        Assert.Equal(new[] { "pause2" }, Ads.banners);
        Assert.Equal(new[] { "pause1", "pause3" }, Ads.nativeBanners);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);

        Do("tap GameManager.resume");
        Assert.False(Active("PausePanel"));
        Assert.Equal(new[] { "gamePlay" }, Ads.banners);
        Assert.Empty(Ads.nativeBanners);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void RestartNextAndMainLoadTheirScenes()
    {
        Level(3);
        Do("tap GameManager.pause", "tap GameManager.restart");
        Assert.Equal("level3", Application.loadedLevelName);
        Assert.Empty(Ads.nativeBanners);

        // After completing a level, Nxt goes to LevelSelection and does not load the next level
        // directly.
        Do("wait 0.02", "hit Complete", "tap GameManager.Nxt");
        Assert.Equal("LevelSelection", Application.loadedLevelName);
        Assert.Empty(Ads.nativeBanners);

        Level(2);
        Do("tap GameManager.pause", "tap GameManager.main");
        Assert.Equal("Mainmenu", Application.loadedLevelName);
        // Returning to the menu sets adMobBool and stores adMob as 1. The menu's loading window
        // checks that flag to decide whether to show an interstitial.
        Assert.True(GameManager.adMobBool);
        Assert.Equal(1, PlayerPrefs.GetInt("adMob"));
        Assert.Empty(Ads.banners);
        Assert.Empty(Ads.nativeBanners);
    }

    [Fact]
    public void CompletingALevelBanksTheCashWithTheZombieBonus()
    {
        // Worked totals: the zombie hit makes cash 300, of which 100 is bonus. Starting from a
        // total of 500, the score label, the stored score and the stored total all end at 800.
        PlayerPrefs.SetInt("total", 500);
        Level(1);
        Do("hit death", "hit Complete");
        Assert.Equal("800", Find("score").GetComponent<Text>().text);
        Assert.Equal("100", Find("bonoustxt").GetComponent<Text>().text);
        Assert.Equal(800, PlayerPrefs.GetInt("score"));
        Assert.Equal(800, PlayerPrefs.GetInt("total"));
        Assert.True(Active("completepanel"));
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.Equal(new[] { "cmpltpanel2" }, Ads.banners);
        Assert.Equal(new[] { "cmpltpanel1", "cmpltpanel3" }, Ads.nativeBanners);
        Assert.Equal(1, Count("Unity Ads shows an ad"));
        // The unlock is deferred, so lvl2 is still 0 on the completion step and becomes 1 only
        // after 0.02 s. Without sign-in, the 1st achievement is logged as Failed.
        Assert.Equal(0, PlayerPrefs.GetInt("lvl2"));

        Do("wait 0.02");
        Assert.Equal(1, PlayerPrefs.GetInt("lvl2"));
        Assert.Equal(1, Count("1st achievement Failed"));
    }

    [Theory]
    [InlineData(1, "1st")]
    [InlineData(2, null)]
    [InlineData(3, "2nd")]
    [InlineData(4, null)]
    [InlineData(5, "3rd")]
    [InlineData(6, null)]
    [InlineData(7, "4th")]
    [InlineData(8, null)]
    [InlineData(9, "5th")]
    [InlineData(10, null)]
    public void EachLevelUnlocksTheNextAndOddOnesReportAnAchievement(int level, string achievement)
    {
        Do("signin");
        Level(level);
        Do("hit Complete", "wait 0.02");
        // Only the level right after the one played is unlocked. Keys lvl2 through lvl10 are
        // checked, so level 10 unlocks none of them. Odd levels report one achievement, for
        // example level 5 reports 3rd; even levels report none.
        for (int n = 2; n <= 10; n++) Assert.Equal(n == level + 1 ? 1 : 0, PlayerPrefs.GetInt("lvl" + n));
        Assert.Equal(achievement == null ? 0 : 1, Social.reported.Count);
        if (achievement != null) Assert.Equal(1, Count(achievement + " achievement Success"));
    }

    [Fact]
    public void PostScoreReportsOnlyWhenSignedIn()
    {
        Level(1);
        // While signed out, a posted score is neither reported nor logged. After signin, 700 is
        // stored under LEADERBOARD_ID.
        Do("tap CompleteScript.postScore 700");
        Assert.Empty(Social.reported);
        Assert.DoesNotContain("Score post", log.ToString());

        Do("signin", "tap CompleteScript.postScore 700");
        Assert.Equal(700, Social.reported["LEADERBOARD_ID"]);
        Assert.Equal(1, Count("Score post Success"));
    }

    [Fact]
    public void ZombiePatrolsAndGivesABonusWhenHit()
    {
        Level(1);
        // The patrol moves the character held by ZombieMovement, not the zombie object. After one
        // second it is at x = -0.2 to two decimal places and faces negative x.
        Transform character = Find("zombie").GetComponent<ZombieMovement>().character.transform;
        Do("wait 1");
        Assert.Equal(-0.2f, character.position.x, 2);
        Assert.True(character.forward.x < 0);

        // The hit sets cash to 300 with a 100 bonus. The character hides by 0.2 s, when zombied
        // shows, the bonus marker is gone by 0.6 s, and zombied is gone by 1.6 s.
        Do("hit death");
        Assert.Equal(300, CompleteScript.cash);
        Assert.Equal(100, CompleteScript.bonous);
        Assert.True(Active("bonous"));
        Do("wait 0.2");
        Assert.False(character.gameObject.activeSelf);
        Assert.True(Active("zombied"));
        Do("wait 0.4");
        Assert.False(Active("bonous"));
        Do("wait 1");
        Assert.False(Active("zombied"));
    }

    [Fact]
    public void ZombieTurnsAtEachWaypointAndWrapsToTheFirst()
    {
        Level(1);
        Transform character = Find("zombie").GetComponent<ZombieMovement>().character.transform;
        // By 7.6 s the zombie has turned at a waypoint to face positive x. By 22.6 s it faces
        // negative x again after wrapping to the first waypoint.
        Do("wait 7.6");
        Assert.True(character.forward.x > 0);
        Do("wait 15");
        Assert.True(character.forward.x < 0);
    }

    [Fact]
    public void RagdollZombieWalksThePatrol()
    {
        Level(1);
        Transform character = Find("ragdoll zombie").GetComponent<ragdollzombiemovement>().character.transform;
        Do("wait 1");
        Assert.Equal(-0.2f, character.position.x, 2);
        // At 7.6 s in total, the ragdoll character has turned toward positive x and is right of x
        // = -1.5.
        Do("wait 6.6");
        Assert.True(character.position.x > -1.5f && character.forward.x > 0);
    }

    [Fact]
    public void GateOpensWhenTheVehicleEnters()
    {
        Level(1);
        Animation gate = Find("gate").GetComponent<Animation>();
        Assert.False(gate.IsPlaying("DoorOpen"));
        Do("enter gateopen");
        Assert.True(gate.IsPlaying("DoorOpen"));
    }

    [Fact]
    public void DriveAndReverseSwapTheirButtons()
    {
        Level(1);
        Do("tap DriveRevers.drive");
        Assert.True(Active("r") && Active("b"));
        Assert.False(Active("d") || Active("a"));
        Do("tap DriveRevers.reverse");
        Assert.True(Active("d") && Active("a"));
        Assert.False(Active("r") || Active("b"));
    }

    [Fact]
    public void CameraSwitchCyclesTheViews()
    {
        Level(1);
        // Each entry is the single camera that must be active after that tap. camrcc stays active
        // for two taps in a row before the cycle wraps back to Frontcam.
        string[] views = { "Frontcam", "rightcam", "leftcam", "camrcc", "camrcc", "Frontcam" };
        foreach (string view in views) {
            Do("tap cameramove.cameranglesSwitch");
            foreach (string camera in new[] { "Frontcam", "rightcam", "leftcam", "camrcc" }) Assert.Equal(camera == view, Active(camera));
        }
    }

    [Fact]
    public void ArrowShowsForFiveSeconds()
    {
        Level(1);
        Do("enter arrow", "wait 0.02");
        Assert.True(Active("rightarr"));
        Assert.False(Active("leftarr") || Active("straightarrow"));
        // The arrow shows within 0.02 s and is still shown at 4.92 s. It is hidden by 5.12 s with
        // arrowno reset to 0, and entering again shows it once more.
        Do("wait 4.9");
        Assert.True(Active("rightarr"));
        Do("wait 0.2");
        Assert.False(Active("rightarr"));
        Assert.Equal(0, direction.arrowno);

        Do("enter arrow", "wait 1");
        Assert.True(Active("rightarr"));
    }

    [Fact]
    public void LampFlashesAfterItsWait()
    {
        Level(1);
        Light lamp = Find("lamp").GetComponent<Light>();
        Do("wait 0.9");
        Assert.True(lamp.enabled);
        // The lamp is on at 0.9 s. The loop steps 0.02 s at a time and stops once the light goes
        // off, which must happen within 110 steps (2.2 s).
        for (int frame = 0; frame < 110 && lamp.enabled; frame++) Do("wait 0.02");
        Assert.False(lamp.enabled);
    }
}
