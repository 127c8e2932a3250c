// The start: does the host's part for the game scripts and no more. It registers the scene
// builders, loads the first scene, runs the frame loop and reads commands, one a line, that
// stand in for the touch screen, the physics engine's reports and the app's lifecycle:
//   frames N | tap X Y | drag X1 Y1 X2 Y2 | key escape | type TEXT | cup N | miss | pause
//   screen | show NAME | prefs | calratra | admofi | quit
// Screen positions are pixels with y from the top.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CalraTra.Platform;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Number of Moved frames that a drag plays between press and release; a tap passes 0, so it is
	/// just press and release, two frames.
	/// </summary>
	const int DragSteps = 10;

	/// <summary>
	/// Any argument that is not a known flag names the first scene, and the last such argument
	/// wins; the three value flags consume the argument after them.
	/// </summary>
	static int Main (string[] args)
	{
		string scene = "startgame";
		for (int i = 0; i < args.Length; i++)
			switch (args[i]) {
				case "--screen":
					// "480x800" splits at 'x' into width 480 and height 800; anything that
					// int.Parse rejects throws here.
					string[] size = args[++i].Split('x');
					Screen.width = int.Parse(size[0]);
					Screen.height = int.Parse(size[1]);
					break;
				case "--prefs": PlayerPrefs.file = args[++i]; break;
				case "--ping": Scenes.pingUrl = args[++i]; break;
				case "--android": Application.platform = RuntimePlatform.Android; break;
				default: scene = args[i]; break;
			}
		// The builders must be in Host.scenes before LoadScene looks the scene name up.
		Scenes.Register();
		Host.LoadScene(scene);
		string line;
		// Commands run until Host.quit is set or standard input ends.
		while (!Host.quit && (line = Console.ReadLine()) != null)
			Run(line.Trim());
		// End of input without a quit still goes through Host.Quit.
		if (!Host.quit)
			Host.Quit();
		return 0;
	}

	public static void Run (string line)
	{
		// Dropping empty entries keeps repeated spaces from shifting the arguments.
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		// Every word after the command becomes a float, and a word that does not parse becomes 0;
		// "tap 10 x" gives n = {10, 0}.
		float[] n = w.Skip(1).Select(s => { float v; return float.TryParse(s, out v) ? v : 0; }).ToArray();
		switch (w[0]) {
			case "frames": Host.Frames((int)n[0]); break;
			case "tap": Drag(n[0], n[1], n[0], n[1], 0); break;
			case "drag": Drag(n[0], n[1], n[2], n[3], DragSteps); break;
			case "key": Input.Key(KeyCode.Escape); Host.Frame(); break;
			// Substring(5) skips "type " on the trimmed raw line, not the split words, so the text
			// keeps its inner spaces and needs exactly one space after the command.
			case "type": Input.Type(line.Substring(5)); Host.Frame(); break;
			case "cup": Cup((int)n[0]); break;
			case "miss": Miss(); break;
			// Pause, one frame in the background, then focus and unpause in that order, with no
			// frame after the return.
			case "pause":
				Host.Broadcast("OnApplicationPause", true);
				Host.Frame();
				Host.Broadcast("OnApplicationFocus", true);
				Host.Broadcast("OnApplicationPause", false);
				break;
			case "screen":
				Host.Print("screen at frame " + Host.frameCount + ":");
				Host.draws.ForEach(Host.Print);
				break;
			// Same Substring(5) rule as type: "show " plus the object name, which may contain
			// spaces.
			case "show": Show(line.Substring(5)); break;
			case "prefs":
				foreach (var kv in PlayerPrefs.All)
					Host.Print(kv.Key + " = " + kv.Value);
				break;
			case "calratra": CalraTraExample(); break;
			case "admofi": AdmofiExample(); break;
			case "quit": Application.Quit(); break;
			default: Host.Print("unknown command: " + line); break;
		}
	}

	// Press, move in steps, release: one frame each.
	static void Drag (float x1, float y1, float x2, float y2, int steps)
	{
		// Step i of n is a linear blend. Drag 0 0 100 200 with 10 steps puts step 3 at (30, 60).
		// The last step already reaches the end point, so Ended repeats it.
		Input.Pointer(x1, y1, TouchPhase.Began);
		Host.Frame();
		// The loop stops early if a frame set Host.quit, but the release below is still sent.
		for (int i = 1; i <= steps && !Host.quit; i++) {
			Input.Pointer(x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps, TouchPhase.Moved);
			Host.Frame();
		}
		Input.Pointer(x2, y2, TouchPhase.Ended);
		Host.Frame();
	}

	static GameObject BallInFlight ()
	{
		// The thrown ball is looked up by the clone name of the Sphere_fireball prefab built in
		// Scenes.Level.
		var ball = GameObject.Find("Sphere_fireball(Clone)");
		if (ball == null)
			Host.Print("no ball in flight");
		return ball;
	}

	// The physics engine's report: the ball drops into cup N's glass, then touches the cup.
	static void Cup (int number)
	{
		// Cup numbers count from 1 in the order Host.All returns the cupcollider components.
		var cups = Host.All<cupcollider>().Select(c => c.gameObject).ToList();
		var ball = BallInFlight();
		// A cup at x -50 or lower is reported as not on the table.
		if (ball == null || number < 1 || number > cups.Count || cups[number - 1].transform.position.x <= -50) {
			Host.Print(ball == null ? "no throw to report" : "no cup " + number + " on the table");
			return;
		}
		// The trigger at the glass's rim is touched first, five frames run, and then the cup body
		// is touched, in the order of a ball falling in.
		Host.Contact(ball, cups[number - 1].transform.FindChild("Glass_outerCollider").gameObject, true);
		Host.Frames(5);
		Host.Contact(ball, cups[number - 1], false);
	}

	// The physics engine's report: the ball passes the miss line and lands on the ground.
	static void Miss ()
	{
		var ball = BallInFlight();
		if (ball == null)
			return;
		// Both contacts go out in the same frame, the miss line before the ground.
		Host.Contact(ball, GameObject.Find("MisShotCollider"), true);
		Host.Contact(ball, GameObject.Find("BGGround"), true);
	}

	static void Show (string name)
	{
		// HashSet.Add is true only the first time a type is added, so a class's statics are listed
		// only under its first component of that type.
		var shown = new HashSet<Type>();
		// Every object with the name is printed, not just the first.
		var found = Host.Named(name).ToList();
		if (found.Count == 0)
			Host.Print(name + ": not found");
		foreach (var o in found) {
			Host.Print(string.Format("{0}: {1}, tag {2}, position {3}, rotation {4}", o.name, o.activeInHierarchy ? "active" : "inactive", o.tag, o.transform.position, o.transform.eulerAngles));
			// Transform is skipped because its position and rotation are already on the object's
			// line.
			foreach (var c in o.GetComponents<Component>().Where(c => !(c is Transform)))
				Host.Print("  " + c.GetType().Name + (c is Behaviour && !((Behaviour)c).enabled ? " (disabled)" : string.Empty) + ": " + string.Join(", ", Fields(c, shown.Add(c.GetType()))));
		}
	}

	// The fields with a plain value that a component keeps, and its class's statics.
	static IEnumerable<string> Fields (Component c, bool statics)
	{
		// Walks from the component's class up through its bases and stops at the engine's base
		// classes, so only script fields are listed. DeclaredOnly keeps a field from showing again
		// at each level.
		for (var t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			foreach (var f in t.GetFields(BindingFlags.Instance | (statics ? BindingFlags.Static : 0) | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				// Static fields are read with a null target.
				object v = f.GetValue(f.IsStatic ? null : c);
				// Engine objects go through their bool conversion, so a destroyed one prints
				// "null". Other values print only if they are null, string, enum, Vector2,
				// Vector3, Rect or primitive; arrays, lists and other structs are skipped.
				if (v is UnityEngine.Object)
					yield return f.Name + "=" + ((UnityEngine.Object)v ? v : "null");
				else if (v == null || v is string || v is Enum || v is Vector2 || v is Vector3 || v is Rect || v.GetType().IsPrimitive)
					yield return f.Name + "=" + (v ?? "null");
			}
	}

	// The CalraTra library against the Java stand-in; the start plays the Java side's download.
	static void CalraTraExample ()
	{
		// The first MoveNext runs init up to its first yield. current is read only after that, and
		// its theme is set before the rest of init runs to the end.
		IEnumerator init = NativeWrapper.init("beerpong", new[] { "theme1", "theme2" }, v => Host.Print("on_init: " + v), v => Host.Print("on_download: " + v));
		init.MoveNext();
		var java = com.calratra.android.unity.CalraTra.current;
		java.theme = "theme1";
		while (init.MoveNext()) { }
		// Each progress value set on the other side is read back through NativeWrapper.Progress,
		// along with the running count of reads.
		foreach (float progress in new[] { 40f, 100f, 30f }) {
			java.progress = progress;
			Host.Print(string.Format("Progress with the download at {0}: {1} (Java asked {2} times)", progress, NativeWrapper.Progress, java.progressAsked));
		}
		java.activePath = "/sdcard/beerpong/theme1";
		java.nextTheme = "theme2";
		Host.Print(string.Format("ActivePath: {0}, ActiveTheme: {1}, NewTheme: {2}", NativeWrapper.ActivePath, NativeWrapper.ActiveTheme, NativeWrapper.NewTheme));
		// Prints how each isForceUpdate value 0, 1 and 2 maps to isForced.
		foreach (int forced in new[] { 0, 1, 2 }) {
			java.forceUpdate = forced;
			Host.Print(string.Format("isForced with isForceUpdate {0}: {1}", forced, NativeWrapper.isForced));
		}
		Host.Print("isSupport: " + NativeWrapper.isSupport);
		NativeWrapper.fetchHeadAd("head1");
		NativeWrapper.fetchHeadAd("head2", 10, 20);
		NativeWrapper.removeHeadAd("head1");
		NativeWrapper.onStartEvent();
		NativeWrapper.onDestroyEvent();
		NativeWrapper.CancelDownload();
		NativeWrapper.Dispose();
		// The last line shows what the other side recorded from the calls above.
		Host.Print("Java side: head ads [" + string.Join(", ", java.headAds) + "], cancelled " + java.cancelled);
	}

	static void AdmofiExample ()
	{
		Host.Print("platform: " + Application.platform);
		AdmofiAndroid.setpartnerid("partner1");
		AdmofiAndroid.createBanner("banner1", AdmofiAdPlacement.BottomCenter);
		AdmofiAndroid.hideBanner(true);
		AdmofiAndroid.refreshBanner();
		AdmofiAndroid.destroyBanner();
		// The four arrays run in parallel, so index i is one interstitial's request, ready check,
		// refresh and show. Ready is printed before and after showing.
		Action<string>[] request = { AdmofiAndroid.requestInterstitalAd1, AdmofiAndroid.requestInterstitalAd2, AdmofiAndroid.requestInterstitalAd3, AdmofiAndroid.requestInterstitalAd4 };
		Func<bool>[] ready = { AdmofiAndroid.isReadyInterstitalAd1, AdmofiAndroid.isReadyInterstitalAd2, AdmofiAndroid.isReadyInterstitalAd3, AdmofiAndroid.isReadyInterstitalAd4 };
		Action[] refresh = { AdmofiAndroid.refreshInterstitalAd1, AdmofiAndroid.refreshInterstitalAd2, AdmofiAndroid.refreshInterstitalAd3, AdmofiAndroid.refreshInterstitalAd4 };
		Action[] show = { AdmofiAndroid.showInterstitalAd1, AdmofiAndroid.showInterstitalAd2, AdmofiAndroid.showInterstitalAd3, AdmofiAndroid.showInterstitalAd4 };
		for (int i = 0; i < 4; i++) {
			request[i]("interstitial" + (i + 1));
			Host.Print(string.Format("interstitial {0} ready after its request: {1}", i + 1, ready[i]()));
			refresh[i]();
			show[i]();
			Host.Print(string.Format("interstitial {0} ready after it was shown: {1}", i + 1, ready[i]()));
		}
	}
}
