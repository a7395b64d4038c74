/*
 * Runs the main menu scene: a five-second loading phase with its own ad placements, then the menu
 * with different placements, plus a settings panel for picking one of three control schemes, a
 * sound toggle, external links and screenshot sharing. Update picks the phase from a countdown
 * that Awake sets to 5, and one-shot flags stop each phase's placements from being requested again
 * every frame. Placements are keyed by name strings, and later calls remove them by those same
 * keys. The control choice is saved in PlayerPrefs and mirrored in static flags, and the sound
 * choice lives in a static field that Awake reapplies whenever the scene loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using admob;
using UnityEngine.UI;
using System.IO;

public class Mainmenu : MonoBehaviour
{
	public GameObject SettingPanel;
	public GameObject mainpanel;

	public GameObject btn1;
	public GameObject steer ;
	public GameObject tilt;

	public GameObject LoadingPanel;
	public GameObject backbtn;
	/// <summary>
	/// Set together with the PlayerPrefs keys by btn, Steer and Tilt; btn leaves both flags false
	/// and at most one is ever true.
	/// </summary>
	public static bool steeringSelected;

	public static bool tilrSelected;

	public Button On;
	public Button Off;
	/// <summary>
	/// Seconds left in the loading phase; Awake sets it to 5 and it only ever decreases, so the
	/// menu phase lasts until the scene loads again.
	/// </summary>
	private float timer;

	private bool adBool;
	private bool showLoadingAds;
	private bool showMenuAds;
	private bool isProcessing;
	/// <summary>
	/// Left and bottom edges of the capture area as fractions of the screen, e.g. 0.25 starts a
	/// quarter of the way in.
	/// </summary>
	public float startX;
	public float startY;
	public int valueX;//e.g 5000 for 50%
	public int valueY;//e.g. 5000 for 50% 

	/// <summary>
	/// Static, so the choice survives scene loads and is reapplied to AudioListener.pause by each
	/// Awake.
	/// </summary>
	public static bool sound = true;
	void Awake()
	{
		if (!Mainmenu.sound) {
			AudioListener.pause = true;
		} else {
			AudioListener.pause = false;
		}
		timer = 5f;	
	}

	void Start ()
	{

		// The time scale is global and carries across scenes, so it is set back to normal speed
		// here.
		Time.timeScale = 1f;
		adBool = true;
		showLoadingAds = true;
		showMenuAds = true;
		// Only the button for the opposite sound state is left pressable.
		if (AudioListener.pause) {
			Off.interactable = false;
		} else {
			On.interactable = false;
		}
		StartApp.StartAppWrapper.init ();
		StartApp.StartAppWrapper.loadAd ();
		StartApp.StartAppWrapper.showSplash ();
		// The interstitial is requested here so it can become ready while Update is in the loading
		// phase.
		Admob.Instance ().initAdmob("YOUR_BANNER_AD_UNIT_ID","YOUR_INTERSTITIAL_AD_UNIT_ID");
		Admob.Instance ().loadInterstitial ();

	}


	void Update ()
	{
		timer -= Time.deltaTime;
		// Loading phase: with timer starting at 5 and about 60 frames per second, this branch runs
		// for roughly 300 frames.
		if(timer > 0){
			// showLoadingAds limits these placements to a single call. Their keys are the ones later
			// removed by name.
			if(showLoadingAds){
				Admob.Instance().removeNativeBanner("main1");
				Admob.Instance().showNativeBannerRelative(new AdSize(300,280),AdPosition.TOP_RIGHT,0,"YOUR_NATIVE_AD_UNIT_ID","main3");
				Admob.Instance().showNativeBannerRelative(new AdSize(300,280),AdPosition.TOP_LEFT,0,"YOUR_NATIVE_AD_UNIT_ID","main4");
				Admob.Instance().showBannerRelative(AdSize.Banner,AdPosition.BOTTOM_RIGHT,0,"load1");
				showLoadingAds = false;
			}
			// Shown only once the ad reports ready; until then the check repeats each frame, and
			// clearing the flag limits one request to one interstitial.
			if (GameManager.adMobBool) {
				if (Admob.Instance().isInterstitialReady ()) {
					Admob.Instance ().showInterstitial();
					GameManager.adMobBool = false;
				}
			}
			LoadingPanel.SetActive (true);
		}

		// Menu phase; the main3 and main4 removals run on every frame from here on, not just once.
		if(timer <= 0){

			{
				if(showMenuAds){
					Admob.Instance().showBannerRelative(AdSize.Banner,AdPosition.TOP_LEFT,0,"main1");
					Admob.Instance().showNativeBannerRelative(new AdSize(300,300),AdPosition.TOP_RIGHT,0,"YOUR_NATIVE_AD_UNIT_ID","main2");
					showMenuAds = false;
					// The loading-phase bottom banner is dropped once the menu placements are
					// requested.
					Admob.Instance().removeBanner("load1");
				}

				Admob.Instance().removeNativeBanner("main3");
				Admob.Instance().removeNativeBanner("main4");
			}

			LoadingPanel.SetActive (false);

		}

	}

	/// <summary>
	/// Swaps the menu placements for a settings banner keyed "settting" and shows the three
	/// control-scheme buttons.
	/// </summary>
	public void Setting ()
		{	
			Admob.Instance().showBannerRelative(AdSize.Banner,AdPosition.TOP_RIGHT,0,"settting");
			Admob.Instance().removeBanner("main1");
			Admob.Instance().removeNativeBanner("main2");
			SettingPanel.SetActive (true);

			btn1.SetActive (true);

			steer.SetActive (true);
			tilt.SetActive (true);

	}
	public void btn ()
	{	
		// Exactly one of the three keys is stored as 1 and the other two as 0; Steer and Tilt
		// follow the same pattern.
		PlayerPrefs.SetInt ("button",1);
		PlayerPrefs.SetInt ("steering",0);
		PlayerPrefs.SetInt ("Tilt",0);
		Admob.Instance().removeBanner("settting");
		steeringSelected = false;
		tilrSelected = false;
		SettingPanel.SetActive (false);
		btn1.SetActive (false);
		steer.SetActive (false);
		tilt.SetActive (false);
	}
	public void Steer ()
	{
		Admob.Instance().removeBanner("settting");
		PlayerPrefs.SetInt ("steering",1);
		PlayerPrefs.SetInt ("button",0);
		PlayerPrefs.SetInt ("Tilt",0);
		steeringSelected = true;
		tilrSelected = false;
		SettingPanel.SetActive (false);
		btn1.SetActive (false);
		steer.SetActive (false);
		tilt.SetActive (false);
	}
	public void Tilt ()
	{
		Admob.Instance().removeBanner("settting");
		PlayerPrefs.SetInt ("Tilt",1);
		PlayerPrefs.SetInt ("button",0);
		PlayerPrefs.SetInt ("steering",0);
		tilrSelected = true;
		steeringSelected = false;
		SettingPanel.SetActive (false);
		btn1.SetActive (false);
		steer.SetActive (false);
		tilt.SetActive (false);
	}
	/// <summary>
	/// Removes the menu placements before loading the LevelSelection scene.
	/// </summary>
	public void play ()
	{
		Admob.Instance().removeBanner("main1");
		Admob.Instance().removeNativeBanner("main2");
		Application.LoadLevel ("LevelSelection");
	}
	/// <summary>
	/// Closes only the panel and its banner; the saved control scheme stays unchanged.
	/// </summary>
	public void back ()
	{
		Admob.Instance().removeBanner("settting");
		SettingPanel.SetActive (false);
	}

	/// <summary>
	/// Updates the static flag along with the listener, so the choice still holds when Awake runs
	/// after a scene load.
	/// </summary>
	public void on()
	{
		sound = true;
		AudioListener.pause = false;
		On.interactable = false;
		Off.interactable = true;
	}
	public void off()
	{
		sound = false;
		AudioListener.pause = true;
		Off.interactable = false;
		On.interactable = true;

	}

	public void PrivacyPolicy()
	{
		Application.OpenURL ("https://studio.example/p/privacy-policy.html");
	}

	public void MoreGames()
	{
		Application.OpenURL ("https://play.google.com/store/search?q=example%20studio&hl=en");
	}
	public void RateUs()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.bulldozer.driving.zombie.crusher");
	}

	/// <summary>
	/// isProcessing prevents a second capture coroutine from starting while one is still running.
	/// </summary>
	public void shareScreenshot()
	{
		if(!isProcessing){
			StartCoroutine( captureScreenshot());
		}

	}
	public IEnumerator captureScreenshot()
	{
		isProcessing = true;
		// ReadPixels needs the finished frame, so reading waits until rendering has ended.
		yield return new WaitForEndOfFrame ();
		// The size is a fraction in hundredths of a percent, e.g. 1920 wide with valueX 5000 gives
		// 1920*5000/10000 = 960 pixels; the integer division truncates.
		Texture2D screenTexture=new Texture2D(Screen.width*valueX/10000,Screen.height*valueY/10000,TextureFormat.RGB24,true);
		// Origin is startX and startY times the screen size, e.g. 0.25 of 1920 is 480; the size
		// matches the texture.
		screenTexture.ReadPixels(new Rect(Screen.width*startX,Screen.height*startY,Screen.width*valueX/10000,Screen.height*valueY/10000),0,0);
		screenTexture.Apply();  
		WWW www = new WWW("File://"+Application.persistentDataPath+"/Screenshot.png");
		Texture2D image = www.texture;
		byte[] dataToSave =screenTexture.EncodeToPNG (); 
		Destroy (screenTexture);
		Destroy (image);
		// The file is named from the local time to the second, so captures made in the same second
		// share a name.
		string destination =Path.Combine (Application.persistentDataPath,System.DateTime.Now.ToString("yyyyMMddHHmmss")+".png"); 
		File.WriteAllBytes (destination, dataToSave); 
		// The Android share intent is built only outside the editor; in the editor the PNG is just
		// written to disk.
		if(!Application.isEditor) 
		{ 
			//creating native class object 
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent"); 
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent"); 

			//calling setAction method 
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND")); 

			//Create Uri from file path
			AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse","file://"+destination);
			// set image path
			intentObject.Call <AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_STREAM"),uriObject);

			// This is the message body sent as EXTRA_TEXT; EXTRA_SUBJECT gets a separate fixed
			// line.
			string subject = "Come, Compete with me and Beat my High Score \n Bulldozer Parking\nhttps://play.google.com/store/apps/details?id=com.bulldozer.driving.zombie.crusher";

			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_TEXT"),subject);

			//setting Extra Subject 
			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_SUBJECT"),"Can you do that?"); 

			//setting the image type 
			intentObject.Call<AndroidJavaObject>("setType","image/png"); 

			//creating class instance of unity player 
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 

			//creating Current activity object 
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

			//calling the startActivity method and sharing screenshot 
			currentActivity.Call("startActivity",intentObject);
		}
		// Cleared only after the share activity is started, so shareScreenshot accepts a new
		// capture after that.
		isProcessing = false;
	}
}
