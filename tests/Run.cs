using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example's menu scene as a new start of the game, with its log captured.
/// </summary>
static class Run
{
	public static StringWriter log;

	/// <summary>
	/// A new start; with keepPrefs, the choices saved by the run before are read back.
	/// </summary>
	public static void Menu(Global_IDs.Mode mode, bool keepPrefs = false)
	{
		// A new process starts with no bar created yet.
		typeof(BrandingBar).GetField("isCreated", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
		if (!keepPrefs)
		{
			Host.prefsFile = Path.GetTempFileName();
		}
		log = new StringWriter();
		Console.SetOut(log);
		Host.Start(() => Program.BuildMenu(mode));
	}

	public static T Find<T>() where T : UnityEngine.Object
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	public static void Click(string text)
	{
		Host.Frame(Host.controls.Find(control => control.text == text).rect.center);
	}
}
