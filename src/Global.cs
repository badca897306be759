using UnityEngine;

/// <summary>
/// Kept across level loads: the edition's IDs that Global_IDs copies in, the services started with
/// them, the interstitials shown by the Timer overlay on the same object, and the in-house ad.
/// </summary>
public class Global : MonoBehaviour
{
	public static Global myInstance;
	/// <summary>
	/// Screen width over the 1280 pixels that the menu layout is drawn for.
	/// </summary>
	public static float aspect = 1f;

	public string AppleAdmob = "";
	public string AppleAnalyticsApp = "";
	public string AppleAnalyticsID = "";

	public string GooglePlayAdmob = "";
	public string GooglePlayAnalyticsApp = "";
	public string GooglePlayAnalyticsID = "";

	public string AmazonAdmob = "";
	public string AmazonAnalyticsApp = "";
	public string AmazonAnalyticsID = "";

	public string WindowsAdmob = "";
	public string WindowsAnalyticsApp = "";
	public string WindowsAnalyticsID = "";

	public string MoreGamersID = "";

	/// <summary>
	/// Called when an interstitial closes, or at once when none is ready.
	/// </summary>
	public System.Action OnAdExit;

	public Texture2D inHouseAd;

	private int interstitials = 0;

	/// <summary>
	/// The first copy is kept for the whole run; a later copy destroys itself, as BrandingBar does.
	/// </summary>
	void Awake()
	{
		if (myInstance)
		{
			GameObject.Destroy(gameObject);
			return;
		}
		myInstance = this;
		aspect = Screen.width / 1280f;
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// No analytics service can be had here, so the IDs that it starts with are logged.
	/// </summary>
	public void setAnalytics()
	{
		Debug.Log("Global: analytics with Apple " + AppleAnalyticsID + " " + AppleAnalyticsApp
			+ ", Google Play " + GooglePlayAnalyticsID + " " + GooglePlayAnalyticsApp
			+ ", Amazon " + AmazonAnalyticsID + " " + AmazonAnalyticsApp
			+ ", Windows " + WindowsAnalyticsID + " " + WindowsAnalyticsApp);
	}

	/// <summary>
	/// No MoreGamers service can be had here, so the ID that it starts with is logged.
	/// </summary>
	public void setMoreGamers()
	{
		Debug.Log("Global: MoreGamers with " + MoreGamersID);
	}

	public static void LoadInterstitial(int count)
	{
		myInstance.interstitials = count;
		Debug.Log("Global: loading " + count + " interstitial from Admob " + myInstance.AppleAdmob + " "
			+ myInstance.GooglePlayAdmob + " " + myInstance.AmazonAdmob + " " + myInstance.WindowsAdmob);
	}

	/// <summary>
	/// Shows a ready interstitial in the Timer overlay, which fires OnAdExit when it closes; with
	/// none ready, OnAdExit fires at once.
	/// </summary>
	public static void ShowInterstitial()
	{
		if (myInstance.interstitials > 0)
		{
			myInstance.interstitials--;
			myInstance.GetComponent<Timer>().enabled = true;
		}
		else
		{
			myInstance.OnAdExit.Invoke();
		}
	}

	/// <summary>
	/// Draws the in-house ad in r; a click on it opens more games. The impression is logged while
	/// shown is false, and the returned true is passed back as shown on the next call.
	/// </summary>
	public static bool drawInHouseAd(Rect r, bool shown)
	{
		GUI.DrawTexture(r, myInstance.inHouseAd);
		if (GUI.Button(r, "", GUIStyle.none))
		{
			FOG.API.GoToMore();
		}
		if (!shown)
		{
			Debug.Log("Global: in-house ad shown");
		}
		return true;
	}
}
