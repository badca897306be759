/*
 * Picks one of three sets of ad, analytics and store IDs by the Game mode and pushes it into the
 * shared Global instance and the BrandingBar. Update waits until Global.myInstance exists, then
 * runs adjustIDs once, asks Global for an interstitial and disables itself. adjustIDs sets
 * Global's fields directly but writes the bar's private fields by reflection. It then calls
 * Global's setAnalytics and setMoreGamers and enables the bar, so a bar left disabled in the scene
 * starts with the new values.
 */
using UnityEngine;

public class Global_IDs : MonoBehaviour
{
	/// <summary>
	/// Unity stores the chosen value by its integer position, so reordering Classic, Invasion and
	/// Modern changes which set already saved scenes pick.
	/// </summary>
	public enum Mode {Classic, Invasion, Modern}
	public Mode Game;

	/// <summary>
	/// Optional; when unassigned, the Global IDs are still copied, but writing the bar's fields and
	/// enabling it are skipped.
	/// </summary>
	public BrandingBar bar;

	/// <summary>
	/// Each group uses the same pattern of mode prefix, platform and field, and each field maps one
	/// to one onto a Global or BrandingBar field in adjustIDs.
	/// </summary>
	[Header("Classic")]
	public string ClassicAppleAdmob = "";
	public string ClassicAppleAnalyticsID = "";
	public string ClassicAppleAnalyticsApp = "";

	public string ClassicGooglePlayAdmob = "";
	public string ClassicGooglePlayAnalyticsID = "";
	public string ClassicGooglePlayAnalyticsApp = "";

	public string ClassicAmazonAdmob = "";
	public string ClassicAmazonAnalyticsID = "";
	public string ClassicAmazonAnalyticsApp = "";

	public string ClassicWindowsAdmob = "";
	public string ClassicWindowsAnalyticsID = "";
	public string ClassicWindowsAnalyticsApp = "";

	/// <summary>
	/// MoreGamersID goes to Global; the WebID and WebURL fields and the four store URLs go only to
	/// the BrandingBar.
	/// </summary>
	public string ClassicMoreGamersID = "";
	public string ClassicWebID = "";
	public string ClassicWebURL = "";
	public string ClassicGooglePlayURL = "";
	public string ClassicAppleURL = "";
	public string ClassicAmazonURL = "";
	public string ClassicWindowsPhoneURL = "";

	[Header("Modern")]
	public string ModernAppleAdmob = "";
	public string ModernAppleAnalyticsID = "";
	public string ModernAppleAnalyticsApp = "";

	public string ModernGooglePlayAdmob = "";
	public string ModernGooglePlayAnalyticsID = "";
	public string ModernGooglePlayAnalyticsApp = "";

	public string ModernAmazonAdmob = "";
	public string ModernAmazonAnalyticsID = "";
	public string ModernAmazonAnalyticsApp = "";

	public string ModernWindowsAdmob = "";
	public string ModernWindowsAnalyticsID = "";
	public string ModernWindowsAnalyticsApp = "";

	public string ModernMoreGamersID = "";
	public string ModernWebID = "";
	public string ModernWebURL = "";
	public string ModernGooglePlayURL = "";
	public string ModernAppleURL = "";
	public string ModernAmazonURL = "";
	public string ModernWindowsPhoneURL = "";

	[Header("Invasion")]
	public string InvasionAppleAdmob = "";
	public string InvasionAppleAnalyticsID = "";
	public string InvasionAppleAnalyticsApp = "";

	public string InvasionGooglePlayAdmob = "";
	public string InvasionGooglePlayAnalyticsID = "";
	public string InvasionGooglePlayAnalyticsApp = "";

	public string InvasionAmazonAdmob = "";
	public string InvasionAmazonAnalyticsID = "";
	public string InvasionAmazonAnalyticsApp = "";

	public string InvasionWindowsAdmob = "";
	public string InvasionWindowsAnalyticsID = "";
	public string InvasionWindowsAnalyticsApp = "";

	public string InvasionMoreGamersID = "";
	public string InvasionWebID = "";
	public string InvasionWebURL = "";
	public string InvasionGooglePlayURL = "";
	public string InvasionAppleURL = "";
	public string InvasionAmazonURL = "";
	public string InvasionWindowsPhoneURL = "";

	/// <summary>
	/// The three branches differ only in the prefix they read from. A Game value matched by none of
	/// them leaves every field unchanged but still runs the calls at the end. A field added to one
	/// group needs the matching line in all three branches.
	/// </summary>
	void adjustIDs()
	{
		if(Game == Mode.Classic)
		{
			Global.myInstance.AppleAdmob = ClassicAppleAdmob;
			Global.myInstance.AppleAnalyticsApp = ClassicAppleAnalyticsApp;
			Global.myInstance.AppleAnalyticsID = ClassicAppleAnalyticsID;

			Global.myInstance.GooglePlayAdmob = ClassicGooglePlayAdmob;
			Global.myInstance.GooglePlayAnalyticsApp = ClassicGooglePlayAnalyticsApp;
			Global.myInstance.GooglePlayAnalyticsID = ClassicGooglePlayAnalyticsID;

			Global.myInstance.AmazonAdmob = ClassicAmazonAdmob;
			Global.myInstance.AmazonAnalyticsApp = ClassicAmazonAnalyticsApp;
			Global.myInstance.AmazonAnalyticsID = ClassicAmazonAnalyticsID;

			Global.myInstance.WindowsAdmob = ClassicWindowsAdmob;
			Global.myInstance.WindowsAnalyticsApp = ClassicWindowsAnalyticsApp;
			Global.myInstance.WindowsAnalyticsID = ClassicWindowsAnalyticsID;

			Global.myInstance.MoreGamersID = ClassicMoreGamersID;

			// Unity treats an object used as a bool as false when the reference is unset or its
			// object has been destroyed.
			if (bar)
			{
				// GetField looks up a private instance field by its name as a string. If a
				// BrandingBar field is renamed, GetField returns null and SetValue throws. Update
				// then never reaches its last line, so it fails again every frame.
				typeof(BrandingBar).GetField("uniqueGameId",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,ClassicWebID);
				// gameName, which BrandingBar.Start passes to FOG.API.setGameName, receives the
				// mode's WebURL value.
				typeof(BrandingBar).GetField("gameName",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,ClassicWebURL);
				// The store fields feed the ShopButton list that BrandingBar.Start builds, so
				// values written after Start has run do not reach the buttons.
				typeof(BrandingBar).GetField("googleMoreGames",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,ClassicGooglePlayURL);
				typeof(BrandingBar).GetField("iOSMoreGames",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,ClassicAppleURL);
				typeof(BrandingBar).GetField("amazonMoreGames",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,ClassicAmazonURL);
				typeof(BrandingBar).GetField("windowsMoreGames",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,ClassicWindowsPhoneURL);
				}
		}
		else if(Game == Mode.Modern)
		{
			Global.myInstance.AppleAdmob = ModernAppleAdmob;
			Global.myInstance.AppleAnalyticsApp = ModernAppleAnalyticsApp;
			Global.myInstance.AppleAnalyticsID = ModernAppleAnalyticsID;
			
			Global.myInstance.GooglePlayAdmob = ModernGooglePlayAdmob;
			Global.myInstance.GooglePlayAnalyticsApp = ModernGooglePlayAnalyticsApp;
			Global.myInstance.GooglePlayAnalyticsID = ModernGooglePlayAnalyticsID;
			
			Global.myInstance.AmazonAdmob = ModernAmazonAdmob;
			Global.myInstance.AmazonAnalyticsApp = ModernAmazonAnalyticsApp;
			Global.myInstance.AmazonAnalyticsID = ModernAmazonAnalyticsID;
			
			Global.myInstance.WindowsAdmob = ModernWindowsAdmob;
			Global.myInstance.WindowsAnalyticsApp = ModernWindowsAnalyticsApp;
			Global.myInstance.WindowsAnalyticsID = ModernWindowsAnalyticsID;
			
			Global.myInstance.MoreGamersID = ModernMoreGamersID;
			
			if (bar)
			{
				typeof(BrandingBar).GetField("uniqueGameId",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,ModernWebID);
				typeof(BrandingBar).GetField("gameName",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,ModernWebURL);
				typeof(BrandingBar).GetField("googleMoreGames",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,ModernGooglePlayURL);
				typeof(BrandingBar).GetField("iOSMoreGames",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,ModernAppleURL);
				typeof(BrandingBar).GetField("amazonMoreGames",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,ModernAmazonURL);
				typeof(BrandingBar).GetField("windowsMoreGames",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,ModernWindowsPhoneURL);
			}
		}
		else if(Game == Mode.Invasion)
		{
			Global.myInstance.AppleAdmob = InvasionAppleAdmob;
			Global.myInstance.AppleAnalyticsApp = InvasionAppleAnalyticsApp;
			Global.myInstance.AppleAnalyticsID = InvasionAppleAnalyticsID;
			
			Global.myInstance.GooglePlayAdmob = InvasionGooglePlayAdmob;
			Global.myInstance.GooglePlayAnalyticsApp = InvasionGooglePlayAnalyticsApp;
			Global.myInstance.GooglePlayAnalyticsID = InvasionGooglePlayAnalyticsID;
			
			Global.myInstance.AmazonAdmob = InvasionAmazonAdmob;
			Global.myInstance.AmazonAnalyticsApp = InvasionAmazonAnalyticsApp;
			Global.myInstance.AmazonAnalyticsID = InvasionAmazonAnalyticsID;
			
			Global.myInstance.WindowsAdmob = InvasionWindowsAdmob;
			Global.myInstance.WindowsAnalyticsApp = InvasionWindowsAnalyticsApp;
			Global.myInstance.WindowsAnalyticsID = InvasionWindowsAnalyticsID;
			
			Global.myInstance.MoreGamersID = InvasionMoreGamersID;
			
			if (bar)
			{
				typeof(BrandingBar).GetField("uniqueGameId",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,InvasionWebID);
				typeof(BrandingBar).GetField("gameName",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,InvasionWebURL);
				typeof(BrandingBar).GetField("googleMoreGames",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,InvasionGooglePlayURL);
				typeof(BrandingBar).GetField("iOSMoreGames",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,InvasionAppleURL);
				typeof(BrandingBar).GetField("amazonMoreGames",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,InvasionAmazonURL);
				typeof(BrandingBar).GetField("windowsMoreGames",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bar,InvasionWindowsPhoneURL);
			}
		}
		
		// Runs after every field is copied, so anything these calls read from Global already holds
		// the selected mode's values.
		Global.myInstance.setAnalytics();
		Global.myInstance.setMoreGamers();
		// Unity runs BrandingBar.Start, which initialises the API with uniqueGameId and gameName,
		// on the first frame the component is enabled. A bar disabled in the scene therefore
		// starts here with the values just written.
		if (bar)
			bar.enabled = true;
	}

	/// <summary>
	/// Runs once per enable: it polls until Global.myInstance is available, then configures
	/// everything and switches itself off.
	/// </summary>
	void Update () {
		// Returning before enabled is cleared makes this check repeat every frame until Global
		// exists.
		if (!Global.myInstance)
			return;

		adjustIDs();
	
		// Called only after Global exists and adjustIDs has finished.
		Global.LoadInterstitial(1);
	
		// Stops further Update calls; enabling the component again would rerun adjustIDs on the
		// next frame.
		enabled = false;
	}
}
