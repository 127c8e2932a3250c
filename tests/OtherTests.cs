/*
 * Covers the sign-up form, objects kept across scene loads, timed components and the CalraTra and
 * Admofi wrappers, mostly by launching the game through Start.Run and searching its printed
 * output. Line picks out the nth output line with a given start, so a value printed by two show
 * commands can be compared before and after frames pass. LoadingSpriteRules instead loads the
 * components scene in this process. As part of the engine collection, it changes the shared Screen
 * size and restores 480 by 800 before asserting.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class OtherTests
{
	/// <summary>
	/// occurrence is 0-based. ElementAt throws when fewer lines match, which fails the calling
	/// test.
	/// </summary>
	static string Line (string output, string start, int occurrence = 0)
	{
		return output.Split('\n').Where(l => l.StartsWith(start)).ElementAt(occurrence);
	}

	[Fact]
	public void The_sign_up_form_shows_the_first_failing_check_until_all_pass_then_opens_QRCode ()
	{
		// offer submits the form and ok is tapped after each failed submit. Each round fixes one
		// field and submits again, so screen n shows the check that fails after n fixes.
		string offer = "tap 400 870", ok = "tap 380 620";
		string output = Start.Run(Start.Prefs() + " registration",
			offer, "frames 1", "screen", ok,
			"tap 400 318", "type John", offer, "frames 1", "screen", ok,
			"tap 530 399", "tap 400 480", "type 98765x432", offer, "frames 1", "screen", ok,
			"tap 400 480", "type 10", offer, "frames 1", "screen", ok,
			"tap 400 562", "type john@example.com", offer, "frames 1", "screen", ok,
			"tap 400 645", "tap 400 160", "tap 400 280", "frames 1", "screen", offer, "frames 1");
		string[] screens = Start.Screens(output);
		Assert.Contains("\"Please Enter Valid Name.\"", screens[0]);
		Assert.Contains("\"Please Select Gender.\"", screens[1]);
		Assert.Contains("\"Please Enter Valid Mobile No.\"", screens[2]);
		Assert.Contains("toggle (521, 383, 30, 32) [toggleFemaletext]", screens[2]);
		// The x in 98765x432 is dropped, leaving 98765432, and the later typed 10 is appended to
		// give the 10-digit 9876543210.
		Assert.Contains("field (365, 460, 300, 42) \"9876543210\"", screens[3]);
		Assert.Contains("\"Please Enter Valid Email.\"", screens[3]);
		Assert.Contains("\"Please Select City.\"", screens[4]);
		Assert.Contains("label (365, 625, 300, 42) \"Delhi\"", screens[5]);
		// Output is cut at the last quit, so the final scene loaded before quitting must be
		// QRCode.
		Assert.EndsWith("scene: QRCode\n", output.Substring(0, output.LastIndexOf("quit")));
	}

	[Fact]
	public void Sound_music_and_GameManager_objects_survive_scene_loads_once_and_app_events_print ()
	{
		string prefs = Start.Prefs();
		// Enters the level select and returns to the menu, then shows each kept object. A single
		// active line per name means reloading the menu created no duplicate.
		string output = Start.Run(prefs, "frames 130", "tap 240 250", "frames 25", "tap 60 760", "frames 5",
			"show MySound", "show BTNMySound", "show MusicObj", "show GameManager", "pause");
		foreach (string kept in new[] { "MySound", "BTNMySound", "MusicObj", "GameManager" })
			Assert.Single(Regex.Matches(output, "^" + kept + ": active", RegexOptions.Multiline));
		Assert.Contains("gameManager=GameManager", output);
		Assert.Contains("UNITY :: applicationDidEnterBackground", output);
		Assert.Contains("UNITY :: applicationWillEnterForeground", output);
		// The path again follows the 8-character "--prefs " prefix. After the run the file holds
		// Notnow as 0.
		Assert.Contains("Notnow\tint\t0", File.ReadAllText(prefs.Substring(8)));
	}

	[Fact]
	public void Each_component_does_its_work_over_the_frames ()
	{
		// The scene is sampled after 20 frames and again 90 frames later. Line then compares each
		// object's first and second show output to prove its component changed it.
		string output = Start.Run(Start.Prefs() + " components", "frames 20", "screen",
			"show Float", "show NewstartSpriteAnimation", "show rampDownParticle", "show IGameCollectBonus", "frames 90", "screen",
			"show Float", "show NewstartSpriteAnimation", "show rampDownParticle", "show IGameCollectBonus", "show destroyThisTimed",
			"drag 400 400 100 400", "frames 30", "show Item0", "show Example3DObjects", "tap 150 150", "frames 1", "screen", "tap 150 350", "frames 1", "screen");
		string[] screens = Start.Screens(output);
		Assert.Contains("[fadeTexture] alpha 0.92", screens[0]);
		Assert.Contains("[fadeTexture] alpha 0.56", screens[1]);
		Assert.NotEqual(Line(output, "Float:"), Line(output, "Float:", 1));
		Assert.NotEqual(Line(output, "  Renderer:"), Line(output, "  Renderer:", 1));
		Assert.Contains("emit=False", Line(output, "  ParticleEmitter"));
		Assert.Contains("minEmission=0, maxEmission=0, emit=True", Line(output, "  ParticleEmitter", 1));
		Assert.NotEqual(Line(output, "  IGameCollectBonus"), Line(output, "  IGameCollectBonus", 1));
		// destroyThisTimed is only looked up after 110 frames, by which point it is gone.
		Assert.Contains("destroyThisTimed: not found", output);
		Assert.Contains("check network]", screens[0]);
		Assert.DoesNotContain("check network]", screens[1]);
		Assert.Contains("currentValue=2", output);
		Assert.Contains("Item0: active, tag Untagged, position (-114.9", output);
		Assert.Contains("Btn Click", output);
		// After the tap at 150 150 the label reads tester. After the tap at 150 350 it is empty,
		// so its line ends right after the rect.
		Assert.Contains("label (400, 100, 100, 100) \"tester\"", screens[2]);
		Assert.Contains("label (400, 100, 100, 100)\n", screens[3]);
	}

	[Fact]
	public void The_CalraTra_wrapper_drives_the_Java_object_and_stops_asking_for_progress_at_100 ()
	{
		string output = Start.Run(Start.Prefs() + " components", "calratra");
		Assert.Contains("java CalraTra.init(CalraTraRootObject, beerpong, [theme1, theme2])", output);
		Assert.Contains("on_init: theme1", output);
		// Progress at 40 asks Java once. Once 100 is reached, later queries, even at 30, return
		// 100 and the count stays at 2.
		Assert.Contains("on_download: 40\nProgress with the download at 40: 40 (Java asked 1 times)", output);
		Assert.Contains("on_download: 100\nProgress with the download at 100", output);
		Assert.Contains("Progress with the download at 100: 100 (Java asked 2 times)", output);
		Assert.Contains("Progress with the download at 30: 100 (Java asked 2 times)", output);
		Assert.Contains("ActivePath: /sdcard/beerpong/theme1, ActiveTheme: theme1, NewTheme: theme2", output);
		// Only isForceUpdate 1 counts as forced. Both 0 and 2 do not.
		Assert.Contains("isForced with isForceUpdate 0: False", output);
		Assert.Contains("isForced with isForceUpdate 1: True", output);
		Assert.Contains("isForced with isForceUpdate 2: False", output);
		Assert.Contains("java CalraTra.fetchHeadAd(head2, 10, 20)", output);
		Assert.Contains("java CalraTra.onStartEvent()", output);
		Assert.Contains("java CalraTra.onDestroyEvent()", output);
		Assert.Contains("Java side: head ads [head2], cancelled True", output);
	}

	[Fact]
	public void The_Admofi_wrapper_forwards_to_the_plugin_on_Android_only ()
	{
		// --android routes calls to the Java plugin. Interstitial 3 reads ready after its request
		// and not ready once shown.
		string android = Start.Run(Start.Prefs() + " components --android", "admofi");
		Assert.Contains("java AdmofiUnityPlugin.showBannerAd(banner1, 5)", android);
		Assert.Contains("interstitial 3 ready after its request: True", android);
		Assert.Contains("java AdmofiUnityPlugin.showInterstitalAd3() interstitial3", android);
		Assert.Contains("interstitial 3 ready after it was shown: False", android);

		// Without --android no plugin call is printed and interstitial 1 stays not ready.
		string desktop = Start.Run(Start.Prefs() + " components", "admofi");
		Assert.DoesNotContain("java AdmofiUnityPlugin", desktop);
		Assert.Contains("interstitial 1 ready after its request: False", desktop);
	}
}

[Collection("engine")]
public class LoadingSpriteRules
{
	[Theory]
	[InlineData(320, 480, "texture (0, 0, 320, 480) [NotificationBG]")]
	[InlineData(640, 1136, "texture (0, 0, 640, 1136) [NotificationBG]")]
	[InlineData(768, 1024, "texture (0, 0, 768, 1024) [NotificationBG]")]
	[InlineData(1536, 2048, "texture (0, 0, 1536, 2048) [NotificationBG]")]
	[InlineData(1080, 1920, "texture (0, 0, 1080, 1920) [NotificationBG]")]
	public void The_loading_sprite_fills_each_supported_screen (int width, int height, string drawn)
	{
		// Screen size is static and shared with the other engine tests. It is set before the load
		// and reset to 480 by 800 before the assert can throw.
		Screen.width = width;
		Screen.height = height;
		Engine.Load("components");
		Host.Frame();
		Screen.width = 480;
		Screen.height = 800;
		Assert.Contains(drawn, Engine.Screen());
	}
}
