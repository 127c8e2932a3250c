/*
 * Turns a scored ball that reaches a cup into a popped cup, and runs the level-complete screen
 * once a level's cup target is reached. OnCollisionEnter accepts a hit only after ScoreCalculate
 * has flagged the ball as scored, then chains timed coroutines: rendererSet reopens scoring at 0.2
 * s, DoSomething counts the cup for the current level at 0.8 s, and reset restores the camera and
 * unblocks the cup 0.4 s after that. Only the instance whose Start runs while guirenderer is false
 * runs Update and OnGUI, so achievements and popups are handled once rather than per cup. OnGUI
 * compares per-level counters with targets, records progress in PlayerPrefs and draws a sliding
 * result popup whose Next, Retry and Home buttons reset shared static state and load a scene. A
 * rate prompt can replace that popup two seconds after it first appears.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class cupcollider : MonoBehaviour {
    public Transform temp_prefeb;
    public Transform effectprefeb;
    /// <summary>
    /// One counter per level, 1 to 15. initTemp sets each to 1, DoSomething raises only the counter
    /// of challange.levelno per popped cup, and OnGUI treats the level as won once that counter
    /// passes its target.
    /// </summary>
    public static int temp1;
    public static int temp2;
    public static int temp3;
    public static int temp4;
    public static int temp5;
    public static int temp6;
    public static int temp7;
    public static int temp8;
    public static int temp9;
    public static int temp10;
    public static int temp11;
    public static int temp12;
    public static int temp13;
    public static int temp14;
    public static int temp15;
    public int xpos1 = -402;
    public int xpos2 = 768;
    /// <summary>
    /// Static z offset added to -68.66 when DoSomething moves temp_prefeb. It grows by 5 per popped
    /// cup and is shared by every cup, so the first counted cup puts temp_prefeb at z -68.66 and
    /// the second at -63.66.
    /// </summary>
    public static int addvalue = 0;
    public static int innerval = 0;
    /// <summary>
    /// Set to 1 by DoSomething each time a popped cup is counted.
    /// </summary>
    public static int ball_state = 0;
    public static int timerStopGUI = 0;
    /// <summary>
    /// Stays 0 until a win is seen. OnGUI then sets it to the won level number, which limits the
    /// effect to one display and keeps the result popup drawn; every popup button sets it back to
    /// 0.
    /// </summary>
    public static int ch = 0;
    public static int cupval = 0;
    Transform mainCamera;
    public GUIStyle registerStyle, congoStyle, popupskin, playAgainStyle, winmainmenuStyle, congtext, unlock6text, unlock10text, unlock15text, acceptstyle, giveupStyle, popupgiveup, replayStyle, HomeStyle, NextStyle;
    /// <summary>
    /// Static, so it counts accepted hits across all cups together.
    /// </summary>
    public static int collision_counter = 0;
    /// <summary>
    /// Blockthis keeps this cup from being counted twice. It is set on an accepted hit and cleared
    /// by reset about 1.2 s later (0.8 s in DoSomething plus 0.4 s in reset). soundplayed limits
    /// the win sound to one play per instance.
    /// </summary>
    public  bool Blockthis = false, soundplayed;
    public static bool winflag = false;
    public static bool canAddScore;
    /// <summary>
    /// While true, the popup buttons still draw, but their clicks do nothing. Timmer's Resume
    /// button clears it.
    /// </summary>
    public static bool ispause;
    /// <summary>
    /// Animated by OnGUI's grow-then-shrink step while a win is shown.
    /// </summary>
    public int height, width;
    public int depth;
    /// <summary>
    /// Set once width or height starts shrinking, which ends the growth phase for good. Retry
    /// clears it.
    /// </summary>
    public bool flag5 = false;
    public bool showLeadBoltAdOnce = false;
    void Start() {
        // The first cup to start while guirenderer is false becomes the one renderer; every later
        // cup sees it true and keeps normalrenderer false. The popup buttons clear guirenderer
        // before loading a scene, so the next scene elects a new one.
        if (!guirenderer) {
            normalrenderer = true;
            guirenderer = true;
        }
        // Scales with screen width: on a 1080-pixel-wide screen, 0.06 × 1080 = 64.8, which rounds
        // to 65.
        popUpStyle.fontSize = Mathf.RoundToInt(0.06f * Screen.width);
        Timmer.GameDecision = false;
        popUpPhrase1.fontSize = 30;
        popUpPhrase2.fontSize = 20;
        popUpPhrase3.fontSize = 20;
        // Restarts every level counter at 1 each time a cup starts, so counts never carry over
        // from an earlier scene.
        initTemp();
        soundplayed = false;
        showLeadBoltAdOnce = false;
    }
    /// <summary>
    /// Runs every frame on the renderer only. The keys are rewritten with 1 for as long as their
    /// condition holds and are never set back to 0 here.
    /// </summary>
    void Update() {
        if (!normalrenderer)return;
        // All three counts must match. For example, 6 balls fired, 6 cups popped and a cupvalue of
        // 6 earns ID_0.
        if (BallFireScript.ball_Counter == ballDestroy_count && BallFireScript.ball_Counter == challange.cupvalue) {
            PlayerPrefs.SetInt("ID_0", 1);
        }
        // Uses exact equality, so each key is written while consecutive_balls sits at 3, 5 or 7,
        // and it stays set in PlayerPrefs after the count moves on.
        if (consecutive_balls == 3) {
            PlayerPrefs.SetInt("ID_5", 1);
        }
        if (consecutive_balls == 5) {
            PlayerPrefs.SetInt("ID_6", 1);
        }
        if (consecutive_balls == 7) {
            PlayerPrefs.SetInt("ID_7", 1);
        }
    }
    /// <summary>
    /// With counters starting at 1, a target of N cups is met when the counter exceeds N. On level
    /// 1, three cups take temp1 from 1 to 4, and 4 &gt; 3.
    /// </summary>
    void initTemp()
    {
        temp1 = 1;
        temp2 = 1;
        temp3 = 1;
        temp4 = 1;
        temp5 = 1;
        temp6 = 1;
        temp7 = 1;
        temp8 = 1;
        temp9 = 1;
        temp10 = 1;
        temp11 = 1;
        temp12 = 1;
        temp13 = 1;
        temp14 = 1;
        temp15 = 1;
    }
    /// <summary>
    /// Any collider touching the cup can trigger this. ScoreCalculate.isScoreAdded is the gate: it
    /// is set when a ball scores and cleared 0.2 s later by rendererSet.
    /// </summary>
    void OnCollisionEnter(Collision collision) {
        if (!Blockthis && ScoreCalculate.isScoreAdded) {
            collision_counter++;
            // GetInt without a default returns 0 for a missing key, so the first pop stores 1.
            PlayerPrefs.SetInt("TotalCupsPopped", PlayerPrefs.GetInt("TotalCupsPopped") + 1);
            MySound.playSound(SOUND_CLIP.BeersplashNew, base.transform, false);
            // Needs the cup to have at least one child; that first child is switched on to show
            // the pop.
            base.transform.GetChild(0).gameObject.SetActive(true);
            // Find returns one active object of that name, and the 0.1 s delay lets the splash
            // start before the ball and its shadow vanish.
            Destroy( GameObject.Find("ballshadow(Clone)"), 0.1f);
            Destroy( GameObject.Find("Sphere_fireball(Clone)"), 0.1f);
            ballDestroy_count++;
            collision_detected = true;
            consecutive_balls++;
            BallFireScript.dest_check--;
            // These coroutines are started by name, so renaming DoSomething or rendererSet would
            // break this call silently at runtime. The two timers run in parallel from this
            // moment.
            StartCoroutine("DoSomething", 0.8f);
            StartCoroutine("rendererSet", 0.2f);
            // Set after the coroutines start; only reset clears it, and it blocks any further hits
            // on this cup until then.
            Blockthis = true;
        }
    }
    /// <summary>
    /// After waitTime scaled seconds, clears the ball and table flags and ScoreCalculate's
    /// once-per-ball flags, so CalculateScore can score the next ball.
    /// </summary>
    IEnumerator rendererSet(float waitTime) {
        yield return new WaitForSeconds(waitTime);
        BallFireScript.isBallDestroy = false;
        fireBallScript.iscollidetoTable = false;
        ScoreCalculate.onlyonce = false;
        ScoreCalculate.isScoreAdded = false;
    }
    /// <summary>
    /// Waits waitTime, starts the camera reset, then counts the cup for the current level and moves
    /// temp_prefeb to the next slot along z.
    /// </summary>
    IEnumerator DoSomething(float waitTime) {
        yield return new WaitForSeconds(waitTime);
        // Started before the counting, so the camera is restored 0.4 s after this point, 1.2 s
        // after the hit.
        StartCoroutine("reset", 0.4f);
        ball_state = 1;
        // Only the branch that equals challange.levelno runs. A levelno outside 1 to 15 moves
        // nothing and counts nothing.
        if (challange.levelno == 1) {
            temp_prefeb.transform.position = new Vector3(-50, 2.46f, -68.66f + addvalue);
            addvalue += 5;
            temp1++;
        }
        
        if (challange.levelno == 2) {
            temp_prefeb.transform.position = new Vector3(-50, 2.46f, -68.66f + addvalue);
            addvalue += 5;
            temp2++;
        }
        if (challange.levelno == 3) {
            temp_prefeb.transform.position = new Vector3(-50, 2.46f, -68.66f + addvalue);
            addvalue += 5;
            temp3++;
        }
        if (challange.levelno == 4) {
            temp_prefeb.transform.position = new Vector3(-50, 2.46f, -68.66f + addvalue);
            addvalue += 5;
            temp4++;
        }
        if (challange.levelno == 5) {
            temp_prefeb.transform.position = new Vector3(-50, 2.46f, -68.66f + addvalue);
            addvalue += 5;
            temp5++;
        }
        if (challange.levelno == 6) {
            temp_prefeb.transform.position = new Vector3(-50, 2.46f, -68.66f + addvalue);
            addvalue += 5;
            temp6++;
        }
        if (challange.levelno == 7) {
            temp_prefeb.transform.position = new Vector3(-50, 2.46f, -68.66f + addvalue);
            addvalue += 5;
            temp7++;
        }
        if (challange.levelno == 8) {
            temp_prefeb.transform.position = new Vector3(-50, 2.46f, -68.66f + addvalue);
            addvalue += 5;
            temp8++;
        }
        if (challange.levelno == 9) {
          
            temp_prefeb.transform.position = new Vector3(-50, 2.46f, -68.66f + addvalue);
            addvalue += 5;
            temp9++;
        }
        if (challange.levelno == 10) {
           
            temp_prefeb.transform.position = new Vector3(-50, 2.46f, -68.66f + addvalue);
            addvalue += 5;
            temp10++;
        }
        if (challange.levelno == 11) {
           
            temp_prefeb.transform.position = new Vector3(-50, 2.46f, -68.66f + addvalue);
            addvalue += 5;
            temp11++;
        }
        if (challange.levelno == 12) {
         
            temp_prefeb.transform.position = new Vector3(-50, 2.46f, -68.66f + addvalue);
            addvalue += 5;
            temp12++;
        }
        if (challange.levelno == 13) {
           
            temp_prefeb.transform.position = new Vector3(-50, 2.46f, -68.66f + addvalue);
            addvalue += 5;
            temp13++;
        }
        if (challange.levelno == 14) {
           
            temp_prefeb.transform.position = new Vector3(-50, 2.46f, -68.66f + addvalue);
            addvalue += 5;
            temp14++;
        }
        if (challange.levelno == 15) {
           
            temp_prefeb.transform.position = new Vector3(-50, 2.46f, -68.66f + addvalue);
            addvalue += 5;
            temp15++;
        }

    }
    /// <summary>
    /// Detaches the follow camera from the ball and puts the main camera back at
    /// CameraMovement.CameraOriginalPosition's position and rotation. It needs Camera.main to exist
    /// and carry a SmoothFollow component.
    /// </summary>
    IEnumerator reset(float waitTime) {
        yield return new WaitForSeconds(waitTime);
        mainCamera = Camera.main.transform;
        mainCamera.GetComponent<SmoothFollow>().target = null;
        mainCamera.transform.position = CameraMovement.CameraOriginalPosition.position;
        // This reopens the cup for counting, 1.2 s after the hit.
        Blockthis = false;
        mainCamera.transform.eulerAngles = CameraMovement.CameraOriginalPosition.eulerAngles;
    }
    /// <summary>
    /// Freezes the game by setting timeScale to 0 after waitTime scaled seconds.
    /// </summary>
    IEnumerator Stopregister(float waitTime) {
        yield return new WaitForSeconds(waitTime);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Unity may call OnGUI several times per frame, once for each GUI event. That is why the
    /// once-only guards here (soundplayed, ch, gameEnd, doonce) are needed to keep sounds, effects
    /// and saves from repeating.
    /// </summary>
    void OnGUI() {
        if (!normalrenderer)return;
        // The targets match the challange.val values set when a level starts: 3, 6, 9, 9, 9, 9, 9,
        // 10, 10, 11, 12, 15, 16, 16, 13. Every counter is tested, not only the current level's,
        // and each starts at 1 after initTemp.
        if (temp1 > 3 || temp2 > 6 || temp3 > 9 || temp4 > 9 || temp5 > 9 ||
             temp6 > 9 || temp7 > 9 || temp8 > 10 || temp9 > 10 || temp10 > 11 ||
             temp11 > 12 || temp12 > 15 || temp13 > 16 || temp14 > 16 || temp15 > 13) {

            // No congratulations sound when startGame.flag is 2; otherwise it plays once per
            // instance.
            if (startGame.flag != 2 && !soundplayed) {
                MySound.playSound(SOUND_CLIP.congratulations, base.transform, false);
                soundplayed = true;
            }

            // Copies a stored gameOver value into challange.currentunlockedlevel, but only when
            // the key exists.
            if (PlayerPrefs.HasKey("gameOver")) {
                challange.currentunlockedlevel = PlayerPrefs.GetInt("gameOver");
            }
            // Each case raises the stored LevelNo to levelno + 1 if it is lower. It shows the
            // effect only on the first pass, while ch is still 0, then sets ch to the level
            // number.
            switch (challange.levelno) {
                case 1:
                    // The stored value only ever goes up: finishing level 1 after reaching level 5
                    // leaves LevelNo at 5.
                    if (PlayerPrefs.GetInt("LevelNo") < 2) {
                        PlayerPrefs.SetInt("LevelNo", 2);
                        Debug.Log("in second level arcade");
                    }
                    if (ch < 1) {

                        Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_4_RUNS);

                    }
                    ch = 1;

                    break;
                case 2:
                    if (PlayerPrefs.GetInt("LevelNo") < 3) {
                        PlayerPrefs.SetInt("LevelNo", 3);
                        Debug.Log("in third level challenge");
                    }

                    if (ch < 1) {
                        Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_4_RUNS);
                    }
                    ch = 2;

                    break;
                case 3:
                    if (PlayerPrefs.GetInt("LevelNo") < 4) {
                        PlayerPrefs.SetInt("LevelNo", 4);
                    }

                    if (ch < 1) {
                        Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_4_RUNS);
                    }
                    ch = 3;

                    break;
                case 4:
                    if (PlayerPrefs.GetInt("LevelNo") < 5) {
                        PlayerPrefs.SetInt("LevelNo", 5);
                    }

                    if (ch < 1) {
                        Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_4_RUNS);
                    }
                    ch = 4;

                    break;
                case 5:
                    if (PlayerPrefs.GetInt("LevelNo") < 6) {
                        PlayerPrefs.SetInt("LevelNo", 6);
                    }

                    if (ch < 1) {
                        Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_4_RUNS);
                    }
                    ch = 5;

                    break;
                case 6:
                    if (PlayerPrefs.GetInt("LevelNo") < 7) {
                        PlayerPrefs.SetInt("LevelNo", 7);
                    }

                    if (ch < 1) {
                        Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_4_RUNS);
                    }
                    ch = 6;

                    break;
                case 7:
                    if (PlayerPrefs.GetInt("LevelNo") < 8) {
                        PlayerPrefs.SetInt("LevelNo", 8);
                    }

                    if (ch < 1) {
                        Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_4_RUNS);
                    }
                    ch = 7;

                    break;
                case 8:
                    if (PlayerPrefs.GetInt("LevelNo") < 9) {
                        PlayerPrefs.SetInt("LevelNo", 9);
                    }

                    if (ch < 1) {
                        Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_4_RUNS);
                    }
                    ch = 8;

                    break;
                case 9:
                    if (PlayerPrefs.GetInt("LevelNo") < 10) {
                        PlayerPrefs.SetInt("LevelNo", 10);
                    }

                    if (ch < 1) {
                        Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_4_RUNS);
                    }
                    ch = 9;

                    break;
                case 10:
                    if (PlayerPrefs.GetInt("LevelNo") < 11) {
                        PlayerPrefs.SetInt("LevelNo", 11);
                    }

                    if (ch < 1) {
                        Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_4_RUNS);
                    }
                    ch = 10;

                    break;
                case 11:
                    if (PlayerPrefs.GetInt("LevelNo") < 12) {
                        PlayerPrefs.SetInt("LevelNo", 12);
                    }

                    if (ch < 1) {
                        Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_4_RUNS);
                    }
                    ch = 11;

                    break;
                case 12:
                    if (PlayerPrefs.GetInt("LevelNo") < 13) {
                        PlayerPrefs.SetInt("LevelNo", 13);
                    }

                    if (ch < 1) {
                        Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_4_RUNS);
                    }
                    ch = 12;

                    break;
                case 13:
                    if (PlayerPrefs.GetInt("LevelNo") < 14) {
                        PlayerPrefs.SetInt("LevelNo", 14);
                    }

                    if (ch < 1) {
                        Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_4_RUNS);
                    }
                    ch = 13;

                    break;
                case 14:
                    if (PlayerPrefs.GetInt("LevelNo") < 15) {
                        PlayerPrefs.SetInt("LevelNo", 15);
                    }

                    if (ch < 1) {
                        Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_4_RUNS);
                    }
                    ch = 14;

                    break;
                case 15:
                    if (PlayerPrefs.GetInt("LevelNo") < 16) {
                        PlayerPrefs.SetInt("LevelNo", 16);
                    }

                    if (ch < 1) {
                        Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_4_RUNS);
                    }
                    ch = 15;

                    break;

                default:
                    break;
            }
            // Disables dragging on the object named Ball once per instance, so no more throws can
            // start after a win.
            if (!gameEnd) {
                gameEnd = true;
                GameObject.Find("Ball").GetComponent<Drag_Shape>().enabled = false;
            }

        }
        
        // Any nonzero ch from 1 to 15 means a win is on screen. Callers reset ch to 0 to leave
        // this state.
        switch (ch) {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15: {
                    // Once the rate timer has fired, the rate prompt replaces the result popup
                    // until one of its buttons clears callrateusMethod.
                    if (!callrateusMethod)
                    {
                        // width and height grow by 20 per pass until they reach 650 or more, then
                        // shrink by 25 until they are 572 or less. For example, from 0 they climb
                        // to 660, then fall through 635, 610 and 585 to 560 and stop.
                        if (width < 650 && flag5 == false)
                            width = width + 20;
                        else if (width > 572) {
                            width = width - 25;
                            flag5 = true;
                        }
                        if (height < 650 && flag5 == false)
                            height = height + 20;
                        else if (height > 572) {
                            height = height - 25;
                            flag5 = true;
                        }
                        // Refreshed on every pass, so it follows BallFireScript.ball_Counter while
                        // the popup is up.
                        Stat_Balls = BallFireScript.ball_Counter;
                        // Saves the result for this level once per win: the ball count in arcade
                        // mode, or wintime in whole seconds otherwise. congratesPopUp later reads
                        // the saved value back for display.
                        if (!doonce) {
                            if (startGame.arcade_mode) {
                                PlayerPrefs.SetInt("Stat_Ball_" + challange.levelno, Stat_Balls);
                                doonce = true;
                            } else {
                                Debug.Log("time=" + Timmer.wintime);
                                PlayerPrefs.SetInt("Stat_time_" + challange.levelno, Timmer.wintime);
                                doonce = true;
                            }
                        }

                        // Waits until ScoreCalculate has finished showing its praise texture, so
                        // the two displays do not overlap.
                        if (ScoreCalculate.showpopup) {
                            congratesPopUp();
                        }
                    }
                    else
                        ShoWRateUsMsg();
                
                    break;
                }
            default:
                break;
        }
    }
    public static bool flag = true;
    public static int flag1 = 1;
    public static bool Achievements_flag = true;
    /// <summary>
    /// Called from congratesPopUp on every pass. It only ever writes 1 to achievement keys.
    /// </summary>
    public static void Check_For_Achievements() {
        // The time thresholds stack: a challenge finish with wintime 18 sets ID_2 and ID_3 but not
        // ID_4.
        if (!startGame.arcade_mode && Timmer.wintime <= 30) {
             PlayerPrefs.SetInt("ID_2", 1);
         }
        if (!startGame.arcade_mode && Timmer.wintime <= 20) {
            PlayerPrefs.SetInt("ID_3", 1);
        }
        if (!startGame.arcade_mode && Timmer.wintime <= 10) {
            PlayerPrefs.SetInt("ID_4", 1);
        }
        // Finishing level 15 sets ID_8 in arcade mode and ID_9 in challenge mode.
        if (startGame.arcade_mode && challange.levelno == 15)
        {
            PlayerPrefs.SetInt("ID_8", 1);
        
        }
        if (!startGame.arcade_mode && challange.levelno == 15)
        {
            PlayerPrefs.SetInt("ID_9", 1);
        }
        
    }

    /// <summary>
    /// Adds 100 to the running total and saves it, so the bonus survives a restart.
    /// </summary>
    private void AddScoreAfterLevelUnlock() {
        startGame.TotalScore += 100;
        PlayerPrefs.SetInt("TotalScore", startGame.TotalScore);
    }

    /// <summary>
    /// Loads each rate-prompt asset from Resources only while its field is null, so repeated wins
    /// reuse the cached textures and styles.
    /// </summary>
    private void LoadRatePopupResources() {
        if (ExitBg == null)
        {
            ExitBg = (Texture2D)Resources.Load("PNG NEW BEER/RateUsGraphics/01");
        }
        if (ratepopupstyle == null)
        {
            ratepopupstyle = new GUIStyle();
            ratepopupstyle.normal.background = (Texture2D)Resources.Load("PNG NEW BEER/RateUsGraphics/02 RATE NOW");
            ratepopupstyle.active.background = (Texture2D)Resources.Load("PNG NEW BEER/RateUsGraphics/03 RATE NOW");          
        }
        if (laterbtnstyle == null)
        {
            laterbtnstyle = new GUIStyle();
            laterbtnstyle.normal.background = (Texture2D)Resources.Load("PNG NEW BEER/RateUsGraphics/04 LATER");
            laterbtnstyle.active.background = (Texture2D)Resources.Load("PNG NEW BEER/RateUsGraphics/05 LATER");          
        }
        if (neverbtnstyle == null)
        {
            neverbtnstyle = new GUIStyle();
            neverbtnstyle.normal.background = (Texture2D)Resources.Load("PNG NEW BEER/RateUsGraphics/06 NEVER");
            neverbtnstyle.active.background = (Texture2D)Resources.Load("PNG NEW BEER/RateUsGraphics/07 NEVER");          
        }
    }

    /// <summary>
    /// Sets congopopup after sec scaled seconds.
    /// </summary>
    IEnumerator WaitForCongoPopup(float sec)
    {
        yield return new WaitForSeconds(sec);
        congopopup = true;
    }
    /// <summary>
    /// This delay is what switches OnGUI from the result popup to the rate prompt. It counts scaled
    /// time, so it stalls while timeScale is 0.
    /// </summary>
    IEnumerator WaitForRateusPopup(float sec)
    {
        yield return new WaitForSeconds(sec);
        callrateusMethod = true;
     }

    /// <summary>
    /// Built by LoadRatePopupResources and used only by ShoWRateUsMsg.
    /// </summary>
    private GUIStyle ratepopupstyle,neverbtnstyle,laterbtnstyle;
    private Texture2D ExitBg;
    int ratenow, dontask, notnow;

    public GameObject Networkpopup;
    public GameObject Networkpopuptemp;
    bool showrateuspopup;
    /// <summary>
    /// True while the rate prompt is showing. Set by WaitForRateusPopup and cleared by any of the
    /// prompt's three buttons.
    /// </summary>
    bool callrateusMethod = false;
    /// <summary>
    /// Makes sure the rate timer starts at most once per win. The Next, Retry and Home buttons
    /// clear it.
    /// </summary>
    bool onlyonceratepopup = false;
    bool congopopup = false;
    /// <summary>
    /// Makes sure the level result is saved only once per win. The popup buttons clear it.
    /// </summary>
    bool doonce = false;
    /// <summary>
    /// True only on the renderer instance chosen in Start. Update and OnGUI do nothing without it.
    /// </summary>
    public bool normalrenderer = false;
    /// <summary>
    /// Per instance; makes sure Drag_Shape is disabled only once.
    /// </summary>
    private bool gameEnd;
    /// <summary>
    /// Raised by one for each accepted cup hit and read by Update for the 3, 5 and 7 achievements.
    /// </summary>
    public static int consecutive_balls;
    public static bool collision_detected;
    /// <summary>
    /// Static election flag for the renderer instance, cleared by the popup buttons before a scene
    /// load.
    /// </summary>
    public static bool guirenderer;
    /// <summary>
    /// Set once per win in single-player challenge mode and cleared by Next.
    /// </summary>
    public bool PostScoreFlag = false;
    public int TempX;
    public int TempY;
    public int TempW;
    public int TempH;
    public Texture popUpBG;
    public Texture common_popUpBG;
    public Texture common_btnBG;
    public Texture popUpBoard;
    public Texture popUpChar1;
    public Texture popUpChar2;
    public Texture popUpChar3;



    public GUIStyle popUpStyle;
    public GUIStyle popUpPhrase1;
    public GUIStyle popUpPhrase2;
    public GUIStyle popUpPhrase21;
    public GUIStyle popUpPhrase3;
    public GUIStyle retryStyle;
    public GUIStyle fbstyle;
    public GUIStyle textStyle;

    public AudioClip congratulations;
    private bool check_time = false;
    public static int Stat_Balls = 0;
    /// <summary>
    /// Counts accepted cup hits; Update compares it with BallFireScript.ball_Counter.
    /// </summary>
    public static int ballDestroy_count;

    public bool slide1;
    public bool slider2;
    public bool slide3;
    public bool slide4;
    /// <summary>
    /// Set to false by Next and Home when leaving the level.
    /// </summary>
    public static bool isPlayerWin;
    /// <summary>
    /// Set once the third panel finishes sliding. The popup buttons appear only after that.
    /// </summary>
    public bool displayWinBtn;
    public int x;
    public int y;
    public int rx;
    public int ry;
    public int hx;
    public int hy;
    public int nx;
    public int ny;
    /// <summary>
    /// The panels start off-screen, two on the left at -464 and one on the right at 480, in the
    /// 480×800 design space.
    /// </summary>
    public float move1 = -464f;
    public float move2 = 480f;
    public float move3 = -464f;

    /// <summary>
    /// Draws the level result on every OnGUI pass. Each pass also stops the level timer, checks
    /// achievements and may start the rate timer. Three panels slide in 15 design units per pass,
    /// and the Next, Retry and Home buttons reset the static state and load a scene.
    /// </summary>
    void congratesPopUp() {
       
        Debug.Log("in chanllenge1");
        // GUI.enabled is global for the rest of this GUI pass. It is set here from
        // callrateusMethod, and ShoWRateUsMsg sets it back to true.
        if (callrateusMethod)
        {
            GUI.enabled = false;
        }
        else
        {
            GUI.enabled = true;
        }

        if (!showLeadBoltAdOnce) {
            Debug.Log("in chanllenge");
            showLeadBoltAdOnce = true;
        }
        // Repeated on every pass so that Timmer.Update stops advancing wintime while the result is
        // shown.
        Timmer.GameDecision = true;
        Stat_Balls = BallFireScript.ball_Counter;
        Timmer.timmer_flag = false;
        Check_For_Achievements();
        // GetInt returns 0 for missing keys, so the prompt is offered once per win until any of
        // its buttons stores a 1. After that it never returns.
        if (!onlyonceratepopup && PlayerPrefs.GetInt("Ratenow") == 0 && PlayerPrefs.GetInt("Dontask") == 0 && PlayerPrefs.GetInt("Notnow") == 0) {
            onlyonceratepopup = true;
            LoadRatePopupResources();
            StartCoroutine(WaitForRateusPopup(2f));
        }

        if (startGame.arcade_mode) {
            Dictionary<string, string> User_Score_win = new Dictionary<string, string>();
            User_Score_win.Add("Level" + challange.levelno, string.Empty + Stat_Balls);
        } else {
            Dictionary<string, string> User_Score_win = new Dictionary<string, string>();
            User_Score_win.Add("Level" + challange.levelno, string.Empty + Timmer.wintime);

            // Runs at most once per win, and only in single-player challenge mode.
            if (!PostScoreFlag && !startGame.multiPlayer) {
                PostScoreFlag = true;
                Debug.Log("----> " + PostScoreFlag);
                Debug.Log("----> ");
            }
        }

        // Loaded lazily and kept, then drawn across the whole 480×800 design.
        if (popUpBG == null) {
            popUpBG = Resources.Load("PNG NEW BEER/480_800/Main_menu_01/bg") as Texture;
        }
        GUI.DrawTexture(ScaleRect.scaledRect(0f, 0f, 480f, 800f), popUpBG);

        // Moves in steps of 15 while at or below 25. From -464, 33 steps reach 31, and the panel
        // then stays put.
        if (!slide1 && move1 <= 25) {
            move1 += 15;
        }
        else slide1 = true;

        // The interstitial is requested on the same pass that first loads this texture. That
        // happens only when no texture was assigned, and only once per instance.
        if (popUpChar1 == null)
               {
            Debug.Log("Admob Ad Called at level complete");
            AdmobAdapter.Instance.ShowInterstitial();
            popUpChar1 = Resources.Load("PNG NEW BEER/480_800/POP UP 4/10") as Texture;
        }
        GUI.DrawTexture(ScaleRect.scaledRect(move1, 90, 412f, 168f), popUpChar1);

        // Moves in steps of 15 while at or above 55. From 480 the panel stops at 45 and is drawn
        // at 35.
        if (!slider2 && move2 >= 55) {
            move2 -= 15;
        }
        else slider2 = true;

        if (popUpChar2 == null) {
            popUpChar2 = Resources.Load("PNG NEW BEER/480_800/POP UP 4/13") as Texture;
        }
        GUI.DrawTexture(ScaleRect.scaledRect((move2 - 10), 214, 412f, 192f), popUpChar2);


        // The labels are placed relative to move2, so the saved stat slides in with its panel.
        // They show the value saved under doonce, not a live count.
        if (startGame.arcade_mode) {
            GUI.Label(ScaleRect.scaledRect(move2 + 181, 341, 0, 0), string.Empty + PlayerPrefs.GetInt("Stat_Ball_" + challange.levelno), popUpStyle);
            GUI.Label(ScaleRect.scaledRect(move2 + 150, 377, 0, 0), " BALLS", popUpStyle);
        } else {
            GUI.Label(ScaleRect.scaledRect(move2 + 181, 342, 0, 0), string.Empty + PlayerPrefs.GetInt("Stat_time_" + challange.levelno), popUpStyle);
            GUI.Label(ScaleRect.scaledRect(move2 + 150, 374, 0, 0), " sec", popUpStyle);
        }

       // Moves in steps of 15 while at or below 36. From -464 it stops at 46; only then do the
       // buttons appear.
       if (!slide3 && move3 <= 36) {
            move3 += 15;
        } else {
            slide3 = true;
            displayWinBtn = true;
        }

        if (popUpChar3 == null) {
            popUpChar3 = Resources.Load("PNG NEW BEER/480_800/POP UP 4/12") as Texture;
        }
        GUI.DrawTexture(ScaleRect.scaledRect(move3 - 15, 382, 412f, 190f), popUpChar3);


        if (displayWinBtn) {
            // The button is tested before ispause, so a click while paused is consumed and
            // ignored.
            if (GUI.Button(ScaleRect.scaledRect(336, 574, 88f, 76f), string.Empty, NextStyle) && !ispause) {
                // Clears the per-win guards and combo state so the next level starts clean.
                // Clearing guirenderer lets the next scene pick a new renderer.
                congopopup = false;
                doonce = false;
                ScoreCalculate.arcadeScore = 0;
                ScoreCalculate.comboShotCounter = 0;
                onlyonceratepopup = false;
                MySound.playSound(SOUND_CLIP.BUTTON_CLICK, BTNMySound.Btntransform, false);
                InteractiveConsole.dissablefb = false;
                showLeadBoltAdOnce = false;
                PostScoreFlag = false;
                guirenderer = false;

                // Unlocks one more level when the next level is beyond the stored count. For
                // example, finishing level 3 with a count of 3 raises it to 4 and adds the 100
                // bonus.
                if (startGame.arcade_mode) {
                    if (challange.levelno + 1 > PlayerPrefs.GetInt("Arcade_Unlock_levels")) {
                        PlayerPrefs.SetInt("Arcade_Unlock_levels", PlayerPrefs.GetInt("Arcade_Unlock_levels") + 1);
                        AddScoreAfterLevelUnlock();
                    }
                } else {
                    if (challange.levelno + 1 > PlayerPrefs.GetInt("Challenge_Unlock_levels")) {
                        PlayerPrefs.SetInt("Challenge_Unlock_levels", PlayerPrefs.GetInt("Challenge_Unlock_levels") + 1);
                        AddScoreAfterLevelUnlock();
                    }
                }
                challange.levelno++;
                challange.buttons = false;
                Achievements_flag = false;
                Timmer.pauseStop = 0;
                // Counters go back to 1 and ch to 0, which ends the win state before the scene
                // changes.
                initTemp();
                ch = 0;
                // Sets the cup target and countdown for the new level. These val values match the
                // thresholds OnGUI tests; level 1 is 3 cups in 40 s, and level 15 is 13 cups in
                // 140 s.
                if (challange.levelno == 1)
                {
                    challange.val1 = 3;
                    Timmer.countDownSeconds = 40;

                }
                if (challange.levelno == 2)
                {
                    challange.val2 = 6;
                    Timmer.countDownSeconds = 60;
                }
                if (challange.levelno == 3)
                {
                    challange.val3 = 9;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.levelno == 4)
                {
                    challange.val4 = 9;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.levelno == 5)
                {
                    challange.val5 = 9;
                    Timmer.countDownSeconds = 75;

                }
                if (challange.levelno == 6)
                {
                    challange.val6 = 9;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.levelno == 7)
                {
                    challange.val7 = 9;
                    Timmer.countDownSeconds = 75;

                }
                if (challange.levelno == 8)
                {
                    challange.val8 = 10;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.levelno == 9)
                {
                    challange.val9 = 10;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.levelno == 10)
                {
                    challange.val10 = 11;
                    Timmer.countDownSeconds = 90;
                }
                if (challange.levelno == 11)
                {
                    challange.val11 = 12;
                    Timmer.countDownSeconds = 90;
                }
                if (challange.levelno == 12)
                {
                    challange.val12 = 15;
                    Timmer.countDownSeconds = 90;
                }
                if (challange.levelno == 13)
                {
                    challange.val13 = 16;
                    Timmer.countDownSeconds = 140;
                }
                if (challange.levelno == 14)
                {
                    challange.val14 = 16;
                    Timmer.countDownSeconds = 140;
                }

                if (challange.levelno == 15)
                {
                    challange.val15 = 13;
                    Timmer.countDownSeconds = 140;
                }

                // After level 15 there is no next level, so play returns to the menu scene.
                if (challange.levelno > 15) {
                    Application.LoadLevel("startgame");
                    startGame.winflag = false;
                } else {
                    Application.LoadLevel("Cube_prototype");
                    isPlayerWin = false;
                }
            }
            // Replays the current level. It unlocks the next one only when levelno equals the
            // stored count; for example, on level 4 with a count of 4, the count becomes 5.
            if (GUI.Button(ScaleRect.scaledRect(59, 580, 88f, 76f), string.Empty, retryStyle) && !ispause) {
                congopopup = false;
                doonce = false;
                ScoreCalculate.arcadeScore = 0;
                ScoreCalculate.comboShotCounter = 0;
                onlyonceratepopup = false;
                InteractiveConsole.dissablefb = false;
                MySound.playSound(SOUND_CLIP.BUTTON_CLICK, BTNMySound.Btntransform, false);
                guirenderer = false;
                showLeadBoltAdOnce = false;

                if (challange.levelno == PlayerPrefs.GetInt("Arcade_Unlock_levels") && startGame.arcade_mode) {
                    PlayerPrefs.SetInt("Arcade_Unlock_levels", PlayerPrefs.GetInt("Arcade_Unlock_levels") + 1);
                    AddScoreAfterLevelUnlock();
                }
                if (challange.levelno == PlayerPrefs.GetInt("Challenge_Unlock_levels") && !startGame.arcade_mode) {
                    PlayerPrefs.SetInt("Challenge_Unlock_levels", PlayerPrefs.GetInt("Challenge_Unlock_levels") + 1);
                    AddScoreAfterLevelUnlock();
                }

                // Lets Timmer run again and clears the win, pause and animation state for the
                // replay.
                Timmer.GameDecision = false;
                Stat_Balls = 0;
                ch = 0;
                initTemp();
                winflag = false;
                flag5 = false;
                Timmer.pause_popup = false;
                Timmer.pauseStop = 0;
                // Restores the countdown of the replayed level, provided its val still holds that
                // level's target.
                if (challange.val1 == 3  && challange.levelno == 1)
                {
                    challange.levelno = 1;
                    Timmer.countDownSeconds = 40;                  
                }
                if (challange.val2 == 6  && challange.levelno == 2)
                {
                    challange.levelno = 2;
                    Timmer.countDownSeconds = 60;
                }
                if (challange.val3 == 9  && challange.levelno == 3)
                {
                    challange.levelno = 3;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.val4 == 9  && challange.levelno == 4)
                {
                    challange.levelno = 4;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.val5 == 9  && challange.levelno == 5)
                {
                    challange.levelno = 5;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.val6 == 9  && challange.levelno == 6)
                {
                    challange.levelno = 6;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.val7 == 9  && challange.levelno == 7)
                {
                    challange.levelno = 7;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.val8 == 10 && challange.levelno == 8)
                {
                    challange.levelno = 8;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.val9 == 10 && challange.levelno == 9)
                {
                    challange.levelno = 9;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.val10 == 11 && challange.levelno == 10)
                {
                    challange.levelno = 10;
                    Timmer.countDownSeconds = 90;
                }
                if (challange.val11 == 12 && challange.levelno == 11)
                {
                    challange.levelno = 11;
                    Timmer.countDownSeconds = 90;
                }
                if (challange.val12 == 15 && challange.levelno == 12)
                {
                    challange.levelno = 12;
                    Timmer.countDownSeconds = 90;
                }
                if (challange.val13 == 16 && challange.levelno == 13)
                {
                    challange.levelno = 13;
                    Timmer.countDownSeconds = 140;
                }
                if (challange.val14 == 16 && challange.levelno == 14)
                {
                    challange.levelno = 14;
                    Timmer.countDownSeconds = 140;
                }
                if (challange.val15 == 13 && challange.levelno == 15)
                {
                    challange.levelno = 15;
                    Timmer.countDownSeconds = 140;
                }

                // Static fields survive the scene load, so the ball count, or the timer reset in
                // challenge mode, still carries into the reloaded level.
                Application.LoadLevel("Cube_prototype");
                if (startGame.arcade_mode) {
                    BallFireScript.ball_Counter = 0;
                } else {
                    Timmer.wintime = 0;
                    Timmer.timmer_flag = true;
                }
            }
            // Returns to the menu, applying the same unlock rule as Retry and moving levelno on by
            // one.
            if (GUI.Button(ScaleRect.scaledRect(200, 577, 88f, 76f), string.Empty,HomeStyle) && !ispause) {
                congopopup = false;
                doonce = false;
                ScoreCalculate.arcadeScore = 0;
                ScoreCalculate.comboShotCounter = 0;
                onlyonceratepopup = false;
                InteractiveConsole.dissablefb = false;
                MySound.playSound(SOUND_CLIP.BUTTON_CLICK, BTNMySound.Btntransform, false);
                showLeadBoltAdOnce = false;
                guirenderer = false;
                
                Timmer.GameDecision = false;
                challange.buttons = false;
                Achievements_flag = false;
                Timmer.pauseStop = 0;
                initTemp();
                ch = 0;
                if (challange.levelno == PlayerPrefs.GetInt("Arcade_Unlock_levels") && startGame.arcade_mode) {
                    PlayerPrefs.SetInt("Arcade_Unlock_levels", PlayerPrefs.GetInt("Arcade_Unlock_levels") + 1);
                    AddScoreAfterLevelUnlock();
                }
                if (challange.levelno == PlayerPrefs.GetInt("Challenge_Unlock_levels") && !startGame.arcade_mode) {
                    PlayerPrefs.SetInt("Challenge_Unlock_levels", PlayerPrefs.GetInt("Challenge_Unlock_levels") + 1);
                    AddScoreAfterLevelUnlock();
                }
                // For example, on level 15 this gives 16, which matches none of the checks below,
                // so the countdown is left unchanged.
                challange.levelno++;

                // Prepares the countdown of the level that levelno now points to, for the next
                // time play starts from the menu.
                if (challange.val1 == 3  && challange.levelno == 1)
                {
                    challange.levelno = 1;
                    Timmer.countDownSeconds = 40;
                }
               
                if (challange.val2 == 6  && challange.levelno == 2)
                {
                    challange.levelno = 2;
                    Timmer.countDownSeconds = 60;
                }
                if (challange.val3 == 9  && challange.levelno == 3)
                {
                    challange.levelno = 3;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.val4 == 9  && challange.levelno == 4)
                {
                    challange.levelno = 4;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.val5 == 9  && challange.levelno == 5)
                {
                    challange.levelno = 5;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.val6 == 9  && challange.levelno == 6)
                {
                    challange.levelno = 6;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.val7 == 9  && challange.levelno == 7)
                {
                    challange.levelno = 7;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.val8 == 10 && challange.levelno == 8)
                {
                    challange.levelno = 8;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.val9 == 10 && challange.levelno == 9)
                {
                    challange.levelno = 9;
                    Timmer.countDownSeconds = 75;
                }
                if (challange.val10 == 11 && challange.levelno == 10)
                {
                    challange.levelno = 10;
                    Timmer.countDownSeconds = 90;
                }
                if (challange.val11 == 12 && challange.levelno == 11)
                {
                    challange.levelno = 11;
                    Timmer.countDownSeconds = 90;
                }
                if (challange.val12 == 15 && challange.levelno == 12)
                {
                    challange.levelno = 12;
                    Timmer.countDownSeconds = 90;
                }
                if (challange.val13 == 16 && challange.levelno == 13)
                {
                    challange.levelno = 13;
                    Timmer.countDownSeconds = 140;
                }
                if (challange.val14 == 16 && challange.levelno == 14)
                {
                    challange.levelno = 14;
                    Timmer.countDownSeconds = 140;
                }
                if (challange.val15 == 13 && challange.levelno == 15)
                {
                    challange.levelno = 15;
                    Timmer.countDownSeconds = 140;
                }

                // Sets startGame.splash to 101, as Timmer's Home button does, before loading the
                // menu scene.
                startGame.splash = 101;
                startGame.winflag = false;
                Application.LoadLevel("startgame");
                isPlayerWin = false;
            }

        }


    }
    /// <summary>
    /// Draws the rate prompt over the background. Each of its three buttons stores its own
    /// PlayerPrefs key and clears callrateusMethod, so the result popup returns on the next pass.
    /// </summary>
    void ShoWRateUsMsg()
    {
        // Re-enables the GUI, which congratesPopUp may have disabled, so the prompt's buttons
        // accept clicks.
        GUI.enabled = true;
        if (popUpBG == null)
        {
            popUpBG = Resources.Load("PNG NEW BEER/480_800/Main_menu_01/bg") as Texture;
        }
        GUI.DrawTexture(ScaleRect.scaledRect(0f, 0f, 480f, 800f), popUpBG);
        // ExitBg was loaded by LoadRatePopupResources, which runs before the timer that shows this
        // prompt.
        GUI.DrawTexture(ScaleRect.scaledRect(17f, 273f, 445f, 254f), ExitBg);

        // Opens the rating page and stores Ratenow, so the prompt is not offered again.
        if (GUI.Button(ScaleRect.scaledRect(40, 530, 133f, 63f), string.Empty,ratepopupstyle)) {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.beerpong");
            PlayerPrefs.SetInt("Ratenow", 1);
            callrateusMethod = false;            
        }
        // Stores Notnow, which, like the other two keys, stops the prompt from being offered
        // again.
        if (GUI.Button(ScaleRect.scaledRect(180f, 525, 133f, 63f), string.Empty,laterbtnstyle)) {
            callrateusMethod = false;
            PlayerPrefs.SetInt("Notnow", 1);
        }
        // Stores Dontask, which stops the prompt from being offered again.
        if (GUI.Button(ScaleRect.scaledRect(320f, 520, 133f, 63f), string.Empty,neverbtnstyle)) {
            callrateusMethod = false;
            PlayerPrefs.SetInt("Dontask", 1);
        }
    }
}
