/*
 * Runs a test screen for the DirectTapPluginAndroid ad plugin. On an Android device, Start sets up
 * the plugin and shows an icon and a banner. OnEnable and OnDisable attach and detach the plugin's
 * static callbacks, and OnGUI draws a column of buttons that call the plugin's full-screen,
 * finish-screen, icon, banner and ads-icon methods. Most callbacks only write log lines, but the
 * ad-list callback stores an ad that OnGUI then offers as a Tap button. The bool fields hold the
 * next value each toggle button will pass.
 */
using System.Collections.Generic;
using UnityEngine;

public class Sample : MonoBehaviour
{

	// Display
	private bool iconVisible = false;
	/// <summary>
	/// Like iconVisible, each of these starts false and holds the value its "visible on/off" button
	/// passes next. The button flips the value after the call, so the first press passes false.
	/// </summary>
	private bool bannerVisible = false;
	private bool largeBannerVisible = false;
	private bool landscapeBannerVisible = false;

	// Stores the fetched ad from AdsIcon
	DirectTapPluginAndroid.DirectTapAd directTapAd;

	// START ->: Properties used for initiating the SDK project.

	// Your application code is given when you create an account
	private string applicationCode = "YOUR_UNITY_APPLICATION_CODE";

	// Test mode is on
	private bool testMode = true;

	// portrait (Up) : 2
	private int orientation = 2;

	// true : top-right, false : top-left
	private bool iconPosition = true;

	// true : top, false : bottom
	private bool bannerPosition = true;

	// true : top, false : bottom
	private bool largeBannerPosition = true;

	// true : top, false : bottom
	private bool landscapeBannerPosition = true;

	// <- END: Properties used for initiating the SDK project.

	/// <summary>
	/// Start is called on the frame when a script is enabled just before
	/// any of the Update methods is called the first time.
	/// </summary>
	void Start()
	{
		// Starts when running on a device -> Display ad
		// Device test version Android
		if (Application.platform == RuntimePlatform.Android && !Application.isEditor) {
			
			// Call from nonjava thread.
			AndroidJNI.AttachCurrentThread ();

			// Begin Starter
			writeLog("Start Direct-Tap SDK");
			// The starter runs before the Icon and Banner calls below. Position strings such as
			// "'top-left'" carry single quotes inside the string, the same form used by every
			// ChangePosition and SetBannerPosition call in this class.
			new DirectTapPluginAndroid.Starter(applicationCode)
				.SetIconSize(100)
				.SetIconPosition("'top-left'")
				.SetFullScreenOrientation(orientation)
				.SetTestMode(testMode)
				.Start();

			// Icon
			writeLog("Show Icon");
			// This icon is created right after the starter and uses its own size of 75, not the
			// 100 given to the starter.
			new DirectTapPluginAndroid.Icon()
				.SetRefreshTimeInterval(10000L)
				.SetIconSize(75)
				.Show();

			writeLog("Show Large Banner");
			new DirectTapPluginAndroid.Banner ()
				.SetRefreshTimeInterval (10000L)
				.Show ();

		}
	}

	/// <summary>
	/// This function is called when the object becomes enabled and active.
	/// </summary>
	void OnEnable()
	{
		writeLog("OnEnable");
		// The += subscriptions add one handler each time the object is enabled. OnDisable removes
		// the same handlers, so they do not pile up when the object is toggled.
		DirectTapPluginAndroid.onStartWaiting += DirectTapOnStartWaiting;
		DirectTapPluginAndroid.onShow += DirectTapOnShow;
		DirectTapPluginAndroid.onShowNotPossible += DirectTapOnShowNotPossible;
		DirectTapPluginAndroid.onDismiss += DirectTapOnDismiss;
		// This is plain assignment, unlike the += lines around it, so it replaces any handler
		// already held rather than adding to it.
		DirectTapPluginAndroid.isQuitOnShowNotPossible = HandleDirectTapOnShowNotPossible;
		DirectTapPluginAndroid.onReceiveAds += DirectTapOnReceiveAds;
		DirectTapPluginAndroid.onFailedToReceiveAds += DirectTapOnFailedToReceiveAds;
	}

	/// <summary>
	/// This function is called when the behaviour becomes disabled or inactive.
	/// </summary>
	void OnDisable()
	{
		writeLog("OnDisable");
		DirectTapPluginAndroid.onStartWaiting -= DirectTapOnStartWaiting;
		DirectTapPluginAndroid.onShow -= DirectTapOnShow;
		DirectTapPluginAndroid.onShowNotPossible -= DirectTapOnShowNotPossible;
		DirectTapPluginAndroid.onDismiss -= DirectTapOnDismiss;
		DirectTapPluginAndroid.isQuitOnShowNotPossible -= HandleDirectTapOnShowNotPossible;
		DirectTapPluginAndroid.onReceiveAds -= DirectTapOnReceiveAds;
		DirectTapPluginAndroid.onFailedToReceiveAds -= DirectTapOnFailedToReceiveAds;
	}

	/**
	 * The SDK notifies that it has started waiting.
	 */
	public void DirectTapOnStartWaiting()
	{
		writeLog("Start waiting");
	}

	/**
	 * Overlay display results are notified from SDK.
	 */
	public void DirectTapOnShow()
	{
		writeLog("Shown");
	}

	/**
	 * You are notified from the SDK overlay undisplayed result.
	 */
	public void DirectTapOnShowNotPossible(int cause)
	{

		// This maps the plugin's cause code to text. A code outside 0 to 3 leaves the string
		// empty, so cause 7 logs only "Can't be shown because : ".
		string causeString = string.Empty;
		switch (cause)
		{
			case 1:
				causeString = "GUI error";
				break;
			case 0:
				causeString = "No applications";
				break;
			case 2:
				causeString = "All applications installed";
				break;
			case 3:
				causeString = "Not yet fully loaded";
				break;
		}

		writeLog("Can't be shown because : " + causeString);

	}
	/// <summary>
	/// Called through isQuitOnShowNotPossible. Whatever the cause, it asks the application to quit,
	/// which Unity ignores in the editor, and then returns false.
	/// </summary>
	public bool HandleDirectTapOnShowNotPossible(int cause)
	{
		Application.Quit();
		return false;
	}

	/**
	 * You are notified from the SDK overlay end result.
	 */
	public void DirectTapOnDismiss(int cause)
	{

		// Codes 0 to 5 each have a text. Any other value leaves causeString empty, and the log
		// ends right after "Dismissed with ".
		string causeString = string.Empty;
		switch (cause)
		{
			case 0:
				causeString = "back button";
				break;
			case 1:
				causeString = "close button";
				break;
			case 2:
				causeString = "finish button";
				break;
			case 5:
				causeString = "download";
				break;
			case 4:
				causeString = "open url";
				break;
			case 3:
				causeString = "outside";
				break;
		}

		writeLog("Dismissed with " + causeString);
	}

	/// <summary>
	/// Called by onReceiveAds after the Get AdsIcon button's request. Only the first ad in the list
	/// is kept, replacing any earlier one, and OnGUI shows a Tap button for it while the field is
	/// not null.
	/// </summary>
	public void DirectTapOnReceiveAds(List<DirectTapPluginAndroid.DirectTapAd> listAds)
	{
		// Stores the fetched DirectTapAd
		directTapAd = listAds[0];
	}

	public void DirectTapOnFailedToReceiveAds(int cause)
	{
		// Only codes 0 and 2 have names. Code 1 or any other value logs an empty reason.
		string causeString = string.Empty;
		switch (cause)
		{
			case 0:
				causeString = "no application";
				break;
			case 2:
				causeString = "applications all installed";
				break;
		}

		writeLog("onFailedToReceiveAds because " + causeString);
	}

	private void writeLog(string log)
	{
		// Every log line from this class carries the same prefix, so all of them can be filtered
		// together in the device log.
		Debug.Log("DIRECTTAP_UNITY " + log);
	}

	/// <summary>
	/// OnGUI is called for rendering and handling GUI events.
	/// </summary>
	void OnGUI()
	{
		// OnGUI can run several times per frame, once per GUI event, so the style and every Rect
		// are rebuilt on each call instead of being stored.
		GUIStyle guiStyle = new GUIStyle();
		guiStyle.alignment = TextAnchor.MiddleCenter;
		guiStyle.normal.textColor = Color.white;
		guiStyle.wordWrap = true;

		// Each row moves down by intarval from the title at y 50. The 25 fixed buttons end at 50 +
		// 25 × 60 = 1550, and the optional Tap button sits at 1610.
		float intarval = 60;

		float buttonWidth = 300;
		float buttonHeight = 40;

		// start position
		float pointY = 50;


		// This centres the 300-wide column. Screen.width / 2 is integer division, so a 721-pixel
		// screen gives 360 − 150 = 210.
		float pointX = (Screen.width/2) - (buttonWidth/2);
		GUI.Label(new Rect(pointX, pointY, buttonWidth, buttonHeight), "DirectTap Unity Sample App",guiStyle);

		pointY += intarval;
		// GUI.Button returns true only for the event in which the click completes, so each block
		// makes its plugin call once per press.
		if(GUI.Button(new Rect(pointX, pointY, buttonWidth, buttonHeight), "Show FullScreen"))
		{
			writeLog("Show FullScreen overlay");
			new DirectTapPluginAndroid.FullScreen().SetUseListener(true).SetNoWait(false).Show();
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX, pointY, buttonWidth, buttonHeight), "Show FullScreen No Wait"))
		{
			writeLog("Show FullScreen overlay No Wait");
			new DirectTapPluginAndroid.FullScreen().SetUseListener(true).SetNoWait(true).Show();
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX, pointY, buttonWidth, buttonHeight), "Show FinishScreen"))
		{
			writeLog("Show FinishScreen overlay");
			new DirectTapPluginAndroid.FinishScreen().SetUseListener(true).SetNoWait(false).Show();
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX, pointY, buttonWidth, buttonHeight), "Show FinishScreen No Wait"))
		{
			writeLog("Show FinishScreen overlay No Wait");
			new DirectTapPluginAndroid.FinishScreen().SetUseListener(true).SetNoWait(true).Show();
		}

		pointY += intarval;
		// Rows are staggered sideways: icon, large-banner and ads-icon rows sit 20 pixels left of
		// pointX, and banner and landscape-banner rows sit 20 pixels right.
		if(GUI.Button(new Rect(pointX - 20, pointY, buttonWidth, buttonHeight), "Show Icon"))
		{
			writeLog("Show Icon");
			new DirectTapPluginAndroid.Icon().Show();
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX - 20, pointY, buttonWidth, buttonHeight), "Make Icon visible on/off"))
		{
			writeLog("Make Icon visible " + iconVisible);
			DirectTapPluginAndroid.Icon.MakeVisible(iconVisible);
			iconVisible = !iconVisible;
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX - 20, pointY, buttonWidth, buttonHeight), "Change Icon position"))
		{
			writeLog("Change Icon position " + iconPosition);
			// iconPosition starts true, so the first press sends "'top-right'", the second sends
			// "'top-left'", and the pattern repeats.
			DirectTapPluginAndroid.Icon.ChangePosition(iconPosition ? "'top-right'" : "'top-left'");
			iconPosition = !iconPosition;
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX - 20, pointY, buttonWidth, buttonHeight), "Dismiss Icon"))
		{
			writeLog("Dismiss Icon");
			DirectTapPluginAndroid.Icon.Dismiss();
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX - 20, pointY, buttonWidth, buttonHeight), "Refresh Icon"))
		{
			writeLog("Refresh Icon");
			DirectTapPluginAndroid.Icon.Refresh();
		}


		// Banner methods
		pointY += intarval;
		if(GUI.Button(new Rect(pointX + 20, pointY, buttonWidth, buttonHeight), "Show Banner"))
		{
			writeLog("Show Banner");
			new DirectTapPluginAndroid.Banner()
				.SetBannerPosition("'top'")
					.Show();
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX + 20, pointY, buttonWidth, buttonHeight), "Make Banner visible on/off"))
		{
			writeLog("Make Banner visible");
			DirectTapPluginAndroid.Banner.MakeVisible(bannerVisible);
			bannerVisible = !bannerVisible;
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX + 20, pointY, buttonWidth, buttonHeight), "Change Banner position"))
		{
			writeLog("Change Banner position " + bannerPosition);
			// This alternates the same way as the icon position, "'top'" first and then
			// "'bottom'". The large and landscape banner rows do the same with their own flags.
			DirectTapPluginAndroid.Banner.ChangePosition(bannerPosition ? "'top'" : "'bottom'");
			bannerPosition = !bannerPosition;
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX + 20, pointY, buttonWidth, buttonHeight), "Dismiss Banner"))
		{
			writeLog("Dismiss Banner");
			DirectTapPluginAndroid.Banner.Dismiss();
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX + 20, pointY, buttonWidth, buttonHeight), "Refresh Banner"))
		{
			writeLog("Refresh Banner");
			DirectTapPluginAndroid.Banner.Refresh();
		}


		// Large Banner methods
		pointY += intarval;
		if(GUI.Button(new Rect(pointX - 20, pointY, buttonWidth, buttonHeight), "Show LargeBanner"))
		{
			writeLog("Show LargeBanner");
			new DirectTapPluginAndroid.LargeBanner()
				.SetBannerPosition("'top'")
					.Show();
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX - 20, pointY, buttonWidth, buttonHeight), "Make LargeBanner visible on/off"))
		{
			writeLog("Make LargeBanner visible");
			DirectTapPluginAndroid.LargeBanner.MakeVisible(largeBannerVisible);
			largeBannerVisible = !largeBannerVisible;
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX - 20, pointY, buttonWidth, buttonHeight), "Change LargeBanner position"))
		{
			writeLog("Change LargeBanner position " + largeBannerPosition);
			DirectTapPluginAndroid.LargeBanner.ChangePosition(largeBannerPosition ? "'top'" : "'bottom'");
			largeBannerPosition = !largeBannerPosition;
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX - 20, pointY, buttonWidth, buttonHeight), "Dismiss LargeBanner"))
		{
			writeLog("Dismiss LargeBanner");
			DirectTapPluginAndroid.LargeBanner.Dismiss();
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX - 20, pointY, buttonWidth, buttonHeight), "Refresh LargeBanner"))
		{
			writeLog("Refresh LargeBanner");
			DirectTapPluginAndroid.LargeBanner.Refresh();
		}


		// Landscape Banner methods
		pointY += intarval;
		if(GUI.Button(new Rect(pointX + 20, pointY, buttonWidth, buttonHeight), "Show LandscapeBanner"))
		{
			writeLog("Show LandscapeBanner");
			new DirectTapPluginAndroid.LandscapeBanner()
				.SetBannerPosition("'top'")
					.Show();
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX + 20, pointY, buttonWidth, buttonHeight), "Make LandscapeBanner visible on/off"))
		{
			writeLog("Make LandscapeBanner visible");
			DirectTapPluginAndroid.LandscapeBanner.MakeVisible(landscapeBannerVisible);
			landscapeBannerVisible = !landscapeBannerVisible;
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX + 20, pointY, buttonWidth, buttonHeight), "Change LandscapeBanner position"))
		{
			writeLog("Change LandscapeBanner position " + landscapeBannerPosition);
			DirectTapPluginAndroid.LandscapeBanner.ChangePosition(landscapeBannerPosition ? "'top'" : "'bottom'");
			landscapeBannerPosition = !landscapeBannerPosition;
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX + 20, pointY, buttonWidth, buttonHeight), "Dismiss LandscapeBanner"))
		{
			writeLog("Dismiss LandscapeBanner");
			DirectTapPluginAndroid.LandscapeBanner.Dismiss();
		}

		pointY += intarval;
		if(GUI.Button(new Rect(pointX + 20, pointY, buttonWidth, buttonHeight), "Refresh LandscapeBanner"))
		{
			writeLog("Refresh LandscapeBanner");
			DirectTapPluginAndroid.LandscapeBanner.Refresh();
		}


		// AdsIcon methods
		pointY += intarval;
		if(GUI.Button(new Rect(pointX - 20, pointY, buttonWidth, buttonHeight), "Get AdsIcon"))
		{
			writeLog("Get AdsIcon");

			// It is necessary to set the value to null
			directTapAd = null;

			// Clearing directTapAd first hides the Tap button until onReceiveAds delivers a new
			// list. Get returns nothing here, and the ad arrives only through that callback.
			new DirectTapPluginAndroid.AdsIcon().Get();
		}

		// Display Tap button once a directTapAd is available
		if (directTapAd != null)
		{
			pointY += intarval;
			// The label shows the stored ad's Name. The field is cleared after Tap, so each
			// fetched ad can be tapped once before another Get is needed.
			if(GUI.Button(new Rect(pointX - 20, pointY, buttonWidth, buttonHeight), "Tap " + directTapAd.Name))
			{
				writeLog("Click on " + directTapAd.Name);
				directTapAd.Tap();

				// It is necessary to set the value to null
				directTapAd = null;
			}
		}


	}

	/// <summary>
	/// Unity reports the Android back key as Escape. On key release this makes the same call as the
	/// "Show FinishScreen No Wait" button.
	/// </summary>
	void Update(){
		// Update is called every frame, if the MonoBehaviour is enabled.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			// When user presses the back button
			writeLog("Show FinishScreen overlay No Wait when back is pressed");
			new DirectTapPluginAndroid.FinishScreen().SetUseListener(true).SetNoWait(true).Show();
		}

	}
}
