using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Runs the start as a player would: a new process with these arguments and typed lines.
static class Start
{
	public static string Run (string arguments, params string[] lines)
	{
		var info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
		info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "example.dll"));
		foreach (string a in arguments.Split(' ', StringSplitOptions.RemoveEmptyEntries))
			info.ArgumentList.Add(a);
		using (var process = Process.Start(info)) {
			process.StandardInput.WriteLine(string.Join("\n", lines));
			process.StandardInput.Close();
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output;
		}
	}

	// "--prefs FILE" for a new prefs file with these int prefs ("key=value"), the ping already sent.
	public static string Prefs (params string[] ints)
	{
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, ints.Select(e => e.Replace("=", "\tint\t")).Append("senddata\tstring\t"));
		return "--prefs " + file;
	}

	// What each "screen" command printed, and what came after it up to the next.
	public static string[] Screens (string output)
	{
		return output.Split("screen at frame").Skip(1).ToArray();
	}
}

[CollectionDefinition("engine")]
public class EngineCollection
{
}

// Runs scenes in this process, for the rules the game rests on; tests of the "engine" collection take turns.
static class Engine
{
	public static StringWriter output;

	public static void Load (string scene)
	{
		output = new StringWriter();
		Host.output = output;
		Time.timeScale = 1;
		PlayerPrefs.file = Path.GetTempFileName();
		Scenes.Register();
		Host.LoadScene(scene);
	}

	// Level 1 in the mode given, opened from the level select as a player opens it.
	public static void Level (bool arcade)
	{
		startGame.arcade_mode = arcade;
		PlayerPrefs.SetInt("LevelNo", 1);
		Load("02challange_selection_screen");
		Program.Run("tap 90 150");
		for (int i = 0; i < 200 && Application.loadedLevelName != "Cube_prototype"; i++)
			Host.Frame();
		Assert.Equal("Cube_prototype", Application.loadedLevelName);
	}

	public static string Screen ()
	{
		return string.Join("\n", Host.draws);
	}
}
