/*
 * Shows a timed full-screen ad. Enabling the component saves and then pauses and mutes the audio,
 * adds an ad component and starts the clock. Disabling it by any path destroys that ad, restores
 * the audio and fires Global's OnAdExit. FixedUpdate ends the ad after durationInSeconds while
 * fading the countdown. OnGUI draws a fallback ad, a dark frame around the ad, the countdown and a
 * close button.
 */
using UnityEngine;
using GameAdTrading;

public class Timer : MonoBehaviour
{
	public float durationInSeconds = 30f;
	public GUIStyle myStyle = new GUIStyle();
		
	private float startTime;
	bool barBool = false;
	bool listening = false;
	private float volume = 1f;

	public Texture2D closeBtn;
	private Texture2D myBackground;

	public Texture2D defaultAd;

	private AdSpaceGUIComponent ad;

	// Use this for initialization
	void Start () {
	}
	void OnEnable()
	{
		volume = AudioListener.volume;
		// Saved before pausing so OnDisable can restore the earlier pause state and volume.
		listening = !AudioListener.pause;

		startTime = Time.time;
		ad = gameObject.AddComponent<AdSpaceGUIComponent>();
		ad.AdSpaceEnvironment = AdEnvironment.Share;
		ad.AdSpaceFormat = AdFormat.Landscape;
		ad.texture = defaultAd;
		ad.Initialize = true;

		try{
			AudioListener.pause = true;
			AudioListener.volume = 0f;
		}catch{}

		if(!myBackground)
		{
			myBackground = new Texture2D(1,1);
			myBackground.SetPixel(0,0,new Color(0f,0f,0f,0.8f));
			myBackground.Apply();
		}

		Rect pos = ad.GetAdSpace.GetGUIScreenRect();
		// Fractions of the screen: at 1280x720 with a 600x100 ad, x=(640-300)/1280≈0.27 and
		// y=(630-100)/720≈0.74.
		gameObject.transform.position = new Vector3((Screen.width/2 - pos.width/2f) / Screen.width, (7*Screen.height/8-pos.height) / Screen.height);
	}

	void FixedUpdate()
	{
		if (Time.time - startTime >= durationInSeconds) {
			print ("Time up!");
			enabled = false;
		}

		// Fades the countdown from 1 to 0: 12 s into a 30 s run gives 18/30 = 0.6.
		float alpha = (startTime+durationInSeconds-Time.time)/durationInSeconds;

		Color currentColor = new Color(1f,1f,1f,alpha);
		myStyle.normal.textColor = currentColor;
	}

	void OnGUI () {

		Rect pos = ad.GetAdSpace.GetGUIScreenRect();
		if(!ad.GetAdSpace.HasAdContent())
		{
			GUI.DrawTexture(pos,defaultAd);
			if(GUI.Button(pos,"",GUIStyle.none))
			{
				FOG.API.GoToMore();
			}
		}
		if(myBackground)
		{
			// Four strips dim everything except the ad rectangle.
			GUI.DrawTexture(new Rect(0,0,Screen.width,pos.yMin),myBackground);
			GUI.DrawTexture(new Rect(0,pos.yMax,Screen.width,Screen.height-pos.yMax),myBackground);

			GUI.DrawTexture(new Rect(0,pos.yMin,pos.xMin,pos.height),myBackground);
			GUI.DrawTexture(new Rect(pos.xMax,pos.yMin,Screen.width-pos.xMax,pos.height),myBackground);
		}

		GUI.Label(new Rect(0,0,Screen.width,100), ((int)(startTime+durationInSeconds-Time.time)).ToString(),myStyle);

		// myStyle is shared with the countdown, so its settings are restored after this label.
		int oldFontSize = myStyle.fontSize;
		myStyle.fontSize = 30;
		TextAnchor oldAnchor = myStyle.alignment;
		myStyle.alignment = TextAnchor.MiddleCenter;
		Vector2 oldContentOffset = myStyle.contentOffset;
		myStyle.contentOffset = Vector2.zero;
		GUI.Label(new Rect(0,(Screen.height-50)-50-25,Screen.width,50), "This is an ad.\nClosing it does not affect your game.",myStyle);
		myStyle.fontSize = oldFontSize;
		myStyle.alignment = oldAnchor;
		myStyle.contentOffset = oldContentOffset;

		if(GUI.Button(new Rect(Screen.width-30,0,30,30),closeBtn,GUIStyle.none))
			enabled = false;
	}

	void OnDisable()
	{
		GameObject.Destroy(ad);
		
		try{
			AudioListener.volume = volume;
			AudioListener.pause = !listening;
		}catch{}

		Global.myInstance.OnAdExit.Invoke();
	}
}
