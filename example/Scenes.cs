// The scene builders: what Unity would load from the scene files, made in code. Each builds the
// objects, names, tags and Inspector values that the scripts look up; art and sounds are blank
// placeholders named after the field they fill.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Set by --ping. When it is not null it replaces startGame.URL; null keeps the builder's
	/// default.
	/// </summary>
	public static string pingUrl;

	/// <summary>
	/// The keys are the names that Host.LoadScene is given, from the command line or by name.
	/// </summary>
	public static void Register ()
	{
		Host.scenes["startgame"] = StartGame;
		Host.scenes["02challange_selection_screen"] = LevelSelect;
		Host.scenes["Cube_prototype"] = Level;
		Host.scenes["QRCode"] = () => Make("QR", Vector3.zero).AddComponent<QR>();
		Host.scenes["registration"] = Registration;
		Host.scenes["components"] = Components;
	}

	/// <summary>
	/// A 1x1 texture whose only content is its name, so scene dumps show which field it fills.
	/// </summary>
	static Texture2D Tex (string name) { return new Texture2D(1, 1) { name = name }; }

	/// <summary>
	/// The parent is set before localPosition, so the position is relative to the parent, or a
	/// world position when there is none.
	/// </summary>
	static GameObject Make (string name, Vector3 position, Transform parent = null, string tag = "Untagged")
	{
		var o = new GameObject(name) { tag = tag };
		o.transform.parent = parent;
		o.transform.localPosition = position;
		return o;
	}

	/// <summary>
	/// The scale gives the box collider its size; trigger chooses between a trigger and a solid
	/// collider.
	/// </summary>
	static GameObject Box (string name, Vector3 position, Vector3 size, bool trigger, Transform parent = null, string tag = "Untagged")
	{
		var o = Make(name, position, parent, tag);
		o.transform.localScale = size;
		o.AddComponent<BoxCollider>().isTrigger = trigger;
		return o;
	}

	// Fills the named texture and GUIStyle fields with placeholders named after the field.
	static void Inspector (Component c, params string[] fields)
	{
		foreach (var name in fields) {
			var f = c.GetType().GetField(name);
			if (f.FieldType == typeof(GUIStyle)) {
				var style = new GUIStyle();
				style.normal.background = Tex(name);
				f.SetValue(c, style);
			} else
				f.SetValue(c, Tex(name));
		}
	}

	static Camera MainCamera (Vector3 position, Vector3 euler)
	{
		// The MainCamera tag is what Camera.main looks for.
		var camera = Make("Main Camera", position, null, "MainCamera").AddComponent<Camera>();
		camera.transform.eulerAngles = euler;
		return camera;
	}

	// The objects every scene has; the copies of the kept ones that a scene load brings destroy themselves.
	static void Kept ()
	{
		// One clip per SOUND_CLIP name, in the enum's declared order.
		Make("MySound", Vector3.zero).AddComponent<MySound>().clips = Enum.GetNames(typeof(SOUND_CLIP)).Select(n => new AudioClip { name = n }).ToArray();
		Make("BTNMySound", Vector3.zero).AddComponent<BTNMySound>();
		Make("MusicObj", Vector3.zero).AddComponent<MusicObjSound>();
		Make("GameManager", Vector3.zero).AddComponent<GameManager>();
		Make("ApplicationManager", Vector3.zero).AddComponent<ApplicationManager>();
	}

	static void StartGame ()
	{
		Kept();
		var menu = Make("startGame", Vector3.zero).AddComponent<startGame>();
		if (pingUrl != null)
			menu.URL = pingUrl;
		Inspector(menu, "challenge_btn", "help_btn", "statistics_btn", "info_btn", "achievement_btn", "setting_btn", "Achieveback", "Ok_style",
			"YesStyle", "NoStyle", "facebook_btn", "moregames_btn", "winmainmenuStyle", "sound_active", "sound_normal", "tex_SfxOn", "tex_SfxOff",
			"music_active", "music_normal", "LoadingBG", "LoadingText", "Ball_TEXTURE", "CreditList", "Achieved_TEX");
		// Ten achievement textures listed in rows of 449 by 120.
		menu.AchievementList = Enumerable.Range(0, 10).Select(i => (Texture)Tex("achievement " + i)).ToArray();
		menu.numRows = 10;
		menu.rowSize = new Vector2(449, 120);
	}

	// The glasses of levels 1 to 15 stand in five rows of three; level n's is at design point
	// (90 + 150 * ((n - 1) % 3), 150 + 125 * ((n - 1) / 3)). Each lock sits just in front of its glass.
	static void LevelSelect ()
	{
		Kept();
		var camera = MainCamera(Vector3.zero, Vector3.zero);
		Make("back_bg", new Vector3(0, 0, 20)).AddComponent<Renderer>();
		var select = Make("challange", Vector3.zero).AddComponent<challange>();
		Inspector(select, "LoadingBG", "LoadingText", "Ball_TEXTURE", "BackStyle");
		select.Lock = new GameObject[15];
		for (int i = 0; i < 15; i++) {
			// Design points are on a 480x800 layout, scaled to the screen, with y turned from the
			// top to the bottom. Level 5 (i = 4) is design (240, 275), which on a 480x800 screen
			// is the point (240, 525) at depth 10.
			Vector3 at = camera.ScreenToWorldPoint(new Vector3((90 + 150 * (i % 3)) * Screen.width / 480f, Screen.height - (150 + 125 * (i / 3)) * Screen.height / 800f, 10));
			// Each plane has the tag chapter1 to chapter15 and a solid box collider.
			Box("Plane" + (i + 1), at, new Vector3(1.8f, 1.5f, 0.1f), false, null, "chapter" + (i + 1)).AddComponent<Renderer>();
			select.Lock[i] = Make("Lock" + (i + 1), at - new Vector3(0, 0, 0.5f));
			// Only the first lock starts inactive.
			select.Lock[i].SetActive(i > 0);
		}
	}

	// The table runs from the player (z -4) to the cups (z -28 to -41); the camera looks down on
	// the ball from behind and above, so that a drag up the lower screen moves the ball forward.
	static void Level ()
	{
		Kept();
		// Rotating 180 about y turns the camera toward negative z, down the table, and the 35
		// degree pitch tilts it downward.
		var camera = MainCamera(new Vector3(0, 6.44f, -0.94f), new Vector3(35, 180, 0));
		camera.gameObject.AddComponent<SmoothFollow>();
		camera.gameObject.AddComponent<CameraMovement>();
		camera.gameObject.AddComponent<Animation>();
		var control = Make("GameControl", Vector3.zero);
		Inspector(control.AddComponent<Timmer>(), "pauseBG", "timeUpBG", "resumeStyle", "retryStyle", "homeStyle");
		control.AddComponent<ScoreCalculate>();
		control.AddComponent<Effects>().effectTextures = Enum.GetNames(typeof(EFFECTS)).Select(n => (Texture)Tex(n)).ToArray();

		// The cup becomes a prefab. Both cupcollider's temp_prefeb and maintable's cupPrefeb point
		// at this same template.
		var cup = Host.Prefab(Box("cup", Vector3.zero, new Vector3(0.8f, 1, 0.8f), false));
		var rules = cup.AddComponent<cupcollider>();
		rules.temp_prefeb = cup.transform;
		Inspector(rules, "NextStyle", "retryStyle", "HomeStyle");
		Make("splash", new Vector3(0, 0.5f, 0), cup.transform).SetActive(false);
		// Trigger at the cup's rim, with its name and tag matching the FindChild call in
		// Program.Cup.
		Box("Glass_outerCollider", new Vector3(0, 0.5f, 0), new Vector3(0.8f, 0.2f, 0.8f), true, cup.transform, "Glass_outerCollider");
		Box("Glass_baseCollider", new Vector3(0, -0.4f, 0), new Vector3(0.7f, 0.1f, 0.7f), false, cup.transform);
		Make("maintable", Vector3.zero).AddComponent<maintable>().cupPrefeb = cup.transform;

		// Kinematic and made a prefab; Program finds the thrown copy as "Sphere_fireball(Clone)".
		var fireball = Host.Prefab(Box("Sphere_fireball", Vector3.zero, new Vector3(0.2f, 0.2f, 0.2f), false));
		fireball.AddComponent<Rigidbody>().isKinematic = true;
		fireball.AddComponent<fireBallScript>();
		Host.Prefab(Make("ballshadow", new Vector3(0, 1.05f, 0)), "ballshadow").AddComponent<Renderer>();

		var cube = Make("Main_cube", new Vector3(0, 1.571453f, -3.901618f));
		// The ball and FirePoint share the same local offset under Main_cube.
		var ball = Box("Ball", new Vector3(0, -0.163f, -0.303f), new Vector3(0.3f, 0.3f, 0.3f), false, cube.transform);
		ball.AddComponent<Drag_Shape>().Ball_holder = ball;
		ball.AddComponent<LineRenderer>();
		ball.AddComponent<lineRenderer_Check>();
		ball.AddComponent<Ballpowercalculate>();
		var fire = cube.AddComponent<BallFireScript>();
		fire.FirePoint = Make("FirePoint", new Vector3(0, -0.163f, -0.303f), cube.transform).transform;
		fire.ball = fireball.transform;
		fire.BallHolder = ball;
		Make("dummy_fix_position", new Vector3(0, 1.3f, -3.6f));

		var hurry = Make("hurrytext", new Vector3(0, 3, -8));
		// SpriteBonus starts disabled.
		hurry.AddComponent<SpriteBonus>().enabled = false;
		hurry.AddComponent<hurrytextscript>();
		var timer = Make("TimerText", new Vector3(2, 3, -8));
		timer.AddComponent<TextMesh>();
		timer.AddComponent<Renderer>();
		timer.AddComponent<Animation>().length = 1;
		timer.AddComponent<timer3Dtext>();

		// The miss line stands at z -44, past the last cups at -41, and is a trigger that
		// Program.Miss reports.
		Box("MisShotCollider", new Vector3(0, 1, -44), new Vector3(30, 6, 1), true).AddComponent<MisShotCollider>();
		Box("BGGround", new Vector3(0, -0.5f, -20), new Vector3(200, 1, 200), true, null, "BGGround");
		// The table's length of 38, centred at z -22, covers z -3 to -41, from just in front of
		// the player to the last cups.
		Box("Tabletop", new Vector3(0, 0.9f, -22), new Vector3(14, 0.2f, 38), false, null, "Table_collider").AddComponent<cube_collider>();
		// A trigger wall behind the player at z 4.
		Box("cameraCollider", new Vector3(0, 3, 4), new Vector3(20, 10, 1), true, null, "cameraCollider");
	}

	// The city picker waits off screen (x 1000) until the form moves it in.
	static void Registration ()
	{
		var picker = Make("VerticalPickerWithIcons", Vector3.zero).AddComponent<GUIPickerView>();
		// One column with four cities, the first selected by default.
		picker.pickerParams = new[] { new GUIPickerView.PickerParams { column = new[] { "Mumbai", "Delhi", "Pune", "Chennai" } } };
		picker.positionAndSize = new Rect(1000, 100, 110, 40);
		var form = Make("RegiPage", Vector3.zero).AddComponent<RegiPage>();
		// The form is given the picker object so that it can move it on screen.
		form.pickerVerticalCountries = picker.gameObject;
		Inspector(form, "toggleMaleText", "toggleFemaletext", "OfferStyle", "okStyle", "popupskin");
	}

	// One object for each script that no scene above holds.
	static void Components ()
	{
		// Objects for the scripts that the other scenes do not hold.
		Inspector(Make("Fade", Vector3.zero).AddComponent<Fade>(), "fadeTexture");
		Make("Float", new Vector3(0, 1, 0)).AddComponent<Float>();
		var sprite = Make("NewstartSpriteAnimation", Vector3.zero);
		sprite.AddComponent<Renderer>();
		sprite.AddComponent<NewstartSpriteAnimation>();
		// destroyTime and delayTime are set because the Inspector would fill them.
		Make("destroyThisTimed", Vector3.zero).AddComponent<destroyThisTimed>().destroyTime = 2;
		var particles = Make("rampDownParticle", Vector3.zero);
		var emitter = particles.AddComponent<ParticleEmitter>();
		emitter.minEmission = 10;
		emitter.maxEmission = 20;
		particles.AddComponent<rampDownParticle>().delayTime = 1;
		var loading = Make("IGVLoad", Vector3.zero).AddComponent<IGVLoad>();
		loading.LoadingIGame = new Texture2D(456, 57) { name = "LoadingIGame" };
		loading.colCount = 8;
		var bonus = Make("IGameCollectBonus", Vector3.zero).AddComponent<IGameCollectBonus>();
		bonus.rowCount = 2;
		bonus.colCount = 4;
		Make("EnableNetworkPopup", Vector3.zero).AddComponent<EnableNetworkPopup>();
		var swipe = Make("Example3DObjects", Vector3.zero);
		// All three items sit at the same local point under the parent.
		swipe.AddComponent<Example3DObjects>().obj = Enumerable.Range(0, 3).Select(i => Make("Item" + i, new Vector3(0, 1, 5), swipe.transform).transform).ToArray();
		Make("gui", Vector3.zero).AddComponent<gui>();
	}
}
