/*
 * Finishes a level when an object tagged Player collides with this object. It adds the level's
 * cash to the saved running total, fills the panel texts and shows ads unless ADSUNLOCK is 1, then
 * freezes audio and time. The collision only raises the complete flag. The next Update writes the
 * unlock key for the following level, reports an achievement on odd levels and clears the flag.
 * Start must run first, because it loads the saved total and starts every ad network that the
 * collision later polls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using StartApp;


public class CompleteScript : MonoBehaviour {



    /// <summary>
    /// Set by OnCollisionEnter and cleared by Update after one pass, so unlocking and achievements
    /// run once per completion.
    /// </summary>
    bool complete;
    /// <summary>
    /// Inspector amount copied into the static cash in Start; it is what one completion adds to the
    /// total.
    /// </summary>
    public int cash1;
    public static int cash;
   
    /// <summary>
    /// Reset to 0 in each Start; OnCollisionEnter only displays it and never adds it to the total.
    /// </summary>
    public static int bonous;



    /// <summary>
    /// Running sum loaded from the "total" key, which reads 0 when absent; e.g. saved 300 plus cash
    /// 50 gives 350.
    /// </summary>
    int total;
    public GameObject completepanel;
    public Text score;
    public Text bonoustxt;


    /// <summary>
    /// One interstitial per scene load: any shown ad clears it, and nothing in this class sets it
    /// back to true.
    /// </summary>
    bool adBool;
    // Use this for initialization
    void Start() {

        // Statics keep their values across scene loads, so both are reset here for the new level.
        cash = cash1;
        bonous = 0;
        total = PlayerPrefs.GetInt("total");
        complete = false;


        adBool = true;

      
        //admob 
        admob.Admob.Instance().initAdmob("ADMOB_BANNER_ID", "ADMOB_INTERSTITIAL_ID");

        //adX
        Advertisement.Initialize("UNITY_ADS_GAME_ID");

        //app lovin
        AppLovin.SetSdkKey("APPLOVIN_SDK_KEY");

        AppLovin.PreloadInterstitial();


        //heyzap           
        Heyzap.HeyzapAds.Start ("HEYZAP_PUBLISHER_ID", 0);
		Heyzap.HZInterstitialAd.Fetch();

        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
    }



    // Update is called once per frame
    void Update() {
        // Update keeps running while timeScale is 0, so this still happens on the frame after the
        // frozen collision.
        if (complete) {


            //unity achievement
            if (Application.loadedLevelName == "level1") {
                PlayerPrefs.SetInt("lvl2", 1);
                Social.ReportProgress("ACHIEVEMENT_ID_1", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("1st achievement Success");

                    }
                    else
                    {
                        Debug.Log("1st achievement Failed");

                    }
                });
                
            }
            if (Application.loadedLevelName == "level2") {
                PlayerPrefs.SetInt("lvl3", 1);
            }
            if (Application.loadedLevelName == "level3") {
                PlayerPrefs.SetInt("lvl4", 1);
                Social.ReportProgress("ACHIEVEMENT_ID_2", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("2nd achievement Success");

                    }
                    else
                    {
                        Debug.Log("2nd achievement Failed");

                    }
                });
            }
            if (Application.loadedLevelName == "level4") {
                PlayerPrefs.SetInt("lvl5", 1);
            }
            if (Application.loadedLevelName == "level5") {
                PlayerPrefs.SetInt("lvl6", 1);
                Social.ReportProgress("ACHIEVEMENT_ID_3", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("3rd achievement Success");

                    }
                    else
                    {
                        Debug.Log("3rd achievement Failed");

                    }
                });
            }
            if (Application.loadedLevelName == "level6") {
                PlayerPrefs.SetInt("lvl7", 1);
            }
            if (Application.loadedLevelName == "level7") {
                PlayerPrefs.SetInt("lvl8", 1);
                Social.ReportProgress("ACHIEVEMENT_ID_4", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("4th achievement Success");

                    }
                    else
                    {
                        Debug.Log("4th achievement Failed");

                    }
                });
            }
            if (Application.loadedLevelName == "level8") {
                PlayerPrefs.SetInt("lvl9", 1);
            }
            if (Application.loadedLevelName == "level9") {
                PlayerPrefs.SetInt("lvl10", 1);
                Social.ReportProgress("ACHIEVEMENT_ID_5", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("5th achievement Success");

                    }
                    else
                    {
                        Debug.Log("5th achievement Failed");

                    }
                });
            }




            // Without this reset the keys and achievement reports would repeat every frame.
            complete = false;

        }

    }





    void OnCollisionEnter(Collision c) {

        if (c.collider.tag == "Player") {


            complete = true;

            // A second Player collision in the same scene adds cash to total again.
            total = total + cash;
            score.text = total.ToString();
            // The sum goes under both score and total; total is what the next Start loads.
            PlayerPrefs.SetInt("score", total);

            bonoustxt.text = bonous.ToString();

            PlayerPrefs.SetInt("total", total);


            //admob completepanel ads

                completepanel.SetActive(true);
            admob.Admob.Instance().removeBanner("gamePlay");
            if (adBool) {

                if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) {

                    // The last argument names each banner so GameManager can remove cmpltpanel1 to
                    // 3 by the same names.
                    admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(350, 280), admob.AdPosition.TOP_RIGHT, 0, "ADMOB_NATIVE_ID_1", "cmpltpanel1");
                    admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.TOP_LEFT, 0, "ADMOB_NATIVE_ID_2", "cmpltpanel3"); 
                    admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_RIGHT, 0, "cmpltpanel2");

                    //ADX
                    if (Advertisement.IsReady()) {
                        Advertisement.Show();
                        adBool = false;
                    }

                    //heyzap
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


            // Time stays frozen until a later scene's Start, such as LevelSelection's, sets
            // timeScale back to 1.
            AudioListener.pause = true;
            Time.timeScale = 0;
            Debug.Log("complete");
        }
    }









    /// <summary>
    /// Posts a score only when the local user is signed in; otherwise it does nothing, not even
    /// logging.
    /// </summary>
    public void postScore(int score) {
        if (Social.localUser.authenticated) {
            Social.ReportScore(score, "LEADERBOARD_ID", (bool success) => {
                if (success)
                {
                    Debug.Log("Score post Success");

                }
                else
                {
                    Debug.Log("Score post Failed");

                }
            });
        }

    }



}
