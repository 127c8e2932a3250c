/*
 * Each test runs the whole program from its start through Start.Run, with prefs from Start.Prefs
 * and a script of commands. It then searches the printed text: "show" lines for objects, screen
 * dumps split in order by Start.Screens, and sound, scene and prefs lines. Arcade and Challenge
 * get from the menu into level 1, and Play appends a test's own steps. Count tallies the output
 * lines that begin with a given text.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// A level (Cube_prototype), reached from the menu through the level select, run from the start.
// "cup N" and "miss" stand in for the physics engine's reports.
public class LevelTests
{
	/// <summary>
	/// 130 frames reach the menu, (240, 250) is the arcade button, (90, 150) is level 1's glass,
	/// and 160 frames let loading end; Challenge differs only in its button at (240, 340).
	/// </summary>
	static readonly string[] Arcade = { "frames 130", "tap 240 250", "frames 30", "tap 90 150", "frames 160" };
	static readonly string[] Challenge = { "frames 130", "tap 240 340", "frames 30", "tap 90 150", "frames 160" };
	const string Throw = "drag 240 680 240 560";
	/// <summary>
	/// Level 1 has three cups, so three throws, each reported into a cup with 100 frames between
	/// them, win it.
	/// </summary>
	static readonly string[] Win = { Throw, "cup 1", "frames 100", Throw, "cup 2", "frames 100", Throw, "cup 3" };
	const string Later = "tap 246 556", Retry = "tap 103 618", Home = "tap 244 615", Next = "tap 380 612";

	static string[] Play (string[] start, params string[] more) { return start.Concat(more).ToArray(); }
	/// <summary>
	/// The pattern is escaped and anchored at line starts with Multiline, so "cup(Clone): active"
	/// matches literally and only at the head of a line; an indented line needs its leading spaces
	/// in the text.
	/// </summary>
	static int Count (string output, string line) { return Regex.Matches(output, "^" + Regex.Escape(line), RegexOptions.Multiline).Count; }

	[Fact]
	public void The_table_lays_out_the_cups_of_the_level ()
	{
		Assert.Equal(3, Count(Start.Run(Start.Prefs(), Play(Arcade, "show cup(Clone)")), "cup(Clone): active"));
		// Level 2 is reached through its glass at (240, 150) and lays out six cups, against level
		// 1's three.
		string two = Start.Run(Start.Prefs("noOfLevelUnlockFirstTime=1", "LevelNo=2", "Arcade_Unlock_levels=2"), "frames 130", "tap 240 250", "frames 30", "tap 240 150", "frames 160", "show cup(Clone)");
		Assert.Equal(6, Count(two, "cup(Clone): active"));
	}

	[Fact]
	public void A_forward_drag_throws_one_ball_at_its_band_speeds_the_camera_follows_and_ten_balls_make_a_lap ()
	{
		// A zero-length drag throws nothing. The slanted drag from x 240 to 300 throws a ball with
		// side speed -2.08, and the camera leaves its rest position to follow it.
		string output = Start.Run(Start.Prefs(), Play(Arcade, "drag 240 680 240 680", "frames 2", "show Sphere_fireball(Clone)",
			"drag 240 680 300 560", "frames 2", "show Sphere_fireball(Clone)", "show Main Camera", "frames 40", Throw, "show Sphere_fireball(Clone)", "show Main_cube"));
		Assert.Contains("Sphere_fireball(Clone): not found", output);
		Assert.Contains("Rigidbody: velocity=(-2.08, 29.6, -22.8)", output);
		Assert.Contains("target=Sphere_fireball(Clone)", output);
		Assert.DoesNotContain("Main Camera: active, tag MainCamera, position (0, 6.44, -0.94)", output);
		Assert.Equal(2, Count(output, "Sphere_fireball(Clone): active"));
		Assert.Contains("_LapPointCounter=1,", output);
		Assert.Contains("ball_Counter=1", output);

		// Ten throws, each a miss followed by 60 frames to reset, take the lap counter from 1 to
		// 2.
		var laps = Play(Arcade, Enumerable.Repeat(new[] { Throw, "miss", "frames 60" }, 10).SelectMany(t => t).Append("show Main_cube").ToArray());
		string lapped = Start.Run(Start.Prefs(), laps);
		Assert.Contains("_LapPointCounter=2,", lapped);
		Assert.Contains("ball_Counter=10", lapped);
	}

	[Fact]
	public void A_ball_in_a_cup_scores_with_praise_splashes_and_sets_the_cup_aside_and_the_next_cup_makes_a_combo ()
	{
		string output = Start.Run(Start.Prefs(), Play(Arcade, Throw, "cup 1", "frames 1", "screen", "show splash", "frames 100",
			"show cup(Clone)", Throw, "cup 2", "frames 1", "screen"));
		string[] screens = Start.Screens(output);
		Assert.Contains("[PNG NEW BEER/Shots/sweet_strike]", screens[0]);
		Assert.DoesNotContain("combo_X2", screens[0]);
		Assert.Contains("sound: BeersplashNew on cup(Clone)", output);
		Assert.Equal(1, Count(output, "splash: active"));
		// The popped cup is moved aside to (-50, 2.46, -68.66) and tagged Untagged.
		Assert.Contains("cup(Clone): active, tag Untagged, position (-50, 2.46, -68.66)", output);
		Assert.Contains("[PNG NEW BEER/Shots/Wonderful]", screens[1]);
		Assert.Contains("[PNG NEW BEER/Shots/combo_X2]", screens[1]);
	}

	[Fact]
	public void A_miss_resets_ball_and_camera_and_ends_the_combo ()
	{
		// After the miss, the camera and Main_cube are back at rest and no ball remains. The next
		// cup shows sweet_strike with no combo, because the miss broke the streak.
		string output = Start.Run(Start.Prefs(), Play(Arcade, Throw, "cup 1", "frames 100", Throw, "frames 5", "miss", "frames 20",
			"show Main Camera", "show Main_cube", "show Sphere_fireball(Clone)", "frames 60", Throw, "cup 2", "frames 1", "screen"));
		Assert.Contains("Main Camera: active, tag MainCamera, position (0, 6.44, -0.94)", output);
		Assert.Contains("Main_cube: active, tag Untagged, position (0, 1.571, -3.902)", output);
		Assert.Contains("Sphere_fireball(Clone): not found", output);
		Assert.Contains("[PNG NEW BEER/Shots/sweet_strike]", Start.Screens(output)[0]);
		Assert.DoesNotContain("combo_X2", Start.Screens(output)[0]);
	}

	[Fact]
	public void The_last_cup_wins_the_level_saves_and_unlocks_it_and_Next_opens_the_next_level ()
	{
		// Ratenow=1 keeps the rate-us popup away so the Next tap reaches its button. The text
		// after the last BUTTON_CLICK holds level 2's reload with six cups, the raised unlock
		// count and the score.
		string output = Start.Run(Start.Prefs("Ratenow=1"), Play(Arcade, Win.Concat(new[] { "frames 60", "screen", "frames 100", "screen", "prefs", Next, "frames 5", "prefs", "show cup(Clone)" }).ToArray()));
		string[] screens = Start.Screens(output);
		Assert.Contains("[EFFECT_4_RUNS]", screens[0]);
		Assert.Contains("sound: congratulations on cup(Clone)", output);
		Assert.Contains("label (226, 341, 0, 0) \"3\"", screens[1]);
		Assert.Contains("\" BALLS\"", screens[1]);
		Assert.Contains("[NextStyle]", screens[1]);
		Assert.Contains("Stat_Ball_1 = 3", output);
		Assert.Contains("ID_0 = 1", output);
		Assert.Contains("ID_5 = 1", output);
		Assert.Contains("TotalCupsPopped = 3", output);
		string after = output.Substring(output.LastIndexOf("sound: BUTTON_CLICK"));
		Assert.Contains("scene: Cube_prototype", after);
		Assert.Contains("Arcade_Unlock_levels = 2", after);
		Assert.Contains("TotalScore = 100", after);
		Assert.Equal(6, Count(after, "cup(Clone): active"));
	}

	[Fact]
	public void A_challenge_win_shows_its_seconds_Retry_replays_the_level_and_Home_opens_the_menu_and_Later_asks_once_a_launch ()
	{
		// The first win shows the popup, Later dismisses it, and Retry replays level 1. The second
		// win shows no popup because Later asks only once a launch, and Home then loads startgame.
		string output = Start.Run(Start.Prefs(), Play(Challenge, Win.Concat(new[] { "frames 250", "screen", Later, "frames 30", "screen", Retry, "frames 160" })
			.Concat(Win).Concat(new[] { "frames 250", "screen", "prefs", Home, "frames 5" }).ToArray()));
		string[] screens = Start.Screens(output);
		Assert.Contains("[PNG NEW BEER/RateUsGraphics/04 LATER]", screens[0]);
		Assert.Contains("\" sec\"", screens[1]);
		Assert.Contains("[retryStyle]", screens[1]);
		Assert.Equal(2, Count(output, "sound: congratulations"));
		Assert.DoesNotContain("RateUsGraphics", screens[2]);
		Assert.Contains("\" sec\"", screens[2]);
		Assert.Contains("Stat_time_1 = ", output);
		Assert.Contains("Challenge_Unlock_levels = 2", output);
		Assert.Contains("Notnow = 1", output);
		// Stat_time_1 last appears in the prefs dump after the second win, so the scene line after
		// it comes from the Home tap.
		Assert.Contains("scene: startgame", output.Substring(output.LastIndexOf("Stat_time_1")));
	}

	[Fact]
	public void Rate_now_opens_the_store_and_the_rate_us_popup_never_shows_again ()
	{
		// Both runs get the same prefs value, and the second run expects no popup after the first
		// run's Rate now.
		string prefs = Start.Prefs();
		string output = Start.Run(prefs, Play(Arcade, Win.Concat(new[] { "frames 250", "tap 106 561", "frames 5", "screen" }).ToArray()));
		Assert.Contains("open url: https://play.google.com/store/apps/details?id=com.example.beerpong", output);
		Assert.Contains("[NextStyle]", Start.Screens(output)[0]);
		string next = Start.Run(prefs, Play(Arcade, Win.Concat(new[] { "frames 250", "screen" }).ToArray()));
		Assert.Contains("[NextStyle]", Start.Screens(next)[0]);
		Assert.DoesNotContain("RateUsGraphics", next);
	}

	[Fact]
	public void The_challenge_clock_counts_down_hurries_in_the_last_seconds_and_time_up_offers_Retry_and_Home ()
	{
		string output = Start.Run(Start.Prefs(), Play(Challenge, "show TimerText", "frames 1400", "show hurrytext", "frames 100", "show hurrytext",
			"frames 500", "screen", "tap 164 436", "frames 5", "show TimerText"));
		// The clock first reads 39. After 1400 frames the hurry sprite is still disabled; 100
		// frames later it shows. After time up, the tap at (164, 436) reloads the level with the
		// clock at 40.
		Assert.Contains("TextMesh: text=39", output);
		Assert.Contains("SpriteBonus (disabled)", output);
		Assert.Contains("SpriteBonus: ", output);
		Assert.Contains("[timeUpBG]", Start.Screens(output)[0]);
		Assert.Contains("[homeStyle]", Start.Screens(output)[0]);
		Assert.Contains("TextMesh: text=40", output);
		Assert.Equal(2, Count(output, "scene: Cube_prototype"));
		Assert.Contains("Renderer: enabled=False", Start.Run(Start.Prefs(), Play(Arcade, "show TimerText")));
	}

	[Fact]
	public void Going_to_the_background_pauses_the_round_until_Resume ()
	{
		string output = Start.Run(Start.Prefs(), Play(Challenge, "pause", "screen", Throw, "show Sphere_fireball(Clone)", "show TimerText", "frames 100",
			"show TimerText", "tap 240 436", "frames 60", Throw, "show Sphere_fireball(Clone)"));
		Assert.Contains("UNITY :: applicationDidEnterBackground", output);
		Assert.Contains("[resumeStyle]", Start.Screens(output)[0]);
		Assert.Contains("Sphere_fireball(Clone): not found", output);
		// Two indented timer lines reading 39, taken before and after 100 paused frames, show the
		// clock stopped while paused; (240, 436) is Resume.
		Assert.Equal(2, Count(output, "  TextMesh: text=39"));
		Assert.Contains("Sphere_fireball(Clone): active", output);
	}
}
