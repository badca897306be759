using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part for the main menu: builds the menu scene as the editor would have saved
/// it, with blank placeholder art, then runs frames between the commands read from standard input.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Global_IDs.Mode mode = args.Length > 0 ? Enum.Parse<Global_IDs.Mode>(args[0]) : Global_IDs.Mode.Classic;
		Host.Start(() => BuildMenu(mode));
		Host.Frame();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			switch (words.Length > 0 ? words[0] : "")
			{
			case "click":
				Host.Frame(new Vector2(Number(words[1]), Number(words[2])));
				break;
			case "key":
				Host.Frame(null, Enum.Parse<KeyCode>(words[1]));
				break;
			case "wait":
				for (float waited = 0f; waited < Number(words[1]); waited += Host.step)
				{
					Host.Frame();
				}
				break;
			case "gui":
				foreach (Control control in Host.controls)
				{
					Console.WriteLine("{0} ({1}, {2}, {3}, {4}) \"{5}\"", control.kind, control.rect.x, control.rect.y, control.rect.width, control.rect.height, control.text);
				}
				break;
			default:
				Console.WriteLine("commands: click X Y, key Escape, wait SECONDS, gui");
				break;
			}
		}
	}

	/// <summary>
	/// The menu scene: Global with the Timer overlay disabled, the bar disabled until Global_IDs
	/// enables it, Global_IDs with each ID set to its own name, the spawners and the menu.
	/// </summary>
	public static void BuildMenu(Global_IDs.Mode mode)
	{
		GameObject globalObject = new GameObject("Global");
		globalObject.AddComponent<Global>().inHouseAd = Art("inHouseAd");
		Timer timer = globalObject.AddComponent<Timer>();
		timer.enabled = false;
		timer.closeBtn = Art("closeBtn");
		timer.defaultAd = Art("defaultAd");

		BrandingBar bar = new GameObject("BrandingBar").AddComponent<BrandingBar>();
		bar.enabled = false;
		foreach (string show in new[] { "showAndroid", "showIOS", "showAmazon", "showWindows" })
		{
			typeof(BrandingBar).GetField(show, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(bar, true);
		}

		Global_IDs ids = new GameObject("Global_IDs").AddComponent<Global_IDs>();
		ids.Game = mode;
		ids.bar = bar;
		foreach (FieldInfo field in typeof(Global_IDs).GetFields())
		{
			if (field.FieldType == typeof(string))
			{
				field.SetValue(ids, field.Name);
			}
		}

		Mainmeu menu = new GameObject("Menu").AddComponent<Mainmeu>();
		menu.enemies = new[] { Prefab("Modern enemy"), Prefab("Invasion enemy") };
		menu.jetFriends = Prefab("Jet friend");
		new GameObject("SpawnerEnemy").AddComponent<EnemySpawner>().Objectman = new[] { Prefab("Classic enemy") };
		new GameObject("SpawnerFriend").AddComponent<EnemySpawner>().Objectman = new[] { Prefab("Classic friend") };
		menu.light = new GameObject("Light");
		menu.light.SetActive(false);

		menu.GameMode = mode;
		menu.skin = new GUISkin();
		menu.skin.customStyles = new[] { new GUIStyle(), new GUIStyle() };
		menu.Logo = Art("Logo");
		menu.upIsUp = Art("upIsUp");
		menu.upIsDown = Art("upIsDown");
		menu.upIsUpPressed = Art("upIsUpPressed");
		menu.upIsDownPressed = Art("upIsDownPressed");
		menu.sunny = new Material();
		menu.fonts = new[] { new Font(), new Font(), new Font() };
	}

	static GameObject Prefab(string name)
	{
		GameObject prefab = new GameObject(name);
		prefab.SetActive(false);
		return prefab;
	}

	static Texture2D Art(string name)
	{
		Texture2D blank = new Texture2D(1, 1);
		blank.name = name;
		return blank;
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}
}
