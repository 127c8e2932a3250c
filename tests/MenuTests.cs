/*
 * Drives the start menu end to end. Each MenuTests fact launches the game in its own process
 * through Start.Run, passing a prefs file and a script of typed commands such as frames, tap,
 * drag, key, screen and show. It then searches the printed output, often split per dump with
 * Start.Screens so that index 0 is the first "screen". Most facts use Start.Prefs, whose file
 * already marks the ping as sent. MenuRules instead runs the scene inside the test process through
 * Engine, so it joins the engine collection, whose tests take turns over shared static state.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

// The menu (startgame), run from the start with typed commands. The menu has slid in after 130 frames.
public class MenuTests
{
	/// <summary>
	/// Placed first in each script so the tap coordinates below match the buttons' resting
	/// positions.
	/// </summary>
	const string Menu = "frames 130";

	[Fact]
	public void Launch_shows_the_splash_then_the_menu_with_the_high_score_and_pings_only_the_first_time ()
	{
		// Binding to port 0 lets the OS choose a free loopback port. The listener is stopped at
		// once so the port can be handed to PingServer, and to the game through --ping.
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		var server = new PingServer(port);
		// A unique temp path with no file yet, so unlike Start.Prefs the senddata pref starts
		// unset and the first launch sends its ping.
		string prefs = "--prefs " + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
		string ping = " --ping http://127.0.0.1:" + port + "/analytics/ping.php";

		// frames 50 catches the splash as screen 0, and the menu dump after frame 130 is screen 1.
		string first = Start.Run(prefs + ping, "frames 50", "screen", Menu, "screen", "prefs");
		Assert.Contains("[PNG NEW BEER/480_800/splash screen]", Start.Screens(first)[0]);
		Assert.Contains("[PNG NEW BEER/MenuUI/HIGH SCORE]", Start.Screens(first)[1]);
		Assert.Contains("button (80, 207, 336, 99) [PNG NEW BEER/480_800/Main_menu_01/arcade1]", Start.Screens(first)[1]);
		Assert.Contains("sound: background on MusicObj", first);
		Assert.Contains("Facebook: init", first);
		Assert.Contains("Flurry: session started", first);
		Assert.Contains("senddata = ", first);
		Assert.Single(server.pings);
		Assert.Contains("app_id=beerpong&devices_id=", server.pings[0]);

		// Substring(8) strips the 8-character "--prefs " prefix to get the file path. The appended
		// line uses the same key, tab, type, tab, value layout that Start.Prefs writes.
		File.AppendAllText(prefs.Substring(8), "TotalScore\tint\t300\n");
		// Same prefs file, now carrying what the first run saved plus a TotalScore of 300, so the
		// ping is skipped and the high score label reads 300.
		string second = Start.Run(prefs + ping, Menu, "screen");
		Assert.Contains("data already sent", second);
		Assert.Contains("label (110, 4, 100, 100) \"300\"", second);
		// Still one ping, since the server counts over both runs, so the second launch sent none.
		Assert.Single(server.pings);
	}

	[Fact]
	public void Arcade_asks_for_an_interstitial_and_opens_the_level_select_in_arcade_mode ()
	{
		// 240 250 falls inside the arcade button (x 80 to 416, y 207 to 306). Ten frames later
		// that button is gone from the dump, and 15 more frames on, back_bg reports the arcade
		// board material.
		string output = Start.Run(Start.Prefs(), Menu, "tap 240 250", "frames 10", "screen", "frames 15", "show back_bg");
		Assert.Contains("Admob: interstitial asked for", output);
		Assert.DoesNotContain("button (80, 207", Start.Screens(output)[0]);
		Assert.Contains("scene: 02challange_selection_screen", output);
		Assert.Contains("material=PNG NEW BEER/480_800/Arcade menu/bord", output);
	}

	[Fact]
	public void Challenge_opens_the_level_select_in_timed_mode ()
	{
		// One button below arcade. Both modes open the same scene, so only the back_bg material
		// tells them apart.
		string output = Start.Run(Start.Prefs(), Menu, "tap 240 340", "frames 25", "show back_bg");
		Assert.Contains("scene: 02challange_selection_screen", output);
		Assert.Contains("material=PNG NEW BEER/480_800/challenge menu/bord", output);
	}

	[Fact]
	public void Help_shows_how_to_play_and_Back_returns_to_the_menu ()
	{
		// 60 760 is the Back position. Screen 1 is recognised as the menu by its help button.
		string output = Start.Run(Start.Prefs(), Menu, "tap 240 430", "frames 25", "screen", "tap 60 760", "frames 25", "screen");
		Assert.Contains("[PNG NEW BEER/480_800/how to play/HowToPlay]", Start.Screens(output)[0]);
		Assert.Contains("[help_btn]", Start.Screens(output)[1]);
	}

	[Fact]
	public void Statistics_show_balls_and_seconds_per_level_and_cups_popped_and_OK_returns ()
	{
		// Seeds the balls for level 1, the seconds for level 2 and the total cups popped. Each
		// must appear as its own label, with the time given a " sec" suffix.
		string output = Start.Run(Start.Prefs("Stat_Ball_1=7", "Stat_time_2=25", "TotalCupsPopped=12"), Menu, "tap 240 520", "frames 25", "screen", "tap 40 764", "frames 25", "screen");
		string stats = Start.Screens(output)[0];
		Assert.Contains("label (210, 185, 50, 35) \"7\"", stats);
		Assert.Contains("label (360, 220, 50, 35) \"25 sec\"", stats);
		Assert.Contains("label (211, 740, 50, 35) \"12\"", stats);
		Assert.Contains("[statistics_btn]", Start.Screens(output)[1]);
	}

	[Fact]
	public void Achievements_mark_the_ones_earned_and_scroll_with_inertia_under_a_touch_drag ()
	{
		// Only ID_3 is earned, so exactly one Achieved_TEX badge is drawn, over card 3. The
		// 200-pixel upward drag moves that card from y 440 to 240. Twenty frames later it has
		// moved again, which shows the list keeps scrolling after the touch ends.
		string output = Start.Run(Start.Prefs("ID_3=1"), Menu, "tap 437 763", "frames 25", "screen", "drag 240 600 240 400", "screen", "frames 20", "screen", "tap 60 760", "frames 25", "screen");
		string[] screens = Start.Screens(output);
		Assert.Contains("texture (30, 440, 449, 128) [achievement 3]", screens[0]);
		Assert.Contains("texture (155, 455, 204, 96) [Achieved_TEX]", screens[0]);
		Assert.Single(screens[0].Split('\n'), l => l.Contains("Achieved_TEX"));
		Assert.Contains("texture (30, 240, 449, 128) [achievement 3]", screens[1]);
		Assert.DoesNotContain("(30, 240, 449, 128) [achievement 3]", screens[2]);
		Assert.Contains("[achievement_btn]", screens[3]);
	}

	[Fact]
	public void Credits_scroll_and_Back_returns ()
	{
		// Screens 0 and 1 are 20 frames apart, so a changed CreditList line shows the list moved
		// with no input.
		string output = Start.Run(Start.Prefs(), Menu, "tap 337 763", "frames 1", "screen", "frames 20", "screen", "tap 60 760", "frames 25", "screen");
		string[] screens = Start.Screens(output);
		Assert.Contains("[PNG NEW BEER/480_800/credits/bord]", screens[0]);
		string list0 = screens[0].Split('\n').Single(l => l.Contains("[CreditList]"));
		string list1 = screens[1].Split('\n').Single(l => l.Contains("[CreditList]"));
		Assert.NotEqual(list0, list1);
		Assert.Contains("[info_btn]", screens[2]);
	}

	[Fact]
	public void Options_turn_sound_and_music_off_for_the_next_launch_too_and_open_both_links ()
	{
		// One prefs file is shared by three launches so the sound choices can be checked after
		// restarts.
		string prefs = Start.Prefs();
		// The taps at y 500 toggle the two buttons drawn at x 135 and 262. The taps at y 365 open
		// the two links.
		string output = Start.Run(prefs, Menu, "tap 42 763", "tap 180 500", "tap 307 500", "tap 180 365", "tap 307 365", "screen", "tap 60 760", "frames 25", "screen");
		Assert.Contains("button (135, 455, 91, 90) [tex_SfxOff]", Start.Screens(output)[0]);
		Assert.Contains("button (262, 455, 91, 90) [sound_normal]", Start.Screens(output)[0]);
		Assert.Contains("open url: https://www.facebook.com/pages/Sample-Studio/000000000000000", output);
		Assert.Contains("open url: https://play.google.com/store/apps/developer?id=Sample+Studio", output);
		Assert.Contains("[setting_btn]", Start.Screens(output)[1]);

		// The second launch loads both buttons off and plays the background clip at volume 0. The
		// tap after the dump makes no click sound because effects are still off when it is
		// pressed.
		string next = Start.Run(prefs, Menu, "tap 42 763", "frames 1", "screen", "show MusicObj", "tap 180 500");
		Assert.Contains("button (135, 455, 91, 90) [tex_SfxOff]", next);
		Assert.Contains("button (262, 455, 91, 90) [sound_normal]", next);
		Assert.Contains("clip=background, loop=False, volume=0", next);
		Assert.DoesNotContain("sound: BUTTON_CLICK", next.Substring(next.IndexOf("screen at")));
		// A third launch shows effects on, so the tap that ended the second run was saved as well.
		Assert.Contains("button (135, 455, 91, 90) [tex_SfxOn]", Start.Run(prefs, Menu, "tap 42 763", "frames 1", "screen"));
	}

	[Fact]
	public void The_back_key_opens_the_exit_popup_where_No_returns_and_Yes_quits ()
	{
		// Escape opens the popup, No at 319 541 closes it, a second escape reopens it, and Yes at
		// 189 546 quits before the last screen command. That is why only two dumps are printed.
		string output = Start.Run(Start.Prefs(), Menu, "key escape", "screen", "tap 319 541", "frames 2", "screen", "key escape", "tap 189 546", "screen");
		string[] screens = Start.Screens(output);
		Assert.Contains("[PNG NEW BEER/480_800/POP UP 6/text6]", screens[0]);
		Assert.Contains("[setting_btn]", screens[1]);
		Assert.EndsWith("quit\n", output);
		Assert.Equal(2, screens.Length);
	}
}

[Collection("engine")]
public class MenuRules
{
	[Fact]
	public void The_back_key_on_the_purchase_popup_closes_it_and_opens_no_exit_popup ()
	{
		// An empty senddata marks the ping as sent, as Start.Prefs does, so loading the scene does
		// not send it.
		UnityEngine.PlayerPrefs.SetString("senddata", string.Empty);
		Engine.Load("startgame");
		UnityEngine.Host.Frames(130);
		// Setting tempFlag marks the purchase popup as open. Escape must clear it rather than open
		// the exit popup.
		startGame.tempFlag = true;
		Program.Run("key escape");
		UnityEngine.Host.Frame();
		Assert.False(startGame.tempFlag);
		Assert.DoesNotContain("POP UP 6/text6", Engine.Screen());
		Assert.Contains("[challenge_btn]", Engine.Screen());
	}
}
