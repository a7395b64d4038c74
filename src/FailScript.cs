/*
 * Marks the level failed when this object hits anything not tagged Complete, death or gateopen. It
 * sets the static fail flag, shows up to one interstitial plus three admob banners unless
 * ADSUNLOCK is 1, pauses audio and removes the gameplay banner. GameManager polls fail each frame
 * to show its fail panel and stop time, so the two scripts share that flag. Start resets the flag
 * and timeScale for the new scene and starts the ad networks before any collision.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using StartApp;


public class FailScript : MonoBehaviour {

    /// <summary>
    /// Static, so Start must clear it; otherwise a fail from the last scene would end the next one
    /// at once.
    /// </summary>
    public static bool fail;
    /// <summary>
    /// After the first ad, later crashes still set fail but skip every ad here, banners included.
    /// </summary>
    bool adBool;
    // Use this for initialization
    void Start() {

        fail = false;
        Time.timeScale = 1;
        adBool = true;

        admob.Admob.Instance().initAdmob("ADMOB_BANNER_ID", "ADMOB_INTERSTITIAL_ID");

        //heyzap ads start
        Heyzap.HeyzapAds.Start ("HEYZAP_PUBLISHER_ID", 0);
		Heyzap.HZInterstitialAd.Fetch();

        //adx ads start
        Advertisement.Initialize("UNITY_ADS_GAME_ID");

        //app lovin ads start
        AppLovin.SetSdkKey("APPLOVIN_SDK_KEY");

        AppLovin.PreloadInterstitial();


        //start app ads start
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();

    }

    // Update is called once per frame
    void Update() {

    }


    void OnCollisionEnter(Collision col) {
        // These three tags are passed over, so reaching the goal, a death object or a gate does
        // not count as a fail here.
        if (col.collider.tag == "Complete") {
            Debug.Log("complete");
        }
        else if (col.collider.tag == "death") {
        }
        else if (col.collider.tag == "gateopen") {
        }
        else {
            Debug.Log("fail");
            fail = true;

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
            // Time is not stopped here; GameManager does that on its next Update after seeing
            // fail.
            AudioListener.pause = true;
            admob.Admob.Instance().removeBanner("gamePlay");

        }

    }


}
