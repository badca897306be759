/*
 * Drives the menu scene the way a player would. Each test starts a fresh game with Run.Menu for
 * one edition and then advances Host.Frame, sometimes with a click position or a key. It then
 * checks the captured console log, static game state, and what Host recorded: the loaded level,
 * the drawn controls and the quit flag. Run.Menu must come before any frame, and saved choices
 * carry over only when a restart passes keepPrefs.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void BrandingBarSignsInAndOpensItsLinks()
	{
		Run.Menu(Global_IDs.Mode.Classic);
		BrandingBar bar = Run.Find<BrandingBar>();
		// The private flag is cleared before the first frame, so the bar is laid out without the
		// Android button, and the later check that Google Play never opens depends on it.
		typeof(BrandingBar).GetField("showAndroid", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(bar, false);
		Host.Frame();
		Host.Frame(new Vector2(1200f, 745f));
		// With the first store button hidden, the second stands in its place.
		Host.Frame(new Vector2(95f, 745f));
		// The logo sits in the bar, not above it.
		Host.Frame(new Vector2(30f, 700f));
		// This runs before the click at y 745, so the later Contains shows that the click inside
		// the bar alone opened the site.
		Assert.DoesNotContain("opening the FOG site", Run.log.ToString());
		Host.Frame(new Vector2(30f, 745f));
		string log = Run.log.ToString();
		Assert.Contains("API Initialised, loading user", log);
		Assert.Contains("opening http://www.moregames.example", log);
		Assert.Contains("opening external ClassicAppleURL", log);
		Assert.DoesNotContain("ClassicGooglePlayURL", log);
		Assert.Contains("opening the FOG site", log);

		BrandingBar second = new GameObject("BrandingBar").AddComponent<BrandingBar>();
		// Unity's bool conversion reports a destroyed object as false, so the second bar must have
		// removed itself while the first lives on.
		Assert.False(second);
		Assert.True(bar);
		Assert.Equal(770, Screen.height);
	}

	[Fact]
	public void BrandingBarWithoutGameIdFetchesNoUser()
	{
		Run.Menu(Global_IDs.Mode.Classic);
		// The empty ID is set before the first frame, and user is reset because it is static and
		// may hold a value from an earlier test.
		Run.Find<Global_IDs>().ClassicWebID = "";
		FOG.API.user = null;
		Host.Frame();
		Assert.Null(FOG.API.user);
		Assert.Contains("API Initialisation failed", Run.log.ToString());
	}

	[Fact]
	public void EditionIdsReachGlobalAndTheBarOnce()
	{
		Run.Menu(Global_IDs.Mode.Invasion);
		Global_IDs ids = Run.Find<Global_IDs>();
		BrandingBar bar = Run.Find<BrandingBar>();
		Host.Frame();
		// DeclaredOnly skips inherited fields, and each string field must equal the edition plus
		// its own name; for example, a field WebID holds "InvasionWebID".
		foreach (FieldInfo field in typeof(Global).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
		{
			if (field.FieldType == typeof(string))
			{
				Assert.Equal("Invasion" + field.Name, field.GetValue(Global.myInstance));
			}
		}
		Assert.Equal("InvasionWebID", FOG.API.gameID);
		Assert.Equal("InvasionWebURL", FOG.API.gameName);
		Assert.Equal("InvasionWindowsPhoneURL", typeof(BrandingBar).GetField("windowsMoreGames", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bar));
		Assert.Contains("MoreGamers with InvasionMoreGamersID", Run.log.ToString());
		Assert.True(bar.enabled);
		Assert.False(ids.enabled);
	}

	[Theory]
	[InlineData(Global_IDs.Mode.Classic, "Classic", "Classic enemy", false)]
	[InlineData(Global_IDs.Mode.Invasion, "Modern Invasion", "Invasion enemy", false)]
	[InlineData(Global_IDs.Mode.Modern, "Modern", "Modern enemy", true)]
	public void PlayShowsTheAdThenLoadsTheEdition(Global_IDs.Mode mode, string level, string enemy, bool lit)
	{
		Run.Menu(mode);
		Host.Frame();
		Assert.Equal(enemy, GameObject.Find("SpawnerEnemy").GetComponent<EnemySpawner>().Objectman[0].name);
		Assert.Equal(lit, Mainmeu.myInstance.light.activeSelf);
		Run.Click("Play");
		// After Play and one frame, no level has loaded yet; only closing the ad with closeBtn
		// loads the edition.
		Assert.True(Global.myInstance.GetComponent<Timer>().enabled);
		Host.Frame();
		Assert.Null(Host.level);
		Run.Click("closeBtn");
		Assert.Equal(level, Host.level);
	}

	[Fact]
	public void MenuChoicesSurviveARestartAndEscapeQuits()
	{
		Run.Menu(Global_IDs.Mode.Classic);
		Host.Frame();
		// The in-house ad, logged once and opening more games on a click.
		Host.Frame(new Vector2(320f, 450f));
		Host.Frame();
		Assert.Single(Regex.Matches(Run.log.ToString(), "in-house ad shown"));
		Assert.Contains("opening more games", Run.log.ToString());
		Run.Click("Controls: Hard");
		// The invert button, below Controls.
		Host.Frame(new Vector2(960f, 530f));
		Assert.True(PlayerController.simples);
		Assert.True(PlayerController.invertY);

		// The statics are cleared before the restart, so true values afterwards can only come from
		// the kept prefs file.
		PlayerController.simples = false;
		PlayerController.invertY = false;
		Run.Menu(Global_IDs.Mode.Classic, true);
		Host.Frame();
		Assert.True(PlayerController.simples);
		Assert.True(PlayerController.invertY);
		Assert.Contains(Host.controls, control => control.text == "Controls: Simple");
		Assert.False(Host.quit);
		// This is a frame with no click and Escape pressed.
		Host.Frame(null, KeyCode.Escape);
		Assert.True(Host.quit);
	}

	[Fact]
	public void AdOverlayMutesUntilItsDeadline()
	{
		Run.Menu(Global_IDs.Mode.Classic);
		Host.Frame();
		Run.Click("Play");
		Assert.True(AudioListener.pause);
		Assert.Equal(0f, AudioListener.volume);
		// No ad content: the default ad's click goes to more games.
		Host.Frame(new Vector2(640f, 513f));
		Assert.Contains("opening more games", Run.log.ToString());
		// Frames run until 29 seconds of Host.step have passed with no load, then 2 more seconds
		// bring it, so the deadline falls between 29 and 31 seconds.
		for (float waited = 0f; waited < 29f; waited += Host.step)
		{
			Host.Frame();
		}
		Assert.Null(Host.level);
		for (float waited = 0f; waited < 2f; waited += Host.step)
		{
			Host.Frame();
		}
		Assert.Equal("Classic", Host.level);
		Assert.False(AudioListener.pause);
		Assert.Equal(1f, AudioListener.volume);
	}
}
