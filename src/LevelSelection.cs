/*
 * Drives the level select screen. Each frame it hides the lock over any of levels 2 to 10 whose
 * lvlN key equals 1, which CompleteScript writes on completion. Choosing a level shows a loading
 * panel, up to one admob interstitial and loading banners. It then removes this screen's own
 * banners and loads the chosen scene after a five second wait. Back removes both sets of banners
 * and returns to the main menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using StartApp;


public class LevelSelection : MonoBehaviour {
    /// <summary>
    /// Locks cover levels 2 to 10; there is no lock field for level 1.
    /// </summary>
    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;
    public GameObject lock7;
    public GameObject lock8;
    public GameObject lock9;
    public GameObject lock10;
    /// <summary>
    /// Shown for the whole five second wait in Load.
    /// </summary>
    public GameObject loadingPanel;

    /// <summary>
    /// Only the first level choice in this scene can show an interstitial.
    /// </summary>
    bool adBool;

    void Awake() {

        //sound
        if (Mainmenu.sound == false) {
            AudioListener.pause = true;
        }
        else {
            AudioListener.pause = false;
        }
    }
    // Use this for initialization
    void Start() {
        // A finished, failed or paused level can leave timeScale at 0; WaitForSeconds in Load uses
        // scaled time and would never finish without this.
        Time.timeScale = 1;
        adBool = true;
        //admob banner
        admob.Admob.Instance().initAdmob("ADMOB_BANNER_ID", "ADMOB_INTERSTITIAL_ID");


        // Named lvlselect and lvlselect2 so Levels and Back can remove them.
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_RIGHT, 0, "lvlselect");


        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(320, 300), admob.AdPosition.TOP_RIGHT, 0, "ADMOB_NATIVE_ID_1", "lvlselect2");


        // Loading early gives isInterstitialReady a chance to be true when a level is picked.
        admob.Admob.Instance().loadInterstitial();
    }

    // Update is called once per frame
    void Update() {
        // Checks run every frame, and a missing key reads as 0, which keeps that lock shown.
        Debug.Log(PlayerPrefs.GetInt("lvl1"));
        if (PlayerPrefs.GetInt("lvl2") == 1) {
            lock2.SetActive(false);
        }
        else {
            lock2.SetActive(true);
        }

        if (PlayerPrefs.GetInt("lvl3") == 1) {
            lock3.SetActive(false);
        }
        else {
            lock3.SetActive(true);
        }

        if (PlayerPrefs.GetInt("lvl4") == 1) {
            lock4.SetActive(false);
        }
        else {
            lock4.SetActive(true);
        }

        Debug.Log(PlayerPrefs.GetInt("lvl5"));
        if (PlayerPrefs.GetInt("lvl5") == 1) {
            lock5.SetActive(false);
        }
        else {
            lock5.SetActive(true);
        }

        if (PlayerPrefs.GetInt("lvl6") == 1) {
            lock6.SetActive(false);
        }
        else {
            lock6.SetActive(true);
        }

        if (PlayerPrefs.GetInt("lvl7") == 1) {
            lock7.SetActive(false);
        }
        else {
            lock7.SetActive(true);
        }

        if (PlayerPrefs.GetInt("lvl8") == 1) {
            lock8.SetActive(false);
        }
        else {
            lock8.SetActive(true);
        }

        if (PlayerPrefs.GetInt("lvl9") == 1) {
            lock9.SetActive(false);
        }
        else {
            lock9.SetActive(true);
        }

        if (PlayerPrefs.GetInt("lvl10") == 1) {
            lock10.SetActive(false);
        }
        else {
            lock10.SetActive(true);
        }
    }

    /// <summary>
    /// name is the scene to load; the interstitial shows only if admob reports one ready, and no
    /// other network is tried.
    /// </summary>
    public void Levels(string name) {

        loadingPanel.SetActive(true);
        if (adBool) {
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) {
                if (admob.Admob.Instance().isInterstitialReady())
                {
                    admob.Admob.Instance().showInterstitial();
                    adBool = false;
                }

            }
        }

        // Both loading banners use one ad unit under the names lvlselect1 and lvlselect3.
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(300, 280), admob.AdPosition.TOP_LEFT, 0, "ADMOB_NATIVE_ID_1", "lvlselect1");
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(300, 280), admob.AdPosition.TOP_RIGHT, 0, "ADMOB_NATIVE_ID_1", "lvlselect3");
      
        
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_RIGHT, 0, "load1");

        // The screen's own banners go while the loading banners stay up through the wait.
        admob.Admob.Instance().removeBanner("lvlselect");
        admob.Admob.Instance().removeNativeBanner("lvlselect2");
        // A second press during the wait starts another Load, but adBool stops a second
        // interstitial.
        StartCoroutine(Load(name));
    }


    /// <summary>
    /// After five seconds of scaled time, the three loading banners are removed by name and the
    /// scene loads.
    /// </summary>
    IEnumerator Load(string sceneName) {
        yield return new WaitForSeconds(5f);
       admob.Admob.Instance().removeNativeBanner("lvlselect1");
       admob.Admob.Instance().removeBanner("load1");
     
       admob.Admob.Instance().removeNativeBanner("lvlselect3");

      


      Application.LoadLevel(sceneName);
      yield return null; 
    }

    /// <summary>
    /// Removes the loading ads as well, in case Back is pressed during the loading wait.
    /// </summary>
    public void Back() {
        //admob banner destroy
        admob.Admob.Instance().removeBanner("lvlselect");
        admob.Admob.Instance().removeNativeBanner("lvlselect2");

        admob.Admob.Instance().removeBanner("load1");
        admob.Admob.Instance().removeNativeBanner("lvlselect1");
        admob.Admob.Instance().removeNativeBanner("lvlselect3");

        // Leaving the scene destroys this object, which stops a pending Load before it can load
        // the chosen level.
        Application.LoadLevel("Mainmenu");
    }

}
