// Stand-in for the Unity engine's services (UnityEngine): log, saved preferences, input, levels,
// render settings, physics contacts, audio, time and resources, with only the called members.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Time
	{
		public static float time
		{
			get { return Host.frame * Host.step; }
		}
	}

	public static class Input
	{
		/// <summary>
		/// True for the key that the host holds this frame.
		/// </summary>
		public static bool GetKey(KeyCode key)
		{
			return Host.key == key;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static Color fogColor;
		public static Color ambientLight;
	}

	public class Collision
	{
		public GameObject gameObject;

		internal Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}
	}

	/// <summary>
	/// Ints kept in memory; Save writes them to Host.prefsFile, which the next start reads.
	/// </summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(Host.prefsFile, ints.Select(pair => pair.Key + "=" + pair.Value));
		}

		internal static void Load()
		{
			ints.Clear();
			if (!File.Exists(Host.prefsFile))
			{
				return;
			}
			foreach (string line in File.ReadAllLines(Host.prefsFile))
			{
				int split = line.LastIndexOf('=');
				ints[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
			}
		}
	}

	public static class Application
	{
		/// <summary>
		/// Sets a flag that the host reads.
		/// </summary>
		public static void Quit()
		{
			Host.quit = true;
		}

		/// <summary>
		/// Destroys every object but those kept with DontDestroyOnLoad; the level's scene itself is
		/// not written, so only its name is kept and printed.
		/// </summary>
		public static void LoadLevel(string name)
		{
			foreach (GameObject go in Host.objects.ToArray())
			{
				if (!go.kept)
				{
					Object.Destroy(go);
				}
			}
			Host.level = name;
			Debug.Log("Level loaded: " + name);
		}
	}

	/// <summary>
	/// Loads from the Resources folder beside the program: a .png gives a blank Texture2D, a
	/// .guiskin a GUISkin, and a missing name null.
	/// </summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			Object asset = null;
			if (File.Exists(file + ".png"))
			{
				asset = new Texture2D(1, 1);
			}
			else if (File.Exists(file + ".guiskin"))
			{
				asset = new GUISkin();
			}
			if (asset)
			{
				asset.name = path;
			}
			return asset;
		}
	}
}
