/*
 * Drives the level scene inside this process. Engine.Level or Engine.Load builds the scene,
 * Host.Frame and Host.Frames step it, and Program.Run feeds the same input commands the scripted
 * runs use. The tests set the game's static fields (startGame, challange, cupcollider, Timmer) and
 * PlayerPrefs directly and read the results back from them. That state lasts from one test to the
 * next, so the class sits in xUnit's "engine" collection, whose tests never run in parallel with
 * each other. Several tests put back flags they raised, such as pauseStop, Ratenow and Dontask.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The level's rules, on the level scene that the start builds, in this process.
[Collection("engine")]
public class LevelRules
{
	const string Throw = "drag 240 680 240 560";

	[Fact]
	public void The_throw_speed_follows_the_drag_depth_band_and_the_side_speed_the_x_band_and_height ()
	{
		Engine.Level(true);
		var fire = GameObject.Find("Main_cube").GetComponent<BallFireScript>();
		var ball = GameObject.Find("Ball").transform;
		// Moving the ball and stepping one frame lets BallFireScript recompute its throw values
		// from the ball's new local position; the same component comes back so each assert reads
		// the fresh values.
		System.Func<float, float, float, BallFireScript> at = (x, y, z) => {
			ball.localPosition = new Vector3(x, y, z);
			Host.Frame();
			return fire;
		};
		// Depth band: z -0.5 gives -19.2 and z -1.2 gives -26, while z -0.2 lies outside the bands
		// and leaves 0. Below, x 0.92 gives a side speed of 18.2 at height 0 but 4.2 at height
		// 0.6.
		Assert.Equal(-19.2f, at(0, 0, -0.5f).fireBallForce);
		Assert.Equal(-26f, at(0, 0, -1.2f).fireBallForce);
		Assert.Equal(0f, at(0, 0, -0.2f).fireBallForce);
		Assert.Equal(2.08f, at(0.42f, 0, -0.5f).val);
		Assert.Equal(-1.45f, at(-0.42f, 0, -0.5f).val);
		Assert.Equal(4.2f, at(0.92f, 0.6f, -0.5f).val);
		Assert.Equal(18.2f, at(0.92f, 0, -0.5f).val);
	}

	[Fact]
	public void No_ball_is_thrown_in_the_first_second_of_a_level_or_while_throws_are_stopped ()
	{
		Engine.Level(true);
		Program.Run(Throw);
		Assert.Null(GameObject.Find("Sphere_fireball(Clone)"));
		Host.Frames(50);
		// A nonzero pauseStop blocks throws; setting it back to 0 lets the next throw fire and
		// keeps later tests unaffected.
		Timmer.pauseStop = 1;
		Program.Run(Throw);
		Assert.Null(GameObject.Find("Sphere_fireball(Clone)"));
		Timmer.pauseStop = 0;
		Program.Run(Throw);
		Assert.NotNull(GameObject.Find("Sphere_fireball(Clone)"));
	}

	[Fact]
	public void Each_level_is_won_when_every_cup_laid_out_has_been_popped ()
	{
		startGame.arcade_mode = true;
		for (int level = 1; level <= 15; level++) {
			challange.levelno = level;
			cupcollider.ch = 0;
			Engine.Load("Cube_prototype");
			Host.Frame();
			int cups = Host.All<cupcollider>().Count();
			// Reflection reaches the static popped-cup counter of the level, temp1 to temp15. Set
			// equal to the cups laid out, it does not win; one more wins and sets ch to the level
			// number.
			var popped = typeof(cupcollider).GetField("temp" + level);
			popped.SetValue(null, cups);
			Host.Frame();
			Assert.Equal(0, cupcollider.ch);
			popped.SetValue(null, cups + 1);
			Host.Frame();
			Assert.Equal(level, cupcollider.ch);
		}
	}

	[Fact]
	public void The_table_turns_trigger_only_when_a_glass_touches_it ()
	{
		Engine.Level(true);
		Host.Frame();
		var table = GameObject.Find("Tabletop");
		Host.Contact(table, GameObject.Find("BGGround"), false);
		Assert.False(table.collider.isTrigger);
		Host.Contact(table, Host.All<cupcollider>().First().transform.FindChild("Glass_outerCollider").gameObject, false);
		Assert.True(table.collider.isTrigger);
		Host.Frames(30);
		Assert.False(table.collider.isTrigger);
	}

	static void WinLevel1 ()
	{
		challange.levelno = 1;
		cupcollider.ch = 0;
		Engine.Load("Cube_prototype");
		Host.Frame();
		// Level 1 lays out three cups, so 4 is the one-over count that the loop test shows a win
		// needs.
		cupcollider.temp1 = 4;
		Host.Frames(60);
	}

	[Fact]
	public void Replaying_an_earlier_level_unlocks_nothing_and_adds_no_score ()
	{
		startGame.arcade_mode = true;
		startGame.TotalScore = 0;
		// Ratenow 1 keeps the rate-us popup from covering the Retry and Home taps; it is set back
		// to 0 at the end.
		PlayerPrefs.SetInt("Ratenow", 1);
		PlayerPrefs.SetInt("Arcade_Unlock_levels", 3);
		WinLevel1();
		Program.Run("tap 103 618");
		Host.Frames(60);
		Program.Run("tap 244 615");
		Assert.Equal(3, PlayerPrefs.GetInt("Arcade_Unlock_levels"));
		Assert.Equal(0, startGame.TotalScore);
		PlayerPrefs.SetInt("Ratenow", 0);
	}

	[Fact]
	public void Fast_challenge_wins_and_the_last_level_earn_their_achievements ()
	{
		foreach (int id in new[] { 2, 3, 4, 8, 9 })
			PlayerPrefs.SetInt("ID_" + id, 0);
		startGame.arcade_mode = false;
		Timmer.wintime = 15;
		challange.levelno = 15;
		cupcollider.Check_For_Achievements();
		// In challenge mode, a 15-second win on level 15 earns IDs 2, 3 and 9 but not 4 or 8;
		// arcade mode on the same level then earns 8.
		Assert.Equal(new[] { 1, 1, 0, 0, 1 }, new[] { 2, 3, 4, 8, 9 }.Select(id => PlayerPrefs.GetInt("ID_" + id)));
		startGame.arcade_mode = true;
		cupcollider.Check_For_Achievements();
		Assert.Equal(1, PlayerPrefs.GetInt("ID_8"));
	}

	[Fact]
	public void The_rate_us_popup_follows_a_win_unless_put_off_and_Never_stops_it ()
	{
		startGame.arcade_mode = true;
		PlayerPrefs.SetInt("Ratenow", 0);
		PlayerPrefs.SetInt("Dontask", 0);
		PlayerPrefs.SetInt("Notnow", 1);
		WinLevel1();
		Host.Frames(150);
		Assert.DoesNotContain("RateUsGraphics", Engine.Screen());

		PlayerPrefs.SetInt("Notnow", 0);
		WinLevel1();
		Host.Frames(150);
		Assert.Contains("[PNG NEW BEER/RateUsGraphics/06 NEVER]", Engine.Screen());
		// (386, 551) is the Never button of the popup just shown; Dontask is reset afterwards for
		// the other tests.
		Program.Run("tap 386 551");
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Dontask"));
		Assert.Contains("[NextStyle]", Engine.Screen());
		PlayerPrefs.SetInt("Dontask", 0);
	}
}
