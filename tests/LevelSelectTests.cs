/*
 * Checks level locking in the selection scene in two ways. LevelSelectTests run the program
 * through Start.Run with a prefs string and a command script, then search its text output.
 * LevelUnlockRules instead loads the scene in this process, sets PlayerPrefs and the mode flag,
 * and calls challange's private Check by reflection.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// The level select, opened from the menu in each mode. Level n's glass is at
// (90 + 150 * ((n - 1) % 3), 150 + 125 * ((n - 1) / 3)).
public class LevelSelectTests
{
	const string Unlocked = "noOfLevelUnlockFirstTime=1";

	[Fact]
	public void Arcade_locks_the_levels_not_yet_unlocked_and_an_unlocked_glass_loads_its_level_after_the_loading_bar ()
	{
		// With two arcade levels unlocked, the tap at (390, 150) hits level 3's locked glass and
		// shows no loading screen. The tap at (240, 150) hits level 2's glass and brings up the
		// loading bar, then the level scene.
		string output = Start.Run(Start.Prefs(Unlocked, "LevelNo=1", "Arcade_Unlock_levels=2", "Challenge_Unlock_levels=5"),
			"frames 130", "tap 240 250", "frames 25", "show Lock2", "show Lock3", "tap 390 150", "frames 5", "screen", "tap 240 150", "frames 5", "screen", "frames 100");
		Assert.Contains("Lock2: inactive", output);
		Assert.Contains("Lock3: active", output);
		Assert.DoesNotContain("[LoadingBG]", Start.Screens(output)[0]);
		Assert.Contains("[LoadingBG]", Start.Screens(output)[1]);
		Assert.Contains("texture (270, 400, 15, 15) [Ball_TEXTURE]", Start.Screens(output)[1]);
		Assert.Contains("scene: Cube_prototype", output);
		Assert.DoesNotContain("Flurry: event", output);
	}

	[Fact]
	public void Challenge_mode_uses_its_own_unlocks_logs_the_level_event_and_Back_returns_to_the_menu ()
	{
		// Challenge_Unlock_levels 1 locks level 2 even though arcade has 5. The tap at (60, 760)
		// goes back to the menu, and level 1's glass then logs Challenge_1.
		string output = Start.Run(Start.Prefs(Unlocked, "LevelNo=1", "Arcade_Unlock_levels=5", "Challenge_Unlock_levels=1"),
			"frames 130", "tap 240 340", "frames 25", "show Lock2", "tap 240 150", "frames 5", "tap 60 760", "frames 2",
			"frames 130", "tap 240 340", "frames 25", "tap 90 150", "frames 2");
		Assert.Contains("Lock2: active", output);
		Assert.Contains("scene: startgame", output.Substring(output.IndexOf("scene: 02challange_selection_screen")));
		Assert.Contains("Flurry: event Challenge_1", output);
		Assert.DoesNotContain("Challenge_2", output);
	}
}

[Collection("engine")]
public class LevelUnlockRules
{
	static bool Check (challange select, string tag)
	{
		// Check is a private instance method taking a glass tag, so it is found only with the
		// NonPublic binding flag.
		return (bool)typeof(challange).GetMethod("Check", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(select, new object[] { tag });
	}

	[Fact]
	public void Level_1_follows_LevelNo_and_the_others_the_unlock_count_of_the_current_mode ()
	{
		PlayerPrefs.SetInt("noOfLevelUnlockFirstTime", 1);
		PlayerPrefs.SetInt("LevelNo", 1);
		PlayerPrefs.SetInt("Arcade_Unlock_levels", 3);
		PlayerPrefs.SetInt("Challenge_Unlock_levels", 1);
		startGame.arcade_mode = true;
		Engine.Load("02challange_selection_screen");
		Host.Frame();
		var select = GameObject.Find("challange").GetComponent<challange>();
		Assert.True(Check(select, "chapter3"));
		Assert.False(Check(select, "chapter4"));
		Assert.False(Check(select, "Untagged"));
		Assert.Null(GameObject.Find("Lock3"));
		Assert.NotNull(GameObject.Find("Lock4"));

		// Check reads the mode flag and prefs on each call, so these asserts need no reload.
		// Challenge mode unlocks only level 1, and level 1 then follows LevelNo, with 0 locking
		// it.
		startGame.arcade_mode = false;
		Assert.True(Check(select, "chapter1"));
		Assert.False(Check(select, "chapter2"));
		PlayerPrefs.SetInt("LevelNo", 0);
		Assert.False(Check(select, "chapter1"));
	}
}
