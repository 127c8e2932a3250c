/*
 * Runs the main-menu scene through Unity's immediate-mode GUI. Start restores the score and sound
 * settings from PlayerPrefs and sends a one-time ping; Update slides the menu buttons in and out;
 * OnGUI draws one screen per call. Which screen it draws is chosen by flags (credits, help,
 * achievements, options, statistics, exit popup), and the splash and main menu are drawn when no
 * flag is set. A menu button sets menu_btn and moveCounter, Update slides the buttons off-screen
 * and then calls buttonEvent, and buttonEvent either loads the selection scene or raises the flag
 * for a sub-screen. Static flags such as is_backkey, isLoading and creditpop are shared, and
 * whichever screen acts on one clears it.
 */
using UnityEngine;
using System.Collections;
using System;

public class startGame : MonoBehaviour {
	/// <summary>
	/// Seconds over which AchiementUpdate lerps the leftover swipe velocity down to zero.
	/// </summary>
	private const float inertiaDuration = 1.25f;

	public GameObject GameManager;
	public Texture back_bg;
	public Texture cup_bg;
	public Texture splash_bg;
	public Texture Title;
	public Texture HighScore;
	public GUIStyle BtnStyle;
	public GUIStyle giveupStyle;
	public GUIStyle creditstyle;
	public GUIStyle text2style;
	public GUIStyle text3style;
	public GUIStyle textstyle;
	public GUIStyle winmainmenuStyle;
	public GUIStyle popupskin;
	public GUIStyle credits;
	public GUIStyle accepttext;
	public GUIStyle soundtext;
	public GUIStyle credittext;
	public GUIStyle soundstyle;
	public GUIStyle SettingStyle;
	public GUIStyle homeStyle;
	/// <summary>
	/// Counts OnGUI calls that reach the menu branch. Below 100 the splash shows, and at 100 or
	/// more the menu shows. Update only animates the buttons from 101, and Achievements sets 401 so
	/// the splash never reappears.
	/// </summary>
	public static int splash = 0;
	/// <summary>
	/// Vertical offset of the scrolling credit list. creditfun decrements it on each call, and the
	/// info button resets it to 1200 so the list starts below the visible area.
	/// </summary>
	public float ypos = 955;
	
	public static bool creditpop;
	public static bool winflag;
	/// <summary>
	/// Set in Start to 1 or 2 from the "isSoundOn" pref; winfun turns 2 back into 1.
	/// </summary>
	public static int flag = 1;

	public float xpos = 0;
	public static bool Music_On = true;
	public static bool SFX_On = true;
	public static bool All_Sound_On = true;
	public static bool is_backkey;
	public static bool arcade_mode;

	public static bool purchasefailedflag;
	
	public WWW  www;
	
	public static int TotalScore = 0;
	public GUIStyle lblscoreStyle;
	private int currentsoundvalue ;
	
	public string URL = "http://203.0.113.10:8080/analytics/ping.php";
	
	/// <summary>
	/// Appends the device's unique identifier and fixed fields to the query, then waits on the
	/// request. On an error it only prints. A reply containing "true" creates the "senddata" key,
	/// and Start checks only that the key exists, so the ping stops on later launches.
	/// </summary>
	IEnumerator sendPingReport(){
 	
		string URL = this.URL + "?app_id=beerpong" + "&devices_id=" + SystemInfo.deviceUniqueIdentifier + "&lat=0" + "&lng=0" + "&parameter1=skillz";
		
		WWW www = new WWW (URL);
		yield return www;
		if (!String.IsNullOrEmpty (www.error)) {
			print ("error while sending the data");
		} else {
			if(www.text.Contains("true")) {
				PlayerPrefs.SetString("senddata",string.Empty);
			}
		}

	}
	
		
	bool exit_popup;
	/// <summary>
	/// Slide-animation state read by Update: 0 slides the buttons in, 1 slides them out, and -1 is
	/// idle. Menu buttons set 1, and back handlers set 0 to bring the buttons back.
	/// </summary>
	private int moveCounter = 0;
	public int Tempx = 0,Tempy=0,Tempw=0,Temph=0;

	// Use this for initialization
	void Start () {
		// The ping coroutine runs only while the "senddata" key has never been written.
		if (!PlayerPrefs.HasKey ("senddata")) {
						StartCoroutine (sendPingReport ());
				} else {
			print ("data already sent");	
		}

		// With multi-touch off at most one touch is reported, which is what AchiementUpdate
		// expects when it reads Input.touches[0].
		Input.multiTouchEnabled= false;
		
 		InteractiveConsole.SharedInstance.CallFBInit();
		TotalScore = PlayerPrefs.GetInt("TotalScore");
		FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY",true,true);
		// GetInt returns 0 for a missing key, so a first launch maps to flag 1, the same as a
		// stored 0.
		if(PlayerPrefs.GetInt("isSoundOn")==0)
		{
			flag = 1;
		}
		else
		{
			flag = 2;
		}
		PlayerPrefs.SetInt("isMUsicOn",1);
		if(PlayerPrefs.GetInt("isMUsicOn") == 1)
		{
			MySound.playMusic(SOUND_CLIP.background,MusicObjSound.current.transform,false);
		}
		
		// Restores the music volume and music-button art. A missing key is treated as on. Only the
		// off case also calls setVolume, so the volume drops at once.
		if(PlayerPrefs.HasKey("All_Sound_On")){

			if(PlayerPrefs.GetInt("All_Sound_On") == 1){
				MySound.musicobjvolume = 1;
				Debug.Log("sound on");
				musicBtn.normal.background = sound_active;
			}else {
				MySound.musicobjvolume = 0;
				MySound.setVolume(0);
				musicBtn.normal.background = sound_normal;
			}

		}else{
			MySound.musicobjvolume = 1;
			musicBtn.normal.background = sound_active;
		}

		// Statistics labels use a smaller font on screens narrower than 1080 pixels.
		if (Screen.width < 1080) {		
			statistics_text.fontSize = 30;
		}else{
			statistics_text.fontSize = 50;		
		}
		// The SFX button art follows MySound's current soundON state rather than a pref.
		if(MySound.SharedInstance.soundON){
			
			soundBtn.normal.background = tex_SfxOn;
		}else{
			soundBtn.normal.background = tex_SfxOff;
		} 

		buyStyle.fontSize = 18;
	}
	public string[] AchievementIds = new string[]{
		"Id_0",
		"Id_1",
		"Id_2",
		"Id_3",
		"Id_4",
		"Id_5",
		"Id_6",
		"Id_7",
		"Id_8",
		"Id_9"
	};
	

	public float menu_btn_move1 = -336f,menu_btn_move2=336;
 
	public bool menu_btn_flag1=false,menu_btn_flag2=false;
	public bool menu_btn_flag1_rev = false;
	/// <summary>
	/// x of the left-column buttons (arcade, help). It starts at -336, exactly one button width
	/// off-screen, and slides to 80. move_x1 drives the right column (challenge, statistics): it
	/// starts at 480, the reference screen width, and also stops at 80.
	/// </summary>
	private int move_x =-336;
	private int move_x1 = 480;

	/// <summary>
	/// Selection handled by buttonEvent: 0 arcade, 1 challenge, 2 help, 3 achievements, 4
	/// statistics, 5 song credits, 6 options; -1 means none.
	/// </summary>
	public int menu_btn = -1;
	/// <summary>
	/// Subtracted from every main button's y, so the whole column shifts up by the same amount.
	/// </summary>
	float MenuYOffset = 58f;
	public int move_counter;
	
	void Update() {
		

		// The back key is only recorded here; OnGUI and the sub-screens consume it and reset it.
		if ((Input.GetKeyDown(KeyCode.Escape))) {
			is_backkey = true;
		}
			
		// In case 0 both columns move 20 px a call toward x = 80 and are clamped there. For
		// example, move_x goes -336 to 84 and is clamped to 80 on the 21st step, while move_x1
		// reaches 80 on the 20th. Only when both have arrived does moveCounter go idle.
		if(splash >=101 ){
			switch(moveCounter){
			case 0:
				move_x +=20;
				if(move_x >= 80)
					move_x = 80;
						
				move_x1 -=20;
				if(move_x1 <= 80)
					move_x1 = 80;
			
				if(move_x >= 80 && move_x1 <=80)
					moveCounter = -1;
				break;
			// Case 1 reverses the slide and calls buttonEvent only once both columns are fully
			// off-screen, so the chosen screen opens after the buttons have left.
			case 1:
				move_x -=20;
				if(move_x <= -336)
					move_x = -336;
				
				move_x1 +=20;
				if(move_x1 >= 480)
					move_x1 = 480;
				
				if(move_x <= -336 && move_x1 >=480 ){
					moveCounter = -1;
					buttonEvent();
				}
				break;
			}
		}
	}

	public Texture2D music_normal;
	public Texture2D music_active;
	public Texture2D sound_normal;
	public Texture2D sound_active;
		
	public Texture2D tex_SfxOn;
	public Texture2D tex_SfxOff;

	float startTime;
	
	public GUIStyle StyleCancel;
	public GUIStyle stylePurchase;
	public Texture songsCredits;
	
	public Texture Purchase_bg;
	public Texture purchase_title;
	public Texture purchase_title1;
	public GUIStyle PurchaseStyle;

	/// <summary>
	/// While this or purchasefailedflag is set, OnGUI disables everything it draws first and then
	/// shows PurchasePopUp enabled on top.
	/// </summary>
	public static bool tempFlag=false;

	bool creatingFile;

	public GUIStyle buyStyle;
	public AudioSource bgaudio;
	public static bool OnPurchaseSuccess = false;
	public static bool multiPlayer = false;
	public AudioClip trialSong;

	void OnGUI() {

		// GUI.enabled stays false until it is turned back on just before PurchasePopUp, so the
		// menu beneath the popup cannot be clicked.
		if(tempFlag || purchasefailedflag){
			GUI.enabled = false;
		}
		 	if(MySound.SharedInstance.musicON){
			musicStyle.normal.background = music_active;
		}else{
			musicStyle.normal.background = music_normal;
		}


		// The exit popup opens only when no sub-screen or popup is showing, because each of those
		// handles is_backkey itself. The return skips the rest of the call.
		if(is_backkey && !help_flag && !achievement_flag && !statistics_flag && !creditpop && !option_flag && !tempFlag && !purchasefailedflag){
			exitPopUp();	
			return;
		}

		if(!isAppQuit){
			
	
		// The credits screen pauses time and scrolls the list through creditfun. Its back button
		// or the back key closes it, and the return keeps the menu from drawing underneath.
		if(creditpop)
		{
			if(credit_text == null){
				credit_text = Resources.Load("PNG NEW BEER/480_800/credits/bord") as Texture;
			}
			GUI.DrawTexture(ScaleRect.scaledRect(0,0,480f,800f),credit_text);


				
			creditfun();
			Time.timeScale = 0;
			help_flag = false;
			exit_popup = false;
			winflag= true;
			if (GUI.Button(ScaleRect.scaledRect(0,725,128,72),
				string.Empty,Achieveback) || is_backkey
				){
				MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
				creditpop = false;
				winflag = false;
				is_backkey = false;
			}
			return;
			
		}
		else
		{	
			// Every call without credits restores normal time. This also undoes the pause set by
			// exitPopUp once that popup stops being drawn.
			Time.timeScale = 1;
			creditpop = false;
			// Sub-screens are checked in a fixed order, and only the first raised flag draws.
			if(help_flag){
				help();
				return ;
			}
			if(achievement_flag){
				Achievements();
				return ;
			}
			if(option_flag){
				OptionPage();
				return ;
			}
			if(statistics_flag){
				Statistics();
				return ;
			}
			// Unity can call OnGUI several times per frame, one call per GUI event, so splash
			// counts calls, not frames.
			splash++;
			if(splash<100)
			{
				if(splash_bg == null){
					splash_bg = Resources.Load("PNG NEW BEER/480_800/splash screen") as Texture;
				}
				GUI.DrawTexture(ScaleRect.scaledRect(0,0,splash_bg.width,splash_bg.height),splash_bg);
			}

			if(splash >= 100)
			{
				if(Menu_bg == null)
					Menu_bg = Resources.Load("PNG NEW BEER/480_800/Main_menu_01/bg") as Texture;
					GUI.DrawTexture(ScaleRect.scaledRect(0,0,Menu_bg.width,Menu_bg.height),Menu_bg);
					
			
			if(Game_title == null)
				Game_title = Resources.Load("PNG NEW BEER/480_800/Main_menu_01/logo") as Texture;
			GUI.DrawTexture(ScaleRect.scaledRect(95,35,303,183),Game_title);
				
				// winflag swaps the score and menu buttons for the window drawn by winfun.
				if(!winflag){
				
				if(HighScore == null)
					HighScore = Resources.Load("PNG NEW BEER/MenuUI/HIGH SCORE") as Texture;
				GUI.DrawTexture(ScaleRect.scaledRect(0,0,190,HighScore.height),HighScore);
				GUI.Label(ScaleRect.scaledRect(110,4,100,100),string.Empty+TotalScore,lblscoreStyle);
				
				
					if(arcade_btn.normal.background == null){
						arcade_btn.normal.background = Resources.Load("PNG NEW BEER/480_800/Main_menu_01/arcade1") as Texture2D;
						arcade_btn.active.background = Resources.Load("PNG NEW BEER/480_800/Main_menu_01/arcade2") as Texture2D;
					}
				
					// The interstitial is requested on every click. The slide-out and selection
					// happen only when no level is loading.
					if (GUI.Button(ScaleRect.scaledRect(move_x,265-MenuYOffset,336f,99f), 
					               string.Empty,arcade_btn)){
						Debug.Log("Admob Ad Called at arcade");
						AdmobAdapter.Instance.ShowInterstitial();
						if(!isLoading){
							MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
							menu_btn_flag1 = true;
							moveCounter = 1;
							menu_btn = 0;
							multiPlayer = false;
							Debug.Log("Multiplayer : "+multiPlayer);
						}
							
					}
					
					if (GUI.Button(ScaleRect.scaledRect(move_x1,350-MenuYOffset,336f,99f),
					               string.Empty, challenge_btn) ){
						if(!isLoading){

							MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
							moveCounter = 1;
							menu_btn = 1;
							multiPlayer = false;
							Debug.Log("Multiplayer : "+multiPlayer);
						}
					}
					
					if (GUI.Button(ScaleRect.scaledRect(move_x,440-MenuYOffset,336f,99f),
					               string.Empty, help_btn)){
						if(!isLoading){
							MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
							moveCounter = 1;
							menu_btn = 2;
						}
					}
					
					if (GUI.Button(ScaleRect.scaledRect(move_x1,532-MenuYOffset,336f,99f),
					               string.Empty, statistics_btn) ){
						if(!isLoading){

							MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
							moveCounter = 1;
							menu_btn = 4;
						}
						
					}
					
					// Credits open immediately, without the slide-out. Setting ypos to 1200 starts
					// the list below the view.
					if (GUI.Button(ScaleRect.scaledRect(300,725,75,76),
					               string.Empty, info_btn)){
						if(!isLoading){
							MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
							creditpop = true;
							ypos = 1200;
						}
					}
					
					if (GUI.Button(ScaleRect.scaledRect(400,725,75,76),
					               string.Empty, achievement_btn)){
						if(!isLoading){
							MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
							moveCounter = 1;
							menu_btn = 3;
						}
					}
					
					// Options skip the slide animation and call buttonEvent at once.
					if (GUI.Button(ScaleRect.scaledRect(5,725,75,76),
					               string.Empty, setting_btn)){
						if(!isLoading){
							MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
							menu_btn = 6;
							buttonEvent();
						}
					}
				}
				if(winflag) {
					GUI.Window(0,ScaleRect.scaledRect(36,300,709,572),winfun,string.Empty,popupskin);
				}
			}
			}

		}	
		// The song-credits overlay waits until the slide animation is idle.
		if(showSongCredits && moveCounter == -1){
			GUI.DrawTexture(ScaleRect.scaledRect(0,0,480,800),songsCredits);
			BuyPopup();

		}


		if(tempFlag || purchasefailedflag){
				GUI.enabled = true;
				PurchasePopUp();

		}
		// The loading overlay is drawn last so that it covers everything else.
		if(isLoading){
			LoadingLevel();
		}

		
	}
	
	



	

	/// <summary>
	/// Both buttons close the overlay, clear the selection and set moveCounter to 0 so the menu
	/// slides back in. The purchase button is ignored while challange.isLoading is set.
	/// purchase_title is cleared so PurchasePopUp can load its own title later.
	/// </summary>
	public void BuyPopup(){
		if(purchase_title == null){
			purchase_title =Resources.Load("PNG NEW BEER/480_800/POP UP 10/text") as Texture;
		}
		GUI.DrawTexture(ScaleRect.scaledRect(90,641,290, 60),purchase_title);

		if (GUI.Button(ScaleRect.scaledRect(82,713,127,71),
			               " ",stylePurchase) && !challange.isLoading){
			menu_btn = -1;
			moveCounter =0;
				winflag = false;
				showSongCredits = false;
			purchase_title = null;
			
			
		}
		if (GUI.Button(ScaleRect.scaledRect(259,703,128,72),
			               string.Empty,StyleCancel)){
			moveCounter =0;
				winflag = false;
			menu_btn = -1;
			showSongCredits = false;
			purchase_title = null;
		}
	}
	/// <summary>
	/// On first draw the title texture is chosen by tempFlag and cached in purchase_title. OK or
	/// the back key clears all popup flags and the cached title, so the next popup loads the right
	/// variant.
	/// </summary>
	private void PurchasePopUp() {
		if(Menu_bg == null){
			Menu_bg = Resources.Load("PNG NEW BEER/480_800/Main_menu_01/bg") as Texture;
		}
		GUI.DrawTexture(ScaleRect.scaledRect(0,0,Menu_bg.width,Menu_bg.height),Menu_bg);
		
		if(Game_title == null)
			Game_title = Resources.Load("PNG NEW BEER/480_800/Main_menu_01/logo") as Texture;
				GUI.DrawTexture(ScaleRect.scaledRect(95,35,303,183),Game_title);
		
		if(Purchase_bg == null){
			Purchase_bg = Resources.Load("PNG NEW BEER/480_800/POP UP 7/bord") as Texture;
		}
		GUI.DrawTexture(ScaleRect.scaledRect(10, 245, 456, 222),Purchase_bg);
		
		if(purchase_title == null) {
			if(tempFlag){
				purchase_title =Resources.Load("PNG NEW BEER/480_800/POP UP 7/textdrinkingsong") as Texture;
			}else{
				purchase_title =Resources.Load("PNG NEW BEER/480_800/POP UP 8/text") as Texture;
			}
		}
		if(tempFlag){
			GUI.DrawTexture(ScaleRect.scaledRect(40,300,393, 112),purchase_title);
		}else{
			GUI.DrawTexture(ScaleRect.scaledRect(60,325,351, 43),purchase_title);

		}
		
		if (GUI.Button(ScaleRect.scaledRect(205,445,69,68),
		               " ",Ok_style) ||  (is_backkey && !challange.isLoading)){
			 
			tempFlag = false;
			is_backkey = false;
			moveCounter =0;
			winflag = false;
			purchasefailedflag = false;
			menu_btn = -1;
			purchase_title = null;
			// Song credits stay visible unless the "purchase" key exists.
			if(PlayerPrefs.HasKey("purchase")){
				showSongCredits = false;
			}
			
		}
	}
	
	public bool help_flag = false;
	public bool game_Settings = false;
	public GUIStyle game_help;
	public GUIStyle game_credit;
	public GUIStyle game_home;
	public GUIStyle game_replay;
	public Texture CommonMenu_BG;
	public Texture Common_Bg;
	public Texture Menu_bg;
	public Texture Game_title;
	
	public GUIStyle aboutUs_text;
	public GUIStyle help_text;
	public GUIStyle Back_text;
	public GUIStyle creditskin;
	public Texture credit_text;
	public GUIStyle arcade_text;
	public GUIStyle challenge_text;
	
	public GUIStyle BackStyle;
	public bool isAppQuit ;
	public GUIStyle Exit_text;
	
	public GUIStyle musicStyle;
	public GUIStyle sfxStyle;
	public GUIStyle soundStyle;
	
	
	/// <summary>
	/// Each value is tested separately. Values 0 and 1 load the same scene and differ only in
	/// arcade_mode. isLoading is set before the load so OnGUI draws the loading overlay and the
	/// menu buttons ignore clicks.
	/// </summary>
	private void buttonEvent(){
		if (menu_btn == 0) {
			arcade_mode = true;	
			isLoading = true;	
			Application.LoadLevel("02challange_selection_screen");
		
		}
		if(menu_btn == 1){
			arcade_mode = false;	
			isLoading = true;
			Application.LoadLevel("02challange_selection_screen");
		
		}
		if(menu_btn == 2){
			help_flag = true;
		}
		if(menu_btn == 3){
			achievement_flag = true;
		}
		if(menu_btn == 4){
			statistics_flag = true;
		}
		if(menu_btn == 5){
			showSongCredits = true;
			startTime = Time.time;
		}
		if(menu_btn == 6){
			option_flag = true;
		}
	}
	public static bool isLoading = false;
	public int loadCounter = 0;
	public Texture LoadingBG;
	public Texture LoadingText;
	public Texture Ball_TEXTURE;
	/// <summary>
	/// loadCounter counts OnGUI calls, and each band of 20 places the ball at the next of five x
	/// positions. For example, a count of 45 falls in the 41–60 band, so the ball is drawn at x
	/// 312. At 100 the flag clears.
	/// </summary>
	private void LoadingLevel(){
		GUI.DrawTexture(ScaleRect.scaledRect(0,0,480,800),LoadingBG);
		GUI.DrawTexture(ScaleRect.scaledRect(101,369,278,63),LoadingText);
		loadCounter ++;
		if(loadCounter <=20){
			GUI.DrawTexture(ScaleRect.scaledRect(270,400,15,15),Ball_TEXTURE);
		}else if(loadCounter <= 40){
			GUI.DrawTexture(ScaleRect.scaledRect(292,400,15,15),Ball_TEXTURE);
		}else if(loadCounter <= 60){
			GUI.DrawTexture(ScaleRect.scaledRect(312,400,15,15),Ball_TEXTURE);
		}else if(loadCounter <= 80){
			GUI.DrawTexture(ScaleRect.scaledRect(332,400,15,15),Ball_TEXTURE);
		}else{
			GUI.DrawTexture(ScaleRect.scaledRect(352,400,15,15),Ball_TEXTURE);
		}
		if(loadCounter >=100){
			isLoading = false;
		}
	}
	public GUIStyle arcade_btn;
	public GUIStyle challenge_btn;
	public GUIStyle help_btn;
	public GUIStyle achievement_btn;
	public GUIStyle setting_btn;
	
	public GUIStyle statistics_btn;
	
	public GUIStyle sound_btn;
	public GUIStyle info_btn;
	public GUIStyle style_Drinkingsong;
	public GUIStyle facebook_btn;
	public GUIStyle rateus_btn;
	public GUIStyle moregames_btn;
	
	public GUIStyle soundBtn;
	public GUIStyle musicBtn;
	

	public bool achievement_flag = false;
	public bool option_flag = false;
	
	public Texture Achieve_bg;
	public Texture Achieve_title;
	
	public Texture achieve_text;
	public Texture Option_bg;
	
	public GUIStyle Achieveback;
	
	/// <summary>
	/// Unlike the other screens, the rectangles here are passed raw after ScaleRect.setGUIScale
	/// instead of through scaledRect. AchiementUpdate runs first so the scroll position is current
	/// when DoWindow draws.
	/// </summary>
	void Achievements(){
		if(achievement_flag){
			if(Achieve_bg == null)
				Achieve_bg = Resources.Load("PNG NEW BEER/480_800/achievement/bord") as Texture;
			
			ScaleRect.setGUIScale();
			AchiementUpdate();

			GUI.DrawTexture(new Rect(0,0,480,800),Achieve_bg);
			windowRect = new Rect(30, 80, 480, 657);
			GUI.Window(0, windowRect, DoWindow, string.Empty, GUIStyle.none);

			if (GUI.Button(new Rect(0,725,128,72),
			               string.Empty,Achieveback) || (is_backkey && !challange.isLoading)
			               ){
				MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
				achievement_flag=false; 
				// Closing sets splash past every threshold and moveCounter to 0, so the menu
				// slides back in without the splash.
				splash = 401;
				moveCounter = 0;
				winflag = false;
				is_backkey = false;
			}

		}
	}
	void OptionPage(){
		if(option_flag){
			if(Option_bg == null)
				Option_bg = Resources.Load("PNG NEW BEER/OptUI/optbg") as Texture;

				if(Menu_bg == null)
					Menu_bg = Resources.Load("PNG NEW BEER/480_800/Main_menu_01/bg") as Texture;
				GUI.DrawTexture(ScaleRect.scaledRect(0,0,Menu_bg.width,Menu_bg.height),Menu_bg);

				GUI.DrawTexture(ScaleRect.scaledRect(20,180,440,439), Option_bg);
				
		}
		if (GUI.Button(ScaleRect.scaledRect(0,725,128,72),
		               string.Empty,Achieveback) || ( is_backkey && !challange.isLoading)){
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
			option_flag=false; 
				winflag = false;
			is_backkey = false;
		}
		if (GUI.Button(ScaleRect.scaledRect(135,320,91,90),
		               string.Empty,facebook_btn) || (is_backkey && !challange.isLoading)){
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
			Application.OpenURL("https://www.facebook.com/pages/Sample-Studio/000000000000000");
		}
		
		if (GUI.Button(ScaleRect.scaledRect(262,320,91,90),
		               string.Empty,moregames_btn) || (is_backkey && !challange.isLoading)){
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");	
			}

			if(!winflag){
		if (GUI.Button(ScaleRect.scaledRect(135,455,91,90),
		               string.Empty,soundBtn)|| (is_backkey && !challange.isLoading)){
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
				// Toggling SFX also re-applies the music volume, taken from whether the music
				// button currently shows the active art.
				if(MySound.SharedInstance.soundON){
					MySound.SharedInstance.setSoundMode(false);
					soundBtn.normal.background = tex_SfxOff;
					if(musicBtn.normal.background == sound_active){
						MySound.setVolume(1f);
					}else{
						MySound.setVolume(0f);
					}
				}else{
					MySound.SharedInstance.setSoundMode(true);
					soundBtn.normal.background = tex_SfxOn;
					if(musicBtn.normal.background == sound_active){
						MySound.setVolume(1f);
					}else{
						MySound.setVolume(0f);
					}
				}

			PlayerPrefs.Save();
		}
		if (GUI.Button(ScaleRect.scaledRect(262,455,91,90),
		               string.Empty,musicBtn) || (is_backkey && !challange.isLoading)){
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
			print(MySound.musicobjvolume+"tester");

				// Music is turned off only when the volume field and the button art both say on;
				// any other combination turns it on. The result is saved under "All_Sound_On",
				// which Start reads.
				if(MySound.musicobjvolume ==1 && musicBtn.normal.background == sound_active)
				{
						MySound.musicobjvolume = 0;
					musicBtn.normal.background = sound_normal;		
					MySound.setVolume(0);
					PlayerPrefs.SetInt("All_Sound_On",0);
				}
				else {
					MySound.musicobjvolume= 1;
					musicBtn.normal.background = sound_active;
					MySound.setVolume(1);
					PlayerPrefs.SetInt("All_Sound_On",1);
				}
				PlayerPrefs.Save();
		}
			}
	}
	
	public GUIStyle helpTextHead;
	public GUIStyle helpTextDes;
	public Texture Help_BG;
	public Texture CompanyLogo;
	public Texture CreditList;
	public GUIStyle credittextStyle;
	public GUIStyle text4style;


	public Vector2 scrollPosition;
	public int numRows;
	public Vector2 rowSize;
	// set these from Inspector 
	public Vector2 windowMargin;
	public Vector2 listMargin;
	public int x;
	public int y;

	private Rect touchZone;
	private Rect windowRect;
	
	
	
	
	// velocity of scrolling movement (pixel per second)
	private float scrollVelocity = 0;
	// time when last drag/swipe ended
	private float timeTouchPhaseEnded = 0;
	public Texture[] AchievementIconsTexture;
	
	private void AchiementUpdate() {
		
		// Without exactly one touch the velocity decays. t = elapsed / 1.25, so 0.625 s after
		// release t = 0.5 and half the velocity is applied. Mathf.Lerp clamps t, so from 1.25 s on
		// it adds nothing.
		if (Input.touchCount != 1) {
			selected = -1;
			// if velocity is non-zero lerp it down to zero over time
			if (scrollVelocity != 0) {
				float t = (Time.time - timeTouchPhaseEnded) / inertiaDuration;
				float frameVelocity = Mathf.Lerp(scrollVelocity, 0, t);
				scrollPosition.y += frameVelocity * Time.deltaTime;
				
				if(t >= inertiaDuration) {
					scrollVelocity = 0;
				}
			}
			return;
		}
		
		
		Touch touch = Input.touches[0];
		
		// A new touch selects the row under the finger. A later move clears the selection, which
		// is how Ended tells a drag from a tap.
		if (touch.phase == TouchPhase.Began)
		{
			Vector2 guiPosition = touch.position;
			selected = TouchToRowIndex(guiPosition);
			
			// stop inertia movement at touch
			scrollVelocity = 0;
		}
		else if (touch.phase == TouchPhase.Canceled)
		{
			selected = -1;
		}
		else if (touch.phase == TouchPhase.Moved)
		{
			// since it was a drag deselect row
			selected = -1;
			// hint: deltaPosition is already multiplied by deltaTime
			scrollPosition.y += touch.deltaPosition.y;

		}
		else if (touch.phase == TouchPhase.Ended)
		{
			// only apply velocity if this was a drag, not a click/tap
			if (selected <= -1) {
				// Small flicks under 10 px leave no inertia. For example, 12 px over 0.016 s gives
				// 750 px/s, truncated to an integer.
				if(Mathf.Abs(touch.deltaPosition.y) >= 10) {
					// 1st remove frame rate multiplication then apply device fps independent value
					scrollVelocity = (int)(touch.deltaPosition.y / touch.deltaTime);
				}
				timeTouchPhaseEnded = Time.time;
			}
		}
	}

	private void DoWindow(int windowID) {
		// The visible list is the window minus listMargin on both sides. The scrollable content is
		// numRows rows tall, so scrolling stops at the last row.
		Vector2 listSize = new Vector2(windowRect.width - 2 * listMargin.x,
		                               windowRect.height - 2 * listMargin.y);
		
		// visible scroll area on GUI screen coordinates
		Rect screenRect = new Rect(listMargin.x, listMargin.y, listSize.x, listSize.y);
		// the bigger rectangle inside the scroll area
		Rect contentRect = new Rect(0, 0, rowSize.x, numRows * rowSize.y);
		scrollPosition = GUI.BeginScrollView(screenRect, scrollPosition, contentRect, false, false);

		Rect rowRect = new Rect(0,0,rowSize.x,rowSize.y);
		for(int i = 0; i < numRows; i++) {
			// Rows are tested against rowRect, which advances by rowSize.y. Drawing uses its own
			// 120 px step and a fixed 449x128 size.
			bool visible = ((rowRect.yMax >= scrollPosition.y) &&
			                (rowRect.yMin <= scrollPosition.y + screenRect.height));
			
			// just cull fully outside area (don't skip) so that we can smoothly scroll
			if (visible) {
				// draw row background
				GUI.DrawTexture(new Rect(0, 0 + 120 * i, 449, 128), AchievementList[i]);
				// draw row icon
				if(PlayerPrefs.GetInt("ID_"+i) == 1){
					GUI.DrawTexture(new Rect(125, 15 + 120 * i, 204, 96), Achieved_TEX);
				}
			}

			rowRect.y += rowSize.y;
		}

		GUI.EndScrollView();
	}
	/// <summary>
	/// -1 means no row is pressed; a touch that ends with -1 is treated as a drag.
	/// </summary>
	int selected = -1;

	// convert the touch relative to scrolled area into row index
	private int TouchToRowIndex(Vector2 touchPos) {
		// x coordinate is always inside the row so it doesn't matter

		// invert y touch value (since touch is measured from bottom from OnGUI)
		float y = Screen.height - touchPos.y; 
		// add the negative scroll position
		y += scrollPosition.y;
		// remove the scroll window margin
		y -= windowMargin.y;
		// remove left/top/right/bottom list margin 
		y -= listMargin.y;
		// divide it by row height
		int row = (int)(y / rowSize.y);
		// make sure it's in index
		row = Mathf.Min(row, numRows);
		
		// For example, with a screen height of 800, touch y 600 becomes 200. A scroll of 100 makes
		// it 300, margins of 80 and 20 bring it to 200, and a row height of 120 gives row 1. A
		// touch above the list yields a negative row.
		return row;
	}




	public Texture Achieved_TEX;
	public Texture[] AchievementList;
	
	public bool statistics_flag=false;
	public Texture Statistics_bg;
	public Texture statistic_title;
	public Texture level_text;
	public GUIStyle Ok_style;
	public GUIStyle archieveskin;
	public GUIStyle statistics_text;
	
	
	
	/// <summary>
	/// Draws 15 rows 35 px apart starting at y 185: level number, balls and seconds from the
	/// per-level "Stat_" prefs, which read 0 when missing. Below them comes the total of cups
	/// popped.
	/// </summary>
	void Statistics(){
		if(statistics_flag){
			
			if(Menu_bg == null)
				Menu_bg = Resources.Load("PNG NEW BEER/480_800/Main_menu_01/bg") as Texture;
			GUI.DrawTexture(ScaleRect.scaledRect(0,0,Menu_bg.width,Menu_bg.height),Menu_bg);
			

			
			if(Statistics_bg == null)
				Statistics_bg = Resources.Load("PNG NEW BEER/480_800/statistics/text bord") as Texture;
			GUI.DrawTexture(ScaleRect.scaledRect(0,0,480,800),Statistics_bg);
				for(int i = 1;i<=15;i++)
			{
				GUI.Label(ScaleRect.scaledRect(50,150+35*i,50,35)
				              ,string.Empty+i,statistics_text);
				GUI.Label(ScaleRect.scaledRect(210, 150+(35)*i,50,35)
				              ,string.Empty+PlayerPrefs.GetInt("Stat_Ball_"+i),statistics_text);
				GUI.Label(ScaleRect.scaledRect(360,150+(35)*i,50,35)
				              ,string.Empty+PlayerPrefs.GetInt("Stat_time_"+i)+" sec",statistics_text);
				
			}

				GUI.Label(ScaleRect.scaledRect(211, 740,50,35)
				              ,string.Empty+PlayerPrefs.GetInt("TotalCupsPopped"),statistics_text);
			
			if (GUI.Button(ScaleRect.scaledRect(5,730,69,68),
			               string.Empty,Ok_style) || (is_backkey && !challange.isLoading)){
				MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
				statistics_flag=false; 	
				moveCounter =0;
				winflag = false;
				is_backkey = false;
			}
		}
	}
	
	public Texture exit_bg;
	public Texture Yes_text;
	public Texture No_text;
	public Texture EXIT_BG;
	public Texture exit_text;
	public GUIStyle YesStyle;
	public GUIStyle NoStyle;
	/// <summary>
	/// Each texture is loaded only while its field is null, so the interstitial fires only on the
	/// first draw of the popup for this object. Time is paused while the popup shows. "No" clears
	/// is_backkey so the next OnGUI call skips the popup and restores the time scale. "Yes" writes
	/// "Notnow" as 0 and then quits.
	/// </summary>
	private void exitPopUp(){
		if(EXIT_BG == null){
			Debug.Log("Admob Ad Called at EXIT_BG");
		EXIT_BG = Resources.Load("PNG NEW BEER/480_800/Main_menu_01/bg") as Texture;
		}
		GUI.DrawTexture(ScaleRect.scaledRect(0,0,EXIT_BG.width,EXIT_BG.height),EXIT_BG);
		
		if(exit_bg == null){

			Debug.Log("Admob Ad Called at exit_bg");
			Debug.Log("Admob Ad Called at exit");
			AdmobAdapter.Instance.ShowInterstitial();
			exit_bg = Resources.Load("PNG NEW BEER/480_800/POP UP 6/BG") as Texture;
		}
			GUI.DrawTexture(ScaleRect.scaledRect(0,215,480,284),exit_bg);
		
		if(exit_text == null){
			Debug.Log("Admob Ad Called at exit_text");
			exit_text = Resources.Load("PNG NEW BEER/480_800/POP UP 6/text6") as Texture;
		}
			GUI.DrawTexture(ScaleRect.scaledRect(80,310,317,96),exit_text);
		Time.timeScale = 0;

		if (GUI.Button(ScaleRect.scaledRect(135,510,108,72),
		               string.Empty,YesStyle)){
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
			PlayerPrefs.SetInt("Notnow",0);
			Application.Quit();
		}
		
		if (GUI.Button(ScaleRect.scaledRect(265,505,108,72),
		               string.Empty,NoStyle)){
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
			is_backkey = false;
			winflag = false;
		}
	}

	/// <summary>
	/// Draws the how-to-play board over the menu background; the back button or back key closes it
	/// and sets moveCounter to 0 so the buttons slide back in.
	/// </summary>
	private void help(){
		if(help_flag){
			if(Menu_bg == null)
				Menu_bg = Resources.Load("PNG NEW BEER/480_800/Main_menu_01/bg") as Texture;
			GUI.DrawTexture(ScaleRect.scaledRect(0,0,Menu_bg.width,Menu_bg.height),Menu_bg);
						
			if(Help_BG == null)
				Help_BG = Resources.Load("PNG NEW BEER/480_800/how to play/HowToPlay") as Texture;
			GUI.DrawTexture(ScaleRect.scaledRect(0,0,480,800),Help_BG);

			if (GUI.Button(ScaleRect.scaledRect(0,725,128,72),
			               string.Empty,Achieveback)  || (is_backkey && !challange.isLoading)){
				MySound.playSound(SOUND_CLIP.BUTTON_CLICK,BTNMySound.Btntransform,false);
				help_flag=false;
				moveCounter = 0;
				is_backkey = false;

			}
		}
	}
	
	void creditfun() {
			// The outer group clips to a 500x620 area at y 100. The inner group is offset by 0.45
			// times ypos, using the value before the decrement. For example, ypos 1200 gives an
			// offset of 540, and after falling to -950 ypos wraps to 1284.
			GUI.BeginGroup(ScaleRect.scaledRect(0,100,500,620));
			GUI.BeginGroup(ScaleRect.scaledRect(0,ypos-- * 0.45f, 500,2048));
			GUI.DrawTexture(ScaleRect.scaledRect(12,0,480,562),CreditList);
			GUI.EndGroup();
			GUI.EndGroup();
			if(ypos <= -950)
				ypos = 1284;
				
				
	}
	
	
	/// <summary>
	/// Window callback for the winflag popup. Its button restores time and reloads the "startgame"
	/// scene to get back to a fresh menu.
	/// </summary>
	void winfun(int i) {
		if (GUI.Button(ScaleRect.scaledRect(158,300,402,107),
		               string.Empty,winmainmenuStyle)) {
			
			winflag=false;
			if(flag == 2){
				flag=1;
			}
			Time.timeScale =1;
			Application.LoadLevel("startgame");
			
		}
		
		
		
	}

	/// <summary>
	/// Raised by buttonEvent for selection 5 and cleared by BuyPopup, or by PurchasePopUp when the
	/// "purchase" key exists.
	/// </summary>
	public bool showSongCredits = false;
}
