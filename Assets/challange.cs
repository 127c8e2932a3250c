/*
 * A level-select menu shared by arcade and challenge mode, with the mode chosen by
 * startGame.arcade_mode. Start reads PlayerPrefs, seeds the unlock counters on first launch and
 * hides the lock objects of unlocked levels. Update raycasts left clicks onto objects tagged
 * chapter1 to chapter15, and Check lets a click through only for unlocked levels. An accepted
 * click sets the shared statics loadchapter, isLoading and loadCounter. OnGUI then calls
 * LoadingLevel on every GUI event until the counter reaches 100. LoadingLevel writes that level's
 * timer and cup settings into static fields on Timmer, cupcollider and this class, and only then
 * loads the gameplay scene.
 */
using UnityEngine;

public class challange : MonoBehaviour {
	
	/// <summary>
	/// Set in LoadingLevel to the chosen level's cup count, copied from the matching valN, so it
	/// ranges from 3 to 16 across the fifteen chapters.
	/// </summary>
	public static int cupvalue;
	
	public float width;
	
	public float height;
	
	public float shmiddle;

	public float swmiddle;
	
	public Texture2D cups_BTN_01_on;
	public Texture2D cups_BTN_02_on;
	public Texture2D cups_BTN_03_on;
	public Texture2D cups_BTN_04_on;


	public Texture2D cups_BTN_04;
	public Texture2D cups_BTN_03;
	public Texture2D cups_BTN_02;
	public Texture2D cups_BTN_01;
	public Texture2D logo;
	
	public Texture Title;
	
	public Texture2D cup3_text;
	public Texture2D text3;	
	public Texture2D text6;
	public Texture2D text10;
	public Texture2D text15;

	public GUIStyle cup3style;
	
	public GUIStyle cup6style;
	
	public GUIStyle cup10style;
	
	public GUIStyle cup15style;
	
	public GUIStyle acceptstyle;	
	

	public GUIStyle soundstyle;
	public GUIStyle lock6;
	public GUIStyle lock10;
	public GUIStyle lock15;
	
	public GUIStyle creditskin;
	
	public int a;
	
	public int b;
	
	public int c;
	
	public int d;
	
	public int cup3X;
	
	public int cup6X;
	
	public int cup10X;
	
	public int cup15X;
	
	public int start10cup;
	
	public int start6cup;
	
	public int start15cup;
	
	public static bool timer10val;
	
	public static int val1;	//total count of cup for 1st level
	
	public static int val2;	//total count of cup for 2nd level
	
	public static int val3;	//total count of cup for 3rd level
	
	public static int val4;	//total count of cup for 4th level
	
	public static int val5;	//total count of cup for 5th level
	
	public static int val6;	//total count of cup for 6th level
	
	public static int val7;	//total count of cup for 7th level
	
	public static int val8;	//total count of cup for 8th level
	
	public static int val9;	//total count of cup for 9th level
	
	public static int val10;	//total count of cup for 10th level
	
	public static int val11;	//total count of cup for 11th level
	
	public static int val12;	//total count of cup for 12th level
	
	public static int val13;	//total count of cup for 13th level
	
	public static int val14;	//total count of cup for 14th level
	
	public static int val15;	//total count of cup for 15th level
	
	/// <summary>
	/// Set to true on every level load in LoadingLevel, just before the gameplay scene is
	/// requested.
	/// </summary>
	public static bool timmeraudioflag;
	
	/// <summary>
	/// Set to true on every level load in LoadingLevel, alongside the timer and cup resets.
	/// </summary>
	public  static bool buttons;
	
	/// <summary>
	/// Reset to 0 in Start when the menu opens, then set to the chosen chapter's number (1 to 15)
	/// just before the scene load.
	/// </summary>
	public static int levelno;
	
	//Get the Lock game objects
	public GameObject[] Lock;
	
	/// <summary>
	/// Lock is indexed from 0 by LevelUnlock, so it needs up to 15 elements once a mode has 15
	/// unlocked levels.
	/// </summary>
	public int flag;
	
	public AudioClip BtnSound;
	
	//For Loading Screen
	public static string loadchapter;
	/// <summary>
	/// True from an accepted click until LoadingLevel's counter reaches 100; while it is true,
	/// further chapter clicks and the back button are ignored.
	/// </summary>
	public static bool isLoading;
	/// <summary>
	/// Counts LoadingLevel calls, one per OnGUI event rather than one per frame, and is reset to 0
	/// on each accepted click.
	/// </summary>
	public static float loadCounter;
	public Texture Ball_TEXTURE;
	public Texture LoadingBG;
	public Texture LoadingText;

	public GUIStyle soundstyle_ingame;
	public GUIStyle SettingStyle_ingame;
	public GUIStyle homeStyle_ingame;
	/// <summary>
	/// While true, Update skips CheckRaycast, so the menu ignores chapter clicks.
	/// </summary>
	public static bool ingame_settings;
	public static bool exit_flag;
	public static bool help_flag;

	public Texture arcadeText;
	public Texture challangeText;

	public Texture Back_BG;
	public GUIStyle BackStyle;
	public GUIStyle Back_text;

	public int tempX;
	public int tempY;
	private float firstx = -400f;
	private float secondx =  Screen.width;
	public int ypos=10;
	
	/// <summary>
	/// Stays at 1 unless a "gameOver" key exists in PlayerPrefs, in which case Start overwrites it
	/// with that stored value.
	/// </summary>
	public static int currentunlockedlevel=1;

	public static Texture back_bg;
	public static Texture CommonMenu_BG;
	public static Texture Common_Bg;
	public GUIStyle game_help;
	public GUIStyle game_credit;
	public GUIStyle game_home;
	public GUIStyle game_replay;
	
	public bool creditpop=false;
	
	public int restsec;
	public int xpos;
	
	
	
	/// <summary>
	/// Order matters here: the first-launch defaults are written before LevelUnlock reads the
	/// unlock counters, so even a fresh install gets a valid count of 1.
	/// </summary>
	void Start() {

	// PlayerPrefs.GetInt returns 0 for a missing key, so background music starts only after the
	// "isMUsicOn" key has been explicitly stored as 1.
	if(PlayerPrefs.GetInt("isMUsicOn")==1){
		MySound.playMusic (SOUND_CLIP.background, MusicObjSound.current.transform, true);
		}
		
	levelno=0;
	
	// The marker key reads 0 until it is set inside this block, so the block runs once per
	// install. It seeds LevelNo and both mode unlock counters to 1, and it zeroes the ball counter
	// or the win time depending on the current mode.
	if(PlayerPrefs.GetInt("noOfLevelUnlockFirstTime")!=1){
		PlayerPrefs.SetInt("LevelNo",1);
		if(startGame.arcade_mode)
			BallFireScript.ball_Counter = 0;
		else
			Timmer.wintime = 0;
		
		
		PlayerPrefs.SetInt("noOfLevelUnlockFirstTime",1);
		
		PlayerPrefs.SetInt("Arcade_Unlock_levels",1);
		PlayerPrefs.SetInt("Challenge_Unlock_levels",1);
	}
	
	
	// Only overwrite the default of 1 when the key exists, because a missing key would read as 0.
	if(PlayerPrefs.HasKey("gameOver")){
	currentunlockedlevel = PlayerPrefs.GetInt("gameOver");
	}
	
	LevelUnlock(PlayerPrefs.GetInt("LevelNo"));
	
}
	
	
//Check whether the level is playable or not
bool Check(string tag)
{			
		// Maps a collider tag to whether that chapter may be opened. Chapter N needs the current
		// mode's unlock count to be at least N. For example, Challenge_Unlock_levels = 3 in
		// challenge mode gives true for chapter1 to chapter3 and false from chapter4 on.
		switch(tag)
		{
			// Chapter 1 is checked against LevelNo instead of the mode counter; Start sets LevelNo
			// to 1 on first launch, so chapter 1 is playable from then on in both modes.
			case "chapter1":
				if(PlayerPrefs.GetInt("LevelNo")>=1)
				return true;
				else
				return false;
		case "chapter2":
				if((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels")>=2:PlayerPrefs.GetInt("Challenge_Unlock_levels")>=2)
				return true;
				else
				return false;
		case "chapter3":
				if((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels")>=3:PlayerPrefs.GetInt("Challenge_Unlock_levels")>=3)
				return true;
				else
				return false;
			case "chapter4":
				if((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels")>=4:PlayerPrefs.GetInt("Challenge_Unlock_levels")>=4)
				return true;
				else
				return false;
			case "chapter5":
				if((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels")>=5:PlayerPrefs.GetInt("Challenge_Unlock_levels")>=5)
				return true;
				else
				return false;
			case "chapter6":
				if((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels")>=6:PlayerPrefs.GetInt("Challenge_Unlock_levels")>=6)
				return true;
				else
				return false;
			case "chapter7":
				if((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels")>=7:PlayerPrefs.GetInt("Challenge_Unlock_levels")>=7)
				return true;
				else
				return false;
				case "chapter8":
				if((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels")>=8:PlayerPrefs.GetInt("Challenge_Unlock_levels")>=8)
				return true;
				else
				return false;
				case "chapter9":
				if((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels")>=9:PlayerPrefs.GetInt("Challenge_Unlock_levels")>=9)
				return true;
				else
				return false;
			case "chapter10":
				if((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels")>=10:PlayerPrefs.GetInt("Challenge_Unlock_levels")>=10)
				return true;
				else
				return false;
				case "chapter11":
				if((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels")>=11:PlayerPrefs.GetInt("Challenge_Unlock_levels")>=11)
				return true;
				else
				return false;
				case "chapter12":
				if((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels")>=12:PlayerPrefs.GetInt("Challenge_Unlock_levels")>=12)
				return true;
				else
				return false;
				case "chapter13":
				if((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels")>=13:PlayerPrefs.GetInt("Challenge_Unlock_levels")>=13)
				return true;
				else
				return false;
			case "chapter14":
				if((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels")>=14:PlayerPrefs.GetInt("Challenge_Unlock_levels")>=14)
				return true;
				else
				return false;
				case "chapter15":
				if((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels")>=15:PlayerPrefs.GetInt("Challenge_Unlock_levels")>=15)
				return true;
				else
				return false;

				
				// Any other tag, including an untagged collider, is not a chapter, so clicks on it
				// start no load.
				default:
				return false;
						
		}
}

/// <summary>
/// Reads the unlock count for the current mode straight from PlayerPrefs. A count of exactly 1
/// activates Lock[1]. Any other count deactivates Lock[0] through Lock[count-1]; for example, a
/// count of 4 hides Lock[0] to Lock[3] and leaves the rest as placed in the scene.
/// </summary>
void LevelUnlock(int levelno)
{
	if((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels")==1:PlayerPrefs.GetInt("Challenge_Unlock_levels")==1)
		Lock[1].SetActive(true);
	else
	{
		// The loop bound calls PlayerPrefs again on every pass, so it follows whatever value is
		// stored at that moment.
		for(int i=0;i<((startGame.arcade_mode)?PlayerPrefs.GetInt("Arcade_Unlock_levels"):PlayerPrefs.GetInt("Challenge_Unlock_levels"));i++)
		{
			// Caps the index at 14, so an unlock count above 15 never reads past the fifteenth
			// lock.
			if(i<15)
			Lock[i].SetActive(false);
		}
	}
}


	/// <summary>
	/// The empty branch is intentional in effect: while the in-game settings flag is set, no
	/// raycast runs and the chapter planes cannot be clicked.
	/// </summary>
	void Update () {

		if(ingame_settings)
		{
		}
		else
		{
			CheckRaycast();
		}
	}



	/// <summary>
	/// Resets all fifteen cupcollider temp counters to 1. Every LoadingLevel case calls it before
	/// changing scene, so each level starts from the same counter state whichever chapter was
	/// played before.
	/// </summary>
	void initializeTempCupValue()
	{
	
		cupcollider.temp1=1;
		cupcollider.temp2=1;
		cupcollider.temp3=1;
		cupcollider.temp4=1;
		cupcollider.temp5=1;
		cupcollider.temp6=1;
		cupcollider.temp7=1;
		cupcollider.temp8=1;
		cupcollider.temp9=1;
		cupcollider.temp10=1;
		cupcollider.temp11=1;
		cupcollider.temp12=1;
		cupcollider.temp13=1;
		cupcollider.temp14=1;
		cupcollider.temp15=1;

	}

	
	
	/// <summary>
	/// The ray is built every frame from the mouse position but cast only on the frame the left
	/// button goes down, which needs a main camera in the scene. Only the first collider hit is
	/// used, and its tag selects the chapter.
	/// </summary>
	void CheckRaycast()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
		if(Input.GetMouseButtonDown(0))
		{
			if (Physics.Raycast(ray, out hit))
			{
				
				// Unlock is checked before the loading flag, and a click made while a load is
				// already running is dropped, so only one chapter can be queued per load.
				if(Check(hit.collider.tag) && !isLoading)
				{
					
					// These three values hand the request to OnGUI: loadchapter tells LoadingLevel
					// which case to run, and the zeroed counter restarts the dot animation from
					// its first position.
					loadchapter=hit.collider.tag;
					isLoading=true;
					loadCounter=0;
					// Immediate click feedback per chapter: the matching PlaneN object gets the
					// glass2 texture and a click sound plays. In challenge mode only, an analytics
					// event named Challenge_N is also logged. GameObject.Find needs an active
					// object with that exact name.
					switch(loadchapter)
					{
						case "chapter1":
						GameObject.Find("Plane1").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
						if(!startGame.arcade_mode)
						{
							// A session is opened and closed around each single event, so every
							// logged chapter click stands in its own session.
							FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
							FlurryAndroid.logEvent("Challenge_1");
							FlurryAndroid.onEndSession();
						}
						break;
						
						case "chapter2":
						GameObject.Find("Plane2").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
						if(!startGame.arcade_mode)
						{
							FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
							FlurryAndroid.logEvent("Challenge_2");
							FlurryAndroid.onEndSession();
						}
						break;
						
						case "chapter3":
						GameObject.Find("Plane3").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
						if(!startGame.arcade_mode)
						{
							FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
							FlurryAndroid.logEvent("Challenge_3");
							FlurryAndroid.onEndSession();
						}
						break;
						
						case "chapter4":
						GameObject.Find("Plane4").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);


						if(!startGame.arcade_mode)
						{
							FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
							FlurryAndroid.logEvent("Challenge_4");
							FlurryAndroid.onEndSession();
						}
						break;
						
						case "chapter5":
						GameObject.Find("Plane5").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);


						if(!startGame.arcade_mode)
						{
							FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
							FlurryAndroid.logEvent("Challenge_5");
							FlurryAndroid.onEndSession();
						}
						break;
						case "chapter6":
						GameObject.Find("Plane6").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);


						if(!startGame.arcade_mode)
						{
							FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
							FlurryAndroid.logEvent("Challenge_6");
							FlurryAndroid.onEndSession();
						}
						break;
						
						case "chapter7":
						GameObject.Find("Plane7").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);


						if(!startGame.arcade_mode)
						{
							FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
							FlurryAndroid.logEvent("Challenge_7");
							FlurryAndroid.onEndSession();
						}
						break;
						
						case "chapter8":
						GameObject.Find("Plane8").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);


						if(!startGame.arcade_mode)
						{
							FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
							FlurryAndroid.logEvent("Challenge_8");
							FlurryAndroid.onEndSession();
						}
						break;
						case "chapter9":
						GameObject.Find("Plane9").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);


						if(!startGame.arcade_mode)
						{
							FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
							FlurryAndroid.logEvent("Challenge_9");
							FlurryAndroid.onEndSession();
						}
						break;
						case "chapter10":
						GameObject.Find("Plane10").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);


						if(!startGame.arcade_mode)
						{
							FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
							FlurryAndroid.logEvent("Challenge_10");
							FlurryAndroid.onEndSession();
						}
						break;
						
						case "chapter11":
						GameObject.Find("Plane11").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);


						if(!startGame.arcade_mode)
						{
							FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
							FlurryAndroid.logEvent("Challenge_11");
							FlurryAndroid.onEndSession();
						}
						break;
						
						case "chapter12":
						GameObject.Find("Plane12").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);


						if(!startGame.arcade_mode)
						{
							FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
							FlurryAndroid.logEvent("Challenge_12");
							FlurryAndroid.onEndSession();
						}
						break;
						
						case "chapter13":
						GameObject.Find("Plane13").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);


						if(!startGame.arcade_mode)
						{
							FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
							FlurryAndroid.logEvent("Challenge_13");
							FlurryAndroid.onEndSession();
						}
						break;
						
						case "chapter14":
						GameObject.Find("Plane14").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);


						if(!startGame.arcade_mode)
						{
							FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
							FlurryAndroid.logEvent("Challenge_14");
							FlurryAndroid.onEndSession();
						}
						break;
						
						case "chapter15":
						GameObject.Find("Plane15").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);


						if(!startGame.arcade_mode)
						{
							FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
							FlurryAndroid.logEvent("Challenge_15");
							FlurryAndroid.onEndSession();
						}
						break;
					}
				}
			}
		}
	}
			

	/// <summary>
	/// Uses GUI.DrawTexture, so it works only when called from OnGUI, which is where this class
	/// calls it. The background, the loading text and the moving dot are laid out in 480-by-800
	/// coordinates passed through ScaleRect.scaledRect.
	/// </summary>
	void LoadingLevel()
	{
		GUI.DrawTexture(ScaleRect.scaledRect(0,0,480,800),LoadingBG);
		GUI.DrawTexture(ScaleRect.scaledRect(101,369,278,63),LoadingText);
		
		loadCounter++;
		// The dot steps right every 20 calls. Counts 1–20 draw it at x 270, 21–40 at 292, 41–60 at
		// 312, 61–80 at 332 and 81 onward at 352; for example, a count of 45 draws it at x 312.
		if(loadCounter <= 20)
		{
			GUI.DrawTexture(ScaleRect.scaledRect(270,400,15,15),Ball_TEXTURE);
		}else if(loadCounter <= 40)
		{
			GUI.DrawTexture(ScaleRect.scaledRect(292,400,15,15),Ball_TEXTURE);
		}else if(loadCounter <= 60)
		{
			GUI.DrawTexture(ScaleRect.scaledRect(312,400,15,15),Ball_TEXTURE);
		}else if(loadCounter <= 80)
		{
			GUI.DrawTexture(ScaleRect.scaledRect(332,400,15,15),Ball_TEXTURE);
		}else{
			GUI.DrawTexture(ScaleRect.scaledRect(352,400,15,15),Ball_TEXTURE);
		}
		
		
		// At 100 the load fires. isLoading is cleared first, so later OnGUI events stop calling
		// this method and the switch below runs once per click. Timmer.startTime is stamped with
		// the current time before the level settings are written.
		if(loadCounter >= 100){
			isLoading=false;
			
			Timmer.startTime=Time.time;
			// Every case follows the same pattern. It sets levelno, the countdown and display
			// seconds (always equal), and the cup total; clears both win flags and cupcollider.ch;
			// restores normal time; resets the temp counters; and finally loads "Cube_prototype".
			// The settings are 40 s and 3 cups for chapter 1, 60 s and 6 cups for chapter 2, and
			// 75 s for chapters 3 to 9.
			switch(loadchapter)
			{
					
					case "chapter1":
						
						levelno=1;
						
						// Countdown and display seconds are set to the same value, here 40.
						Timmer.countDownSeconds=40;
						
						val1=3;
						
						cupvalue=val1;
						
						Timmer.winflag=false;
						
						cupcollider.ch=0;
						
						GameObject.Find("Plane1").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						
						buttons=true;
						
						// Time.timeScale persists across scene loads, so setting it back to 1
						// keeps a paused or slowed value from carrying into the level.
						Time.timeScale =1;
						
						Timmer.temp = false;
				
						// Resets the cup counters for a fresh run before the scene change.
						initializeTempCupValue();
						
						Timmer.displaySeconds=40;
						
						timmeraudioflag=true;
						
						cupcollider.winflag=false;
						
						// The scene load comes last, after every static setting for the level has
						// been written.
						Application.LoadLevel("Cube_prototype");
						
					break;
					
				case "chapter2":
						
						
						levelno=2;
						
						// Chapter 2 doubles the cup count to 6 and extends the countdown to 60
						// seconds.
						Timmer.countDownSeconds=60;
						
						val2=6;
						
						cupvalue=val2;
						
						Timmer.winflag=false;
						
						cupcollider.ch=0;
						
						GameObject.Find("Plane2").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						
						buttons=true;
						
						Time.timeScale =1;
						
						Timmer.temp = false;
				
						initializeTempCupValue();
						
						Timmer.displaySeconds=60;
						timmeraudioflag=true;
						
						cupcollider.winflag=false;
						
						
						
						
						Application.LoadLevel("Cube_prototype");	//change the scene to fame scene
						
						
				break;
				
				case "chapter3":
						
						levelno=3;
        					
        				// Chapters 3 to 7 share 9 cups and 75 seconds; only levelno and the plane
        				// name differ between them.
        				val3=9;
        				
						cupvalue=val3;
						
						Timmer.countDownSeconds=75;
						
						Timmer.winflag=false;
						
						cupcollider.ch=0;
						
						GameObject.Find("Plane3").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						
						buttons = true;
						
						Time.timeScale =1;
						
						
						Timmer.temp = false;
				
						initializeTempCupValue();
						
						Timmer.displaySeconds=75;
						timmeraudioflag=true;
						
						cupcollider.winflag=false;
						
						
						
						
						Application.LoadLevel("Cube_prototype");	//change the scene to fame scene
						
						
						
				break;
				
				case "chapter4":
					
					
					
					levelno=4;
					
					val4=9;
					
					cupvalue=val4;
					
					Timmer.countDownSeconds=75;
					
					Timmer.winflag=false;
					
					cupcollider.ch=0;
					GameObject.Find("Plane4").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
					
					buttons = true;
					
					Time.timeScale =1;
					
					Timmer.temp = false;
				
					initializeTempCupValue();
					
					Timmer.displaySeconds=75;
					timmeraudioflag=true;
					
					cupcollider.winflag=false;
					
					
					
					
					Application.LoadLevel("Cube_prototype");	//change the scene to fame scene
					
					
				break;
				
				case "chapter5":
					
						
						levelno=5;
								
        					
        				val5=9;
        				
						cupvalue=val5;
						
						Timmer.countDownSeconds=75;
						
						Timmer.winflag=false;
						
						cupcollider.ch=0;
						GameObject.Find("Plane5").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						
						buttons = true;
						
						Time.timeScale =1;
						
						
						Timmer.temp = false;
				
						initializeTempCupValue();
						
						Timmer.displaySeconds=75;
						timmeraudioflag=true;
						
						cupcollider.winflag=false;
						
						
						
						
						Application.LoadLevel("Cube_prototype");	//change the scene to fame scene
						
						
				break;
				
				case "chapter6":
						
						levelno=6;
						
						
							
        				val6=9;
        				
        				
						cupvalue=val6;
						
						Timmer.countDownSeconds=75;
						
						Timmer.winflag=false;
						
						cupcollider.ch=0;
						GameObject.Find("Plane6").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						
						buttons = true;
						
						Time.timeScale =1;
						
						
						Timmer.temp = false;
				
						initializeTempCupValue();
						
						Timmer.displaySeconds=75;
						timmeraudioflag=true;
						
						cupcollider.winflag=false;
						
						
						
						
						Application.LoadLevel("Cube_prototype");	//change the scene to fame scene
						
						
				break;
				
				case "chapter7":
						
						levelno=7;
						
						
        				
        				val7=9;	
						
						cupvalue=val7;
						
						Timmer.countDownSeconds=75;
						
						Timmer.winflag=false;
						
						cupcollider.ch=0;
						GameObject.Find("Plane7").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						
						buttons = true;
						
						Time.timeScale =1;
						
						
						Timmer.temp = false;
				
						initializeTempCupValue();
						
						Timmer.displaySeconds=75;
						timmeraudioflag=true;
						
						cupcollider.winflag=false;
						
						
						
						
						Application.LoadLevel("Cube_prototype");	//change the scene to fame scene
						
						
				break;
				
				case "chapter8":
						
						levelno=8;
						
						
        				
        				// Chapters 8 and 9 raise the cup count to 10 while keeping the 75-second
        				// countdown.
        				val8=10;	
						
						cupvalue=val8;
						
						Timmer.countDownSeconds=75;
						
						Timmer.winflag=false;
						
						cupcollider.ch=0;
						GameObject.Find("Plane8").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						
						buttons = true;
						
						Time.timeScale =1;
						
						
						Timmer.temp = false;
				
						initializeTempCupValue();
						
						Timmer.displaySeconds=75;
						timmeraudioflag=true;
						
						cupcollider.winflag=false;
						
						
						
						
						Application.LoadLevel("Cube_prototype");	//change the scene to fame scene
						
						
				break;
				
				case "chapter9":
						
						levelno=9;
						
						
        				
        				val9=10;	
						
						cupvalue=val9;
						
						Timmer.countDownSeconds=75;
						
						Timmer.winflag=false;
						
						cupcollider.ch=0;
						GameObject.Find("Plane9").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						
						buttons = true;
						
						Time.timeScale =1;
						
						
						Timmer.temp = false;
				
						initializeTempCupValue();
						
						Timmer.displaySeconds=75;
						timmeraudioflag=true;
						
						cupcollider.winflag=false;
						
						
						
						
						Application.LoadLevel("Cube_prototype");	//change the scene to fame scene
						
						
				break;
				
				case "chapter10":
						
						levelno=10;
												
        				
        				// From chapter 10 the countdown rises to 90 seconds, with 11 cups here, 12
        				// in chapter 11 and 15 in chapter 12.
        				val10=11;	
						
						cupvalue=val10;
						
						Timmer.countDownSeconds=90;
						
						Timmer.winflag=false;
						
						cupcollider.ch=0;
						GameObject.Find("Plane10").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						
						buttons = true;
						
						Time.timeScale =1;
						
						
						Timmer.temp = false;
				
						initializeTempCupValue();
						
						Timmer.displaySeconds=90;
						timmeraudioflag=true;
						
						cupcollider.winflag=false;
						
						
						
						
						Application.LoadLevel("Cube_prototype");	//change the scene to fame scene
						
						
				break;
				
				case "chapter11":
						
						levelno=11;
						
						
        				
        				val11=12;	
						
						cupvalue=val11;
						
						Timmer.countDownSeconds=90;
						
						Timmer.winflag=false;
						
						cupcollider.ch=0;
						GameObject.Find("Plane11").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						
						buttons = true;
						
						Time.timeScale =1;
						
						
						Timmer.temp = false;
				
						initializeTempCupValue();
						
						Timmer.displaySeconds=90;
						timmeraudioflag=true;
						
						cupcollider.winflag=false;
						
						
						
						
						Application.LoadLevel("Cube_prototype");	//change the scene to fame scene
						
						
				break;
				
				case "chapter12":
						
						levelno=12;
						
						
        				
        				val12=15;	
						
						cupvalue=val12;
						
						Timmer.countDownSeconds=90;
						
						Timmer.winflag=false;
						
						cupcollider.ch=0;
						GameObject.Find("Plane12").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						
						buttons = true;
						
						Time.timeScale =1;
						
						
						Timmer.temp = false;
				
						initializeTempCupValue();
						
						Timmer.displaySeconds=90;
						timmeraudioflag=true;
						
						cupcollider.winflag=false;
						
						
						
						
						Application.LoadLevel("Cube_prototype");	//change the scene to fame scene
						
						
				break;
				
				case "chapter13":
						
						levelno=13;
						
						
        				
        				// Chapters 13 and 14 use 16 cups with a 140-second countdown.
        				val13=16;	
						
						cupvalue=val13;
						
						Timmer.countDownSeconds=140;
						
						Timmer.winflag=false;
						
						cupcollider.ch=0;
						GameObject.Find("Plane13").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						
						buttons = true;
						
						Time.timeScale =1;
						
						
						Timmer.temp = false;
				
						initializeTempCupValue();
						
						Timmer.displaySeconds=140;
						timmeraudioflag=true;
						
						cupcollider.winflag=false;
						
						
						
						
						Application.LoadLevel("Cube_prototype");	//change the scene to fame scene
						
						
				break;
				
				case "chapter14":
						
						levelno=14;
						
						
        				
        				val14=16;	
						
						cupvalue=val14;
						
						Timmer.countDownSeconds=140;
						
						Timmer.winflag=false;
						
						cupcollider.ch=0;
						GameObject.Find("Plane14").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						
						buttons = true;
						
						Time.timeScale =1;
						
						
						Timmer.temp = false;
				
						initializeTempCupValue();
						
						Timmer.displaySeconds=140;
						timmeraudioflag=true;
						
						cupcollider.winflag=false;
						
						
						
						
						Application.LoadLevel("Cube_prototype");	//change the scene to fame scene
						
						
				break;
				
				case "chapter15":
						
						levelno=15;
						
						
        				
        				// Chapter 15 keeps the 140-second countdown but sets 13 cups, fewer than
        				// chapters 13 and 14.
        				val15=13;	
						
						cupvalue=val15;
						
						Timmer.countDownSeconds=140;
						
						Timmer.winflag=false;
						
						cupcollider.ch=0;
						GameObject.Find("Plane15").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/glass2")as Texture2D;
						
						buttons = true;
						
						Time.timeScale =1;
						
						
						Timmer.temp = false;
				
						initializeTempCupValue();
						
						Timmer.displaySeconds=140;
						timmeraudioflag=true;
						
						cupcollider.winflag=false;
						
						
						
						
						Application.LoadLevel("Cube_prototype");	//change the scene to fame scene
						
						
				break;
				
				
			}
			
		}
			
			
	}	
	
	/// <summary>
	/// Runs on every GUI event, so the board texture is looked up and reassigned each time. The
	/// texture comes from the arcade or challenge folder depending on the mode flag at that moment.
	/// </summary>
	void OnGUI() //draw the GUI screen on the screen
	{
		
		if(startGame.arcade_mode)
		GameObject.Find("back_bg").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/Arcade menu/bord")as Texture2D;
		else
		GameObject.Find("back_bg").renderer.material.mainTexture = Resources.Load("PNG NEW BEER/480_800/challenge menu/bord")as Texture2D;

		// The back button is drawn and hit-tested even during loading, but it acts only when no
		// load is running, so a started chapter load cannot be interrupted. When it does act, it
		// clears startGame.winflag before returning to the "startgame" scene.
		if(GUI.Button(ScaleRect.scaledRect(0, 725, 128, 72),string.Empty,BackStyle))
		{
			if(!isLoading)
			{
				MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
				
		     	startGame.winflag=false;
		     	
		    	 Application.LoadLevel("startgame");
			}
			
		}
		
		// The loading screen is drawn after the back button, so its full-screen background is
		// painted over the button while a load is in progress.
		if(isLoading == true)
		{
			LoadingLevel();
		}
		
	}//end of ONGUI method
	
}
