/*
 * Drives the main menu. Start restores control settings from PlayerPrefs, reconfigures spawners
 * and lighting for the chosen GameMode, applies mode fonts and lays out rectangles scaled by
 * Global.aspect. Each OnGUI frame draws the in-house ad, then either the menu buttons or the
 * tutorial window. Play registers OnAdDismissed as the ad-exit callback and shows an interstitial;
 * that callback loads the mode's scene and calls LoadInterstitial again.
 */
using UnityEngine;
using elblabs.Http;
using Mode = Global_IDs.Mode;

public class Mainmeu : MonoBehaviour
{
	
	public GUISkin skin;
	public Texture2D Logo;
	public Mode GameMode;
	public Texture2D upIsUp;
	public Texture2D upIsDown;
	public Texture2D upIsUpPressed;
	public Texture2D upIsDownPressed;
	public Material sunny;
	public GameObject light;
	public GameObject jetFriends;
	public GameObject[] enemies;
	public Font[] fonts;
	/// <summary>
	/// When true, OnGUI shows the tutorial window and the alternate logo position instead of the
	/// menu buttons.
	/// </summary>
	bool tutorialOn = false;
	public string instructions;
	Rect invertR = new Rect();
	Rect logoR = new Rect();
	Rect adR = new Rect();
	Rect button1R = new Rect();
	Rect tutorialR = new Rect();
	Rect tutorialPopupR = new Rect();
	Rect logoR2 = new Rect();
	/// <summary>
	/// Set in Start; setFonts reads GameMode and fonts through it, so a call before Start throws
	/// inside the outer try and is silently caught.
	/// </summary>
	public static Mainmeu myInstance;
	/// <summary>
	/// Vertical spacing between stacked buttons, scaled once in Start, so at aspect 1.5 it becomes
	/// 105.
	/// </summary>
	float buttonGap = 70f;
	bool inHouseAdShown = false;
	
	void Start(){
		skin.label.fontSize = (int)(20f*Global.aspect);
		skin.button.fontSize = (int)(30f*Global.aspect);
		// Style 0 is the normal-Y look and style 1 the inverted look; OnGUI picks one by
		// PlayerController.invertY.
		skin.customStyles[0].normal.background = upIsUp;
		skin.customStyles[0].hover.background = upIsUpPressed;
		skin.customStyles[0].active.background = upIsUpPressed;
		skin.customStyles[1].normal.background = upIsDown;
		skin.customStyles[1].hover.background = upIsDownPressed;
		skin.customStyles[1].active.background = upIsDownPressed;
		// Only a stored 1 means true; a missing key reads as the default 0.
		if(PlayerPrefs.GetInt("invert",0) == 1){
			PlayerController.invertY = true;
		}else{
			PlayerController.invertY = false;
		}
		
		if(PlayerPrefs.GetInt("simples",0) == 1){
			PlayerController.simples = true;
		}else{
			PlayerController.simples = false;
		}
	
		// Classic and any other mode leave the scene as it is; Invasion and Modern replace the
		// first prefab of the spawners named SpawnerEnemy and SpawnerFriend.
		switch(GameMode){
		case Mode.Invasion:
			GameObject.Find("SpawnerEnemy").GetComponent<EnemySpawner>().Objectman[0] = enemies[1];
			GameObject.Find("SpawnerFriend").GetComponent<EnemySpawner>().Objectman[0] = jetFriends;
			break;
		case Mode.Modern:
			RenderSettings.skybox = sunny;
			RenderSettings.fogColor = new Color32(59, 68, 79, 255);
			RenderSettings.ambientLight = new Color32(41, 75, 109, 255);
			GameObject.Find("SpawnerEnemy").GetComponent<EnemySpawner>().Objectman[0] = enemies[0];
			GameObject.Find("SpawnerFriend").GetComponent<EnemySpawner>().Objectman[0] = jetFriends;
			if(light){
				light.SetActive(true);
			}
			break;
		}
		
		myInstance = this;
		setFonts(skin);
		buttonGap *= Global.aspect;
		logoR = new Rect(Screen.width / 2 - 175f*Global.aspect, 10f*Global.aspect, 350f*Global.aspect, 175f*Global.aspect);
		// The ad box is centered in the left half of the screen; at width 1280 and aspect 1, x is
		// (640 - 250) / 2 = 195.
		adR = new Rect((Screen.width/2 - 250f*Global.aspect) / 2, Screen.height/2 - 60*Global.aspect, 250*Global.aspect, 250f*Global.aspect);
		// Play is centered in the right half, 105 scaled pixels above the ad box's center;
		// Controls sits one buttonGap lower and the invert toggle two gaps plus 10 lower.
		button1R = new Rect(Screen.width/2 + (Screen.width/2 - 300f*Global.aspect) / 2, adR.center.y - 105*Global.aspect, 300f*Global.aspect, 80f*Global.aspect);
		invertR = new Rect(button1R.center.x - (75f*Global.aspect)/2, button1R.yMin + 2*buttonGap +10f*Global.aspect, 75f*Global.aspect, 75f*Global.aspect);
		// Same size as logoR, but centered over the ad box for the tutorial view.
		logoR2 = new Rect(adR.center.x - logoR.width / 2, logoR.yMin, logoR.width, logoR.height);
		
		Global.LoadInterstitial(1);
	}
	
	public static void setFonts(GUISkin skin){
		try{
			// Invasion uses font 2, Modern font 1 and every other mode font 0; an inner catch
			// skips assignment when the array is too short.
			switch(myInstance.GameMode){
			case Mode.Invasion:
				try{
					skin.font = myInstance.fonts[2];
				skin.button.font = myInstance.fonts[2];
				skin.label.font = myInstance.fonts[2];
				}catch{}
				break;
			case Mode.Modern:
				try{
					skin.font = myInstance.fonts[1];
					skin.button.font = myInstance.fonts[1];
					skin.label.font = myInstance.fonts[1];
				}catch{}
				break;
			default:
				try{
					skin.font = myInstance.fonts[0];
					skin.button.font = myInstance.fonts[0];
					skin.label.font = myInstance.fonts[0];
				}catch{}
				break;
			}
		}catch{}
	}
	
	void Update()
	{
		// Polled every frame, so holding Escape quits immediately.
		if (Input.GetKey(KeyCode.Escape)) 
		{
			Application.Quit();
		}
	}
	
	public void OnGUI()
	{
		if(skin){
			GUI.skin = skin;
		}
	
		// The returned value is kept between frames and passed back on the next call.
		inHouseAdShown = Global.drawInHouseAd(adR, inHouseAdShown);
		if(tutorialOn == false){
			GUI.DrawTexture(logoR, Logo);
			if(GUI.Button(button1R, "Play")){
				// OnAdDismissed clears this callback itself before loading the scene.
				Global.myInstance.OnAdExit = OnAdDismissed;
				Global.ShowInterstitial();
			
			}
			
			// The label shows the current setting; a click flips it and saves it to PlayerPrefs at
			// once.
			if(GUI.Button(new Rect(button1R.xMin,button1R.yMin+buttonGap,button1R.width,button1R.height), "Controls: " + (PlayerController.simples ? "Simple" : "Hard"))){
				if(PlayerController.simples){
					PlayerController.simples = false;
				}else{
					PlayerController.simples = true;
				}
				PlayerPrefs.SetInt("simples", PlayerController.simples ? 1:0);
				PlayerPrefs.Save();
			}
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			// Image-only toggle whose style reflects the current invertY state.
			if(GUI.Button(invertR, "", PlayerController.invertY ? GUI.skin.customStyles[1]:GUI.skin.customStyles[0])){
				if(PlayerController.invertY){
					PlayerController.invertY = false;
				}else{
					PlayerController.invertY = true;
				}
				PlayerPrefs.SetInt("invert", PlayerController.invertY ? 1:0);
				PlayerPrefs.Save();
			}
			
		}else{
			GUI.DrawTexture(logoR2, Logo);
			GUI.Window(0, tutorialPopupR, tutorialGUI, "");
		}
		
	}
	
	public void tutorialGUI(int id){
		GUI.Label(new Rect(tutorialPopupR.width * 0.05f, tutorialPopupR.height* 0.05f, tutorialPopupR.width * 0.9f, tutorialPopupR.height* 0.9f), instructions);
	}
	
	public void OnAdDismissed(){
		// Cleared first so this handler does not stay registered for later ads.
		Global.myInstance.OnAdExit = null;
		// Maps each of the three modes to its scene name; any other value loads nothing.
		switch(GameMode){
		case Mode.Classic:
			Application.LoadLevel("Classic");
			break;
		case Mode.Invasion:
			Application.LoadLevel("Modern Invasion");
			break;
		case Mode.Modern:
			Application.LoadLevel("Modern");
			break;
		}
		Global.LoadInterstitial(1);
	}
	
	
}
