using System;
using UnityEngine;

/// <summary>
/// Adds a branding bar to the game, displaying the FOG logo and more games button.
/// </summary>
public class BrandingBar : MonoBehaviour
{
	#region Variables

	/// <summary>
	/// API the game targets.
	/// </summary>
	[SerializeField]
	private APIMode apiMode;

	/// <summary>
	/// Debug settings passed to the API
	/// </summary>
	[SerializeField]
	private bool debug;
	/// <summary>
	/// Passed to FOG.API.customID in Start.
	/// </summary>
	[SerializeField]
	private double debugUserID;

	/// <summary>
	/// Application ID supplied when registering the game
	/// </summary>
	private string applicationID = "0000001";

	/// <summary>
	/// Application Key supplied when registering the game
	/// </summary>
	private string applicationKey = "YOUR_APPLICATION_KEY";

	/// <summary>
	/// Game ID created when setting up the game
	/// </summary>
	[SerializeField]
	private string uniqueGameId = string.Empty;

	/// <summary>
	/// The name of the game
	/// </summary>
	[SerializeField]
	private string gameName = "game-clone-x";

	/// <summary>
	/// Show or hide the branding bar
	/// </summary>
	[SerializeField]
	private bool showGradiantBar = true;

	/// <summary>
	/// Use this to give you more screen resolution to play with, as game is pushed up to make room for the footer
	/// </summary>
	private bool resizeScreen = true;

	/// <summary>
	/// Load the user once the API has been initialised
	/// </summary>
	[SerializeField]
	private bool getUserOnLoad = true;

	/// <summary>
	/// URL of your Fog catalog page
	/// </summary>
	[SerializeField]
	private string moreGamesURL = "http://www.moregames.example";

	/// <summary>
	/// IDs used by the Social Buttons to open the links on each platform
	/// </summary>
	[SerializeField]
	private string googleMoreGames = string.Empty;
	[SerializeField]
	private string iOSMoreGames = string.Empty;
	[SerializeField]
	private string amazonMoreGames = "m";
	[SerializeField]
	private string windowsMoreGames = string.Empty;

	/// <summary>
	/// Enable/Disable Social buttons for each platform
	/// </summary>
	[SerializeField]
	private bool showIOS;
	[SerializeField]
	private bool showAndroid;
	[SerializeField]
	private bool showAmazon;
	[SerializeField]
	private bool showWindows;
	[SerializeField]
	private bool ShowAvatar;

	/// <summary>
	/// Size of Social Buttons
	/// </summary>
	[SerializeField]
	private int IconSize = 50;
	/// <summary>
	/// Spacing between buttons
	/// </summary>
	[SerializeField]
	private int IconSpacing = 5;

	/// <summary>
	/// Stores buttons that will be drawn to the screen
	/// </summary>
	[SerializeField]
	private ShopButton[] buttonList;

	/// <summary>
	/// Grows to the widest screen width seen and never shrinks.
	/// </summary>
	private int maxOverlay = 670;

	private Texture _overlay;
	private Texture _miniLogo;
	private Texture _moreGamesButton;

	private int _gradiantScroll = 0;

	private Texture2D gradiant;
	private Texture2D redRect;

	private GUISkin customSkin;

	private Texture miniLogo;

	/// <summary>
	/// Used for the animated logo
	/// </summary>
	private int column = 0;
	private int counter = 0;
	private int row = 13;

	private Texture _stripe;

	private Texture androidLogo;
	private Texture windowsLogo;
	private Texture iosLogo;
	private Texture amazonLogo;

	private Texture avatar;

	/// <summary>
	/// Its height on screen is set again in OnGUI, so the logo stays in the bar after Awake resizes
	/// the screen.
	/// </summary>
	private Rect miniLogoRect = new Rect(5, Screen.height - 45, 64, 45);
	#endregion

	/// <summary>
	/// Check if the prefab has been created before (used for level changes)
	/// </summary>
	private static bool isCreated = false;

	/// <summary>
	/// Reads uniqueGameId and gameName, so anything that sets those fields must do so before this
	/// runs.
	/// </summary>
	void Start()
	{
		Debug.Log("Branding Bar: Initialising API");
		FOG.API.apiMode = apiMode;
		FOG.API.Initialise(applicationID, applicationKey, uniqueGameId, loginUser);
		FOG.API.setGameName(gameName);
		FOG.API.customID = debugUserID;
		FOG.API.customDebug = debug;
		loadAssets();
		loadButtons();
	}

	/// <summary>
	/// Initialise callback; it fetches the user only on success and only when getUserOnLoad is set.
	/// </summary>
	void loginUser(bool success)
	{
		if (success)
		{
			if (getUserOnLoad)
			{
				Debug.Log("Branding Bar: API Initialised, loading user");
				FOG.API.GetUser(FOG.API.user.userId, onGetUser);
			}
			else
			{
				Debug.Log("Branding Bar: API Initialised, skipping load user");
			}
		}
		else
		{
			Debug.Log("Branding Bar: API Initialisation failed");
		}
	}

	public void onGetUser(FOGUser user)
	{
		FOG.API.user = user;
	}

	/// <summary>
	/// The static flag keeps one bar across scene loads; later copies destroy themselves, and only
	/// the first one adds 50 pixels of height for the footer.
	/// </summary>
	void Awake()
	{
		if (isCreated)
		{
			GameObject.Destroy(gameObject);
		}
		else
		{
			//extend screen to let us draw on it
			if (resizeScreen)
			{
				Screen.SetResolution(Screen.width, Screen.height + 50, false);
			}
		}
		// Set in both branches, so the flag stays true for the life of the process.
		isCreated = true;

		DontDestroyOnLoad(transform.gameObject);
	}

	void OnGUI()
	{
		GUI.depth = 0;
		if (!showGradiantBar)
		{
			return;
		}

		// Set the GUI skin to our custom GUI skin.
		GUI.skin = customSkin;

		// Repeats the depth setting after the skin change so the bar draws on top.
		GUI.depth = 0;

		//remove btn backgrounds
		GUI.skin.textArea.normal.background = null;
		GUI.skin.textArea.active.background = null;

		GUI.skin.button.normal.background = null;
		GUI.skin.button.active.background = null;
		GUI.skin.button.hover.background = null;

		// The 7388 pixel width spans any realistic screen; the scroll counter below wraps at the
		// same value so the gradient loops.
		GUI.DrawTexture(new Rect(0, Screen.height - 50, 7388, 50), redRect);
		GUI.DrawTexture(new Rect(_gradiantScroll, Screen.height - 50, 7388, 50), gradiant);

		GUI.DrawTextureWithTexCoords(new Rect(0, Screen.height - 50, 7388, 50), _stripe, new Rect(0, 0, 100, 1));

		// Moves one pixel per OnGUI call, so the speed depends on how often the GUI is redrawn,
		// not on time.
		_gradiantScroll--;
		if (_gradiantScroll == -7388)
		{
			_gradiantScroll = 0;
		}

		if (Screen.width > maxOverlay)
		{
			maxOverlay = Screen.width;
		}

		Rect moreGamesRect = new Rect(Screen.width - 155, Screen.height - 50, 155, 50);
		GUI.DrawTexture(moreGamesRect, _moreGamesButton);
		if (GUI.Button(moreGamesRect, ""))
		{
			FOG.API.GoToURL(moreGamesURL);
			Debug.Log("Branding Bar: Opening " + moreGamesURL);
		}

		// Steps the logo animation up one sprite row every 9 calls until row 0; after 200 idle
		// calls it restarts at row 12.
		counter++;
		if (counter == 9)
		{
			if (row > 0)
			{
				row--;
				counter = 0;
			}
		}
		else if (counter >= 200)
		{
			row = 12;
			counter = 0;
		}

		miniLogoRect.y = Screen.height - 45;
		// Rows are 1/13 of the sheet in height (0.076923), matching the initial row value of 13.
		GUI.DrawTextureWithTexCoords(miniLogoRect, miniLogo, new Rect(0.5f * column, 0.076923f * row, 0.45f, 0.076923f), true);
		Event e = Event.current;
		if (e.type == EventType.MouseDown)
		{
			if (miniLogoRect.Contains(e.mousePosition))
			{
				FOG.API.GoToFog();
			}
		}

		Rect drawRect;
		int offset = 0;
		int startPos = 70;
		// Each enabled button takes IconSize + IconSpacing pixels; hidden buttons leave no gap
		// because offset only increases for shown ones.
		int size = IconSize + IconSpacing;

		if (ShowAvatar)
		{
			GUI.DrawTexture(new Rect(startPos, Screen.height - 50, 150, 50), avatar);
			// The avatar occupies 150 pixels from x=70, so the buttons start at 220.
			startPos = 220;
		}

		for (int i = 0; i < buttonList.Length; i++)
		{
			if (buttonList[i].showButton)
			{
				drawRect = new Rect(startPos + (size * offset), Screen.height - IconSize, IconSize, IconSize);
				GUI.DrawTexture(drawRect, buttonList[i].buttonTex);
				if (GUI.Button(drawRect, ""))
				{
					FOG.API.GoToExternalURL(buttonList[i].buttonURL);
				}
				offset++;
			}
		}
	}

	private void loadAssets()
	{
		_stripe = (Texture)Resources.Load("GradStripe");
		_moreGamesButton = (Texture)Resources.Load("moreGames");
		_overlay = (Texture)Resources.Load("overlay");
		_miniLogo = (Texture)Resources.Load("miniLogo_Sprite");

		customSkin = (GUISkin)Resources.Load("GradientStyle");

		miniLogo = (Texture)Resources.Load("miniLogo_Sprite");

		gradiant = new Texture2D(10, 1);
		gradiant.SetPixel(1, 1, new Color32(152, 0, 0, 255));
		gradiant.SetPixel(2, 1, new Color32(255, 153, 0, 255));
		gradiant.SetPixel(3, 1, new Color32(255, 204, 0, 255));
		gradiant.SetPixel(4, 1, new Color32(153, 204, 0, 255));
		gradiant.SetPixel(5, 1, new Color32(0, 153, 255, 255));
		gradiant.SetPixel(6, 1, new Color32(0, 0, 204, 255));
		gradiant.SetPixel(7, 1, new Color32(102, 0, 153, 255));
		gradiant.SetPixel(8, 1, new Color32(152, 0, 0, 255));
		gradiant.SetPixel(9, 1, new Color32(152, 0, 0, 255));
		gradiant.SetPixel(10, 1, new Color32(152, 0, 0, 255));
		gradiant.filterMode = FilterMode.Bilinear;
		gradiant.wrapMode = TextureWrapMode.Clamp;
		gradiant.Apply();

		redRect = new Texture2D(1, 1);
		redRect.SetPixel(1, 1, new Color32(152, 0, 0, 255));
		redRect.wrapMode = TextureWrapMode.Clamp;
		redRect.Apply();
	}

	private void loadButtons()
	{
		androidLogo = (Texture)Resources.Load("Playstore_ico");
		windowsLogo = (Texture)Resources.Load("Winstore_ico");
		iosLogo = (Texture)Resources.Load("Appstore_ico");
		amazonLogo = (Texture)Resources.Load("Amazon_ico");

		avatar = (Texture)Resources.Load("Getit_ico");

		//Build a list of our social buttons
		buttonList = new ShopButton[4];
		buttonList[0] = new ShopButton(androidLogo, googleMoreGames, showAndroid);
		buttonList[1] = new ShopButton(iosLogo, iOSMoreGames, showIOS);
		buttonList[2] = new ShopButton(amazonLogo, amazonMoreGames, showAmazon);
		buttonList[3] = new ShopButton(windowsLogo, windowsMoreGames, showWindows);
	}
}
