/*
 * Checks scoring and the challenge clock in this process. Engine.Level opens level 1 in arcade or
 * timed mode, then Host advances frames while the tests read static fields of ScoreCalculate and
 * Timmer. Those fields are shared, so the class is in the engine collection and resets the score
 * fields it relies on.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ScoreAndClockTests
{
	[Fact]
	public void A_ball_scores_once_and_consecutive_cups_make_a_double_scoring_combo ()
	{
		Engine.Level(true);
		Host.Frames(2);
		// Reset by hand because the statics keep values from earlier tests, and onlyonce false
		// lets the next CalculateScore count.
		ScoreCalculate.comboShotCounter = 0;
		ScoreCalculate.arcadeScore = 0;
		ScoreCalculate.onlyonce = false;
		ScoreCalculate.SharedInstance.CalculateScore();
		// The second call adds nothing: counter 1 and 10 points show only the first call counted.
		ScoreCalculate.SharedInstance.CalculateScore();
		Assert.Equal(1, ScoreCalculate.comboShotCounter);
		Assert.Equal(10, ScoreCalculate.arcadeScore);
		Assert.True(ScoreCalculate.isScoreAdded);
		Host.Frame();
		Assert.Contains("[PNG NEW BEER/Shots/sweet_strike]", Engine.Screen());
		Assert.DoesNotContain("combo_X2", Engine.Screen());

		// Clearing onlyonce admits another ball. The consecutive cup scores double, 20, taking the
		// total from 10 to 30.
		ScoreCalculate.onlyonce = false;
		ScoreCalculate.SharedInstance.CalculateScore();
		Assert.Equal(2, ScoreCalculate.comboShotCounter);
		Assert.Equal(30, ScoreCalculate.arcadeScore);
		Host.Frame();
		Assert.Contains("[PNG NEW BEER/Shots/combo_X2]", Engine.Screen());
		Assert.False(ScoreCalculate.showpopup);
		Host.Frames(75);
		Assert.True(ScoreCalculate.showpopup);
		Assert.DoesNotContain("Shots", Engine.Screen());
	}

	[Fact]
	public void The_challenge_clock_counts_down_hurries_in_the_last_seconds_and_ends_the_round_at_zero ()
	{
		Engine.Level(false);
		Host.Frames(1451);
		Assert.Equal("11", Timmer.text);
		Assert.False(GameObject.Find("hurrytext").GetComponent<SpriteBonus>().enabled);
		// Fifty frames move the clock one second, from 11 to 10, where the hurry text switches on.
		Host.Frames(50);
		Assert.Equal("10", Timmer.text);
		Assert.True(GameObject.Find("hurrytext").GetComponent<SpriteBonus>().enabled);
		Assert.False(Timmer.winflag);
		Host.Frames(500);
		Assert.Equal("0", Timmer.text);
		Assert.True(Timmer.winflag);
		Assert.Equal(1, Timmer.pauseStop);
		Assert.Contains("[timeUpBG]", Engine.Screen());
	}

	[Fact]
	public void A_paused_round_stops_the_clock_and_throws_until_Resume ()
	{
		Engine.Level(false);
		Host.Frames(101);
		Timmer.pause_popup = true;
		Timmer.SharedInstance.Pausefunction();
		// The clock stays at 38 through 200 paused frames. After Resume, 100 frames take it to 36.
		Host.Frames(200);
		Assert.Equal("38", Timmer.text);
		Assert.Equal(1, Timmer.pauseStop);
		Assert.Contains("[resumeStyle]", Engine.Screen());
		Program.Run("tap 240 436");
		Assert.Equal(0, Timmer.pauseStop);
		Host.Frames(100);
		Assert.Equal("36", Timmer.text);
	}
}
