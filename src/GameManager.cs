/*
 * Runs a level's countdown clock and its pause, resume, restart, next and main-menu buttons, and
 * tracks which named admob banners are on screen. Update counts seconds down and borrows a minute
 * when they run out. When time is up or FailScript.fail is set, it freezes time, shows the fail
 * panel and, unless ADSUNLOCK is 1, the fail ads. Start shows a banner named gamePlay that pause,
 * the fail path and CompleteScript remove. Each navigation method removes the named banners its
 * panel may have shown before it loads a scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using StartApp;
using System.Timers;


using System;

public class GameManager : MonoBehaviour {
    public GameObject PausePanel;
    public GameObject Completepanel;
    public GameObject lvlfail;
    /// <summary>
    /// Static: Start sets it false and resume sets it true.
    /// </summary>
    public static bool steer;
    public Text timeText;

    /// <summary>
    /// Starting time comes from the inspector; seconds drop by frame time each Update.
    /// </summary>
    public float minutes;
    public float seconds;

    /// <summary>
    /// Set only by main, alongside the adMob PlayerPrefs key.
    /// </summary>
    public static bool adMobBool;




    /// <summary>
    /// Allows one interstitial per pause or fail; resume sets it back to true so the next pause can
    /// show one.
    /// </summary>
    bool adBool;



    // Use this for initialization
    void Awake() {

        //sound
        if (Mainmenu.sound == false) {
            AudioListener.pause = true;
        }
        else {
            AudioListener.pause = false;
        }
    }

    void Start() {

        steer = false;
        adBool = true;

        //banner destroy
        admob.Admob.Instance().removeNativeBanner("LevelSelection");

        //admob
        admob.Admob.Instance().initAdmob("ADMOB_BANNER_ID", "ADMOB_INTERSTITIAL_ID");

        //adX ads start
        Advertisement.Initialize("UNITY_ADS_GAME_ID");

        //app lovin ads start
        AppLovin.SetSdkKey("APPLOVIN_SDK_KEY");

        AppLovin.PreloadInterstitial();


        //heyzap ads start
        Heyzap.HeyzapAds.Start ("HEYZAP_PUBLISHER_ID", 0);
		Heyzap.HZInterstitialAd.Fetch();


        //start app ads start
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();

        // Named gamePlay so other code can remove it by that name; resume shows it again.
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "gamePlay");

    }

    // Update is called once per frame
    void Update() {




        // Scaled time, so the clock stops whenever timeScale is 0.
        seconds -= Time.deltaTime;
        if (Input.GetKey(KeyCode.Escape)) {
        }

        // Borrow a minute: at 1:00 a frame takes seconds just below 0, and this makes it 0:60,
        // dropping that fraction.
        if (seconds <= 0 && minutes >= 1) {
            seconds = 60;
            minutes = minutes - 1;
        }


        // Once true, this stays true, so the block runs every frame; adBool limits the ads to one
        // pass while the panel and timeScale are simply set again.
        if ((seconds <= 0 && minutes <= 0) || FailScript.fail) {
            Time.timeScale = 0;
            Debug.Log("level fail");
            lvlfail.SetActive(true);

            admob.Admob.Instance().removeBanner("gamePlay");
            if (adBool) {
                if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) {
                    admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(350, 280), admob.AdPosition.TOP_RIGHT, 0, "ADMOB_NATIVE_ID_1", "lvlfail1");
                    admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.TOP_LEFT, 0, "ADMOB_NATIVE_ID_2", "lvlfail3");
                    admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_RIGHT, 0, "lvlfail2");


                    //heyzap
                    if (Heyzap.HZInterstitialAd.IsAvailable())
			        {
				        Heyzap.HZInterstitialAd.Show();
				        Heyzap.HZInterstitialAd.Fetch();
                        adBool = false;
                    }

                    //adx
                    else if (Advertisement.IsReady()) {
                        Advertisement.Show();
                        adBool = false;
                    }

                    //applovin
                    else if (AppLovin.IsPreloadedInterstitialVideo()) {
                        AppLovin.ShowInterstitial();
                        AppLovin.PreloadInterstitial();
                        adBool = false;
                    }
                    else {
                        StartApp.StartAppWrapper.showAd();
                        StartApp.StartAppWrapper.loadAd();
                        adBool = false;
                    }



                }
            }
        }

        // Argument 1 is minutes and argument 0 is seconds, so minutes 2 and seconds 5.4 show 2:05;
        // seconds round, so 59.6 shows as 60.
        timeText.text = String.Format("{1:0}:{0:00}", seconds, minutes);

    }

    /// <summary>
    /// Swaps the gameplay banner for three pause banners and up to one interstitial, then stops
    /// audio and time; resume undoes each step.
    /// </summary>
    public void pause() {
        PausePanel.SetActive(true);

        admob.Admob.Instance().removeBanner("gamePlay");
        if (adBool) {
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) {
                admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(350, 280), admob.AdPosition.TOP_RIGHT, 0, "ADMOB_NATIVE_ID_1", "pause1");
                admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.TOP_LEFT, 0, "ADMOB_NATIVE_ID_2", "pause3");
                admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_RIGHT, 0, "pause2");


                //adx
                if (Advertisement.IsReady()) {
                    Advertisement.Show();
                    adBool = false;
                }
                //hzp
                else if (Heyzap.HZInterstitialAd.IsAvailable())
			    {
				    Heyzap.HZInterstitialAd.Show();
				    Heyzap.HZInterstitialAd.Fetch();
                    adBool = false;
                }

                //applovin
                else if (AppLovin.IsPreloadedInterstitialVideo()) {
                    AppLovin.ShowInterstitial();
                    AppLovin.PreloadInterstitial();
                    adBool = false;
                }
                else {
                    StartApp.StartAppWrapper.showAd();
                    StartApp.StartAppWrapper.loadAd();
                    adBool = false;
                }



            }
        }


        AudioListener.pause = true;
        Time.timeScale = 0;
    }
    /// <summary>
    /// Removes the pause banners by the names pause gave them, restores gamePlay, and resets adBool
    /// so the next pause can show an interstitial.
    /// </summary>
    public void resume() {
        steer = true;

        admob.Admob.Instance().removeNativeBanner("pause1");
        admob.Admob.Instance().removeNativeBanner("pause3");
        admob.Admob.Instance().removeBanner("pause2");
     
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "gamePlay");

        PausePanel.SetActive(false);
        AudioListener.pause = false;
        adBool = true;
        Time.timeScale = 1;
    }
    /// <summary>
    /// Restart can be pressed from the pause, fail or completion panel, so every banner those
    /// panels show is removed before the current scene reloads by index.
    /// </summary>
    public void restart() {
        admob.Admob.Instance().removeNativeBanner("pause1");
        admob.Admob.Instance().removeNativeBanner("pause3");
        admob.Admob.Instance().removeBanner("pause2");

        admob.Admob.Instance().removeNativeBanner("lvlfail1");
        admob.Admob.Instance().removeBanner("lvlfail2");
        admob.Admob.Instance().removeNativeBanner("lvlfail3");

        admob.Admob.Instance().removeNativeBanner("cmpltpanel1");
        admob.Admob.Instance().removeBanner("cmpltpanel2");
        admob.Admob.Instance().removeNativeBanner("cmpltpanel3");


        Application.LoadLevel(Application.loadedLevel);
    }
    /// <summary>
    /// Only completion banners are removed here, because Next is reached from that panel.
    /// </summary>
    public void Nxt() {
        admob.Admob.Instance().removeNativeBanner("cmpltpanel1");
        admob.Admob.Instance().removeNativeBanner("cmpltpanel3");
        admob.Admob.Instance().removeBanner("cmpltpanel2");

        Application.LoadLevel("LevelSelection");
    }
    /// <summary>
    /// Clears every named banner, gamePlay included, then records the return in adMobBool and the
    /// adMob key before loading the main menu.
    /// </summary>
    public void main() {
        //admob banner destroy
        admob.Admob.Instance().removeNativeBanner("pause1");
        admob.Admob.Instance().removeNativeBanner("pause3");
        admob.Admob.Instance().removeBanner("pause2");

        admob.Admob.Instance().removeNativeBanner("cmpltpanel1");
        admob.Admob.Instance().removeNativeBanner("cmpltpanel3");
        admob.Admob.Instance().removeBanner("cmpltpanel2");

        admob.Admob.Instance().removeNativeBanner("lvlfail1");
        admob.Admob.Instance().removeNativeBanner("lvlfail3");
        admob.Admob.Instance().removeBanner("lvlfail2");

        admob.Admob.Instance().removeBanner("gamePlay");

        adMobBool = true;
        PlayerPrefs.SetInt("adMob", 1);
        Application.LoadLevel("Mainmenu");
    }
}
