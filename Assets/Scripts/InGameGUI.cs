/*
 * Draws the in-level GUI each OnGUI call from the shared GlobalVar.globalVar state: the score,
 * level and axe icons while play runs, the game over and level complete screens, the quit and rate
 * prompts and the countdown. Layout is authored for a 1280x800 screen and scaled to the real
 * screen by a matrix built from the scale found in Start. The screens read flags set elsewhere and
 * write back into them: buttons set pause, quit, ad and menu flags and load scenes, and the level
 * complete screen stores stars, unlocks and best score in levelsClass. resetVariables clears the
 * per-run state before a restart or the next level is loaded.
 */
using UnityEngine;

[System.Serializable]
public class InGameGUI : MonoBehaviour
{
    /// <summary>
    /// Width and height of the design screen that every position and size in this class is given
    /// in.
    /// </summary>
    public float originalWidth;
    public float originalHeight;
    /// <summary>
    /// Per-axis ratio of the real screen to the design screen, set once in Start and used as the
    /// GUI matrix scale.
    /// </summary>
    private Vector3 scale;
    public GUIStyle customGuiStyle;
    public Vector2 backButtonPos;
    public Vector2 backButtonSize;
    public Vector2 noButtonPos;
    public Vector2 noButtonSize;
    public Vector2 pauseButtonPos;
    public Vector2 pauseButtonSize;
    public Vector2 countdownSize;
    public Vector2 scorePos;
    public Vector2 scoreSize;
    /// <summary>
    /// Horizontal distance from the score box to the level box in the running HUD.
    /// </summary>
    public float levelOffset;
    public float spacerX;
    public float gemSpacerX;
    public float spacerY;
    public float gemSpacerY;
    /// <summary>
    /// Coin and gem figures shown on the level complete screen; they count up toward the collected
    /// totals and resetVariables sets them back to 0.
    /// </summary>
    public float coinsCount;
    public float gemsCount;
    public float axeSpacerX;
    public Vector2 getReadyPos;
    public Vector2 countDownPos;
    public Vector2 quitPos;
    public Vector2 quitSize;
    public Vector2 levelCompletePos;
    public Vector2 levelCompleteSize;
    public Vector2 restartButtonPos;
    public Vector2 restartButtonSize;
    public Vector2 nextButtonPos;
    public Vector2 nextButtonSize;
    public Vector2 menuButtonPos;
    public Vector2 menuButtonSize;
    public Vector2 coinPos;
    public Vector2 coinSize;
    public Vector2 gemPos;
    public Vector2 gemSize;
    public Vector2 starsPos;
    public Vector2 starsSize;
    public Vector2 levelCompLevelPos;
    public Vector2 levelCompLevelSize;
    public Vector2 levelCompScorePos;
    public Vector2 levelCompScoreSize;
    public Vector2 failedPos;
    public Vector2 failedSize;
    public Vector2 gameOverPos;
    public Vector2 darkAxePos;
    public Vector2 darkAxeSize;
    /// <summary>
    /// Rectangles for the Yes, No and pause buttons, built in Start from the matching position and
    /// size fields.
    /// </summary>
    public Rect backButtonRect;
    public Rect noButtonRect;
    public Rect pauseButtonRect;
    /// <summary>
    /// Seconds spent on the game over or level complete screen; the screen's contents appear once
    /// it reaches timerMax.
    /// </summary>
    private float timer;
    private float timerMax;
    /// <summary>
    /// Keep the clap and the failed sound to one play each on the level complete screen.
    /// </summary>
    public bool playOnce;
    public bool playOnceFailed;
    public AudioClip clapSound;
    public AudioClip failedSound;
    
    /// <summary>
    /// Default layout in design-screen pixels; as public serialized fields, most of these can be
    /// replaced by values set in the Unity Inspector.
    /// </summary>
    public InGameGUI()
    {
        originalWidth = 1280.0f;
        originalHeight = 800.0f;
        backButtonPos = new Vector2(850,480);
        backButtonSize = new Vector2(128,128);
        noButtonPos = new Vector2(380,480);
        noButtonSize = new Vector2(128,128);
        pauseButtonPos = new Vector2(180,480);
        pauseButtonSize = new Vector2(128,128);
        countdownSize = new Vector2(128,128);
        scorePos = new Vector2(150,14);
        scoreSize = new Vector2(60,180);
        levelOffset = 540;
        spacerX = 100;
        gemSpacerX = 110;
        spacerY = 14;
        gemSpacerY = 20;
        axeSpacerX = 50;
        getReadyPos = new Vector2(360,300);
        countDownPos = new Vector2(570,360);
        quitPos = new Vector2(450,300);
        quitSize = new Vector2(512,512);
        levelCompletePos = new Vector2(414,118);
        levelCompleteSize = new Vector2(512,512);
        restartButtonPos = new Vector2(410,260);
        restartButtonSize = new Vector2(128,128);
        nextButtonPos = new Vector2(510,260);
        nextButtonSize = new Vector2(128,128);
        menuButtonPos = new Vector2(610,260);
        menuButtonSize = new Vector2(128,128);
        coinPos = new Vector2(610,260);
        coinSize = new Vector2(128,128);
        gemPos = new Vector2(610,260);
        gemSize = new Vector2(128,128);
        starsPos = new Vector2(610,260);
        starsSize = new Vector2(128,128);
        levelCompLevelPos = new Vector2(410,260);
        levelCompLevelSize = new Vector2(512,512);
        levelCompScorePos = new Vector2(410,260);
        levelCompScoreSize = new Vector2(512,512);
        failedPos = new Vector2(610,260);
        failedSize = new Vector2(256,256);
        gameOverPos = new Vector2(330,250);
        darkAxePos = new Vector2(510,14);
        darkAxeSize = new Vector2(100,100);
        timerMax = 3.0f;
    }
    
    /// <summary>
    /// Builds the three fixed button rectangles and the screen scale; OnGUI relies on both, so they
    /// must be ready before the first draw.
    /// </summary>
    public virtual void Start()
    {
        backButtonRect = new Rect(backButtonPos.x,backButtonPos.y,backButtonSize.x,backButtonSize.y);
        noButtonRect = new Rect(noButtonPos.x,noButtonPos.y,noButtonSize.x,noButtonSize.y);
        pauseButtonRect = new Rect(pauseButtonPos.x,pauseButtonPos.y,pauseButtonSize.x,pauseButtonSize.y);
        // For example, a 1920x1200 screen gives a scale of 1.5 on both axes, so the Yes button at
        // (850,480) is drawn at (1275,720).
        scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
    }
    
    /// <summary>
    /// Unity can call this several times per frame, so the timers and counters stepped here advance
    /// once per call; the matrix saved at the top is put back at the end.
    /// </summary>
    public virtual void OnGUI()
    {
        GUI.backgroundColor = Color.clear;
        Matrix4x4 svMat = GUI.matrix;
        GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
        GUI.depth = 1;
        // Default font size, raised by the HUD, end screens and countdown before they draw their
        // text.
        customGuiStyle.fontSize = 30;
        if(GlobalVar.globalVar.gameIsRunning == true)
        {
            GUI.color = Color.green;
            customGuiStyle.fontSize = 90;
            GUI.Box(new Rect(scorePos.x,scorePos.y,scoreSize.x,scoreSize.y),"Score:" + GlobalVar.globalVar.gameScore,customGuiStyle);
            GUI.Box(new Rect(scorePos.x + levelOffset,scorePos.y,scoreSize.x,scoreSize.y),"Level:" + GlobalVar.globalVar.gameLevel,customGuiStyle);
            Rect axe1 = new Rect(darkAxePos.x,darkAxePos.y,darkAxeSize.x,darkAxeSize.y);
            Rect axe2 = new Rect(darkAxePos.x + axeSpacerX,darkAxePos.y,darkAxeSize.x,darkAxeSize.y);
            Rect axe3 = new Rect(darkAxePos.x + axeSpacerX * 2,darkAxePos.y,darkAxeSize.x,darkAxeSize.y);
            GUI.color = Color.white;
            // Shows axeQty as bright axes followed by dark ones, so 2 draws two bright and one
            // dark; any value outside 0 to 3 draws no axe icons.
            if(GlobalVar.globalVar.axeQty == 0)
            {
                GUI.Box(axe1,GlobalVar.globalVar.guiDarkAxe);
                GUI.Box(axe2,GlobalVar.globalVar.guiDarkAxe);
                GUI.Box(axe3,GlobalVar.globalVar.guiDarkAxe);
            }
            if(GlobalVar.globalVar.axeQty == 1)
            {
                GUI.Box(axe1,GlobalVar.globalVar.guiAxe);
                GUI.Box(axe2,GlobalVar.globalVar.guiDarkAxe);
                GUI.Box(axe3,GlobalVar.globalVar.guiDarkAxe);
            }
            if(GlobalVar.globalVar.axeQty == 2)
            {
                GUI.Box(axe1,GlobalVar.globalVar.guiAxe);
                GUI.Box(axe2,GlobalVar.globalVar.guiAxe);
                GUI.Box(axe3,GlobalVar.globalVar.guiDarkAxe);
            }
            if(GlobalVar.globalVar.axeQty == 3)
            {
                GUI.Box(axe1,GlobalVar.globalVar.guiAxe);
                GUI.Box(axe2,GlobalVar.globalVar.guiAxe);
                GUI.Box(axe3,GlobalVar.globalVar.guiAxe);
            }
            // The pause and resume buttons share one rectangle and the flag picks which one is
            // drawn; a tap that resumes is taken by the resume button, so it does not pause again.
            if(GlobalVar.globalVar.pauseGame == true && GUI.Button(pauseButtonRect,GlobalVar.globalVar.guiPauseOffButton))
            {
                buttonTouch();
                GlobalVar.globalVar.manStop = false;
                GlobalVar.globalVar.pauseGame = false;
            }
            if(!GlobalVar.globalVar.pauseGame && GUI.Button(pauseButtonRect,GlobalVar.globalVar.guiPauseOnButton))
            {
                buttonTouch();
                GlobalVar.globalVar.manStop = true;
                GlobalVar.globalVar.pauseGame = true;
            }
        }
        // The game over screen is held back while the quit prompt is open.
        if(GlobalVar.globalVar.gameOver == true && !GlobalVar.globalVar.quitGame)
        {
            // Only counts while game over holds; after 3 seconds with timerMax at 3 the image and
            // its buttons appear.
            timer += Time.deltaTime;
            if(timer >= timerMax)
            {
                GUI.color = Color.white;
                customGuiStyle.fontSize = 40;
                GUI.Box(new Rect(gameOverPos.x,gameOverPos.y,levelCompleteSize.x,levelCompleteSize.y),GlobalVar.globalVar.guiGameOver,customGuiStyle);
                // Restart counts restarts and sets interAdds on the sixth from this screen, then
                // clears the count; the run state is reset before the same level's scene is loaded
                // by name.
                if(GUI.Button(new Rect(restartButtonPos.x + 130,restartButtonPos.y - 120,restartButtonSize.x,restartButtonSize.y),GlobalVar.globalVar.guiRestartButton,customGuiStyle))
                {
                    buttonTouch();
                    GlobalVar.globalVar.restartCount += 1;
                    if(GlobalVar.globalVar.restartCount == 6)
                    {
                        GlobalVar.globalVar.interAdds = true;
                        GlobalVar.globalVar.restartCount = 0;
                    }
                    resetVariables();
                    Application.LoadLevel("Level" + GlobalVar.globalVar.gameLevel);
                }
                // Menu leaves gameOver set and asks for the main menu before loading its scene.
                if(GUI.Button(new Rect(menuButtonPos.x + 20,menuButtonPos.y - 120,menuButtonSize.x,menuButtonSize.y),GlobalVar.globalVar.guiMenuButton,customGuiStyle))
                {
                    buttonTouch();
                    GlobalVar.globalVar.levelComplete = false;
                    GlobalVar.globalVar.gameOver = true;
                    GlobalVar.globalVar.showMainMenu = true;
                    Application.LoadLevel("MainMenu");
                }
            }
        }
        // The star rating is worked out on every call while this screen shows, before the delay
        // ends, so failedLevel and doFireworks are set before anything is drawn.
        if(GlobalVar.globalVar.levelComplete == true)
        {
            // Each ratio is collected over available for the current level, levels being numbered
            // from 1 so entry gameLevel - 1 holds this level; a coin ratio of 0.8 plus a gem ratio
            // of 0.5 gives 1.3, which passes.
            float coinRatio = GlobalVar.globalVar.coinsCollected / GlobalVar.globalVar.levelsClass[GlobalVar.globalVar.gameLevel - 1].levelCoinQty;
            float gemRatio = GlobalVar.globalVar.gemsCollected / GlobalVar.globalVar.levelsClass[GlobalVar.globalVar.gameLevel - 1].levelGemQty;
            float totalRatio = coinRatio + gemRatio;
            if(!(totalRatio >= 1.25f))
            {
                GlobalVar.globalVar.failedLevel = true;
                GlobalVar.globalVar.doFireworks = false;
            }
            else
            {
                GlobalVar.globalVar.doFireworks = true;
                GlobalVar.globalVar.failedLevel = false;
            }
            // Shares timer with the game over screen; the results appear after timerMax seconds.
            timer += Time.deltaTime;
            if(timer >= timerMax)
            {
                GUI.color = Color.white;
                customGuiStyle.fontSize = 40;
                GUI.Box(new Rect(levelCompletePos.x,levelCompletePos.y,levelCompleteSize.x,levelCompleteSize.y),GlobalVar.globalVar.guiLevelCompleteBox,customGuiStyle);
                GUI.Box(new Rect(levelCompLevelPos.x,levelCompLevelPos.y,levelCompLevelSize.x,levelCompLevelSize.y),"Level: " + GlobalVar.globalVar.gameLevel,customGuiStyle);
                GUI.Box(new Rect(coinPos.x,coinPos.y,coinSize.x,coinSize.y),GlobalVar.globalVar.guiCoin,customGuiStyle);
                GUI.Box(new Rect(gemPos.x,gemPos.y,gemSize.x,gemSize.y),GlobalVar.globalVar.guiGem,customGuiStyle);
                // coinsCount and gemsCount step up by one per frame toward the collected totals,
                // and the boxes below show them counting up.
                if(coinsCount < GlobalVar.globalVar.coinsCollected)
                {
                    coinsCount += 1;
                }
                if(gemsCount < GlobalVar.globalVar.gemsCollected)
                {
                    gemsCount += 1;
                }
                GUI.Box(new Rect(coinPos.x + spacerX,coinPos.y + spacerY,coinSize.x,coinSize.y),coinsCount.ToString(),customGuiStyle);
                GUI.Box(new Rect(gemPos.x + gemSpacerX,gemPos.y + gemSpacerY,gemSize.x,gemSize.y),gemsCount.ToString(),customGuiStyle);
                GUI.Box(new Rect(levelCompScorePos.x,levelCompScorePos.y,levelCompScoreSize.x,levelCompScoreSize.y),"Score: " + GlobalVar.globalVar.gameScore,customGuiStyle);
                // Below 1.25 is one star and a fail: no level is unlocked and the Next button is
                // hidden.
                if(!(totalRatio >= 1.25f))
                {
                    GUI.Box(new Rect(starsPos.x,starsPos.y,starsSize.x,starsSize.y),GlobalVar.globalVar.guiLevelOneStar,customGuiStyle);
                    GlobalVar.globalVar.levelStars = 1;
                    // The current level's entry keeps the better of its stars and this run's; it is
                    // written every frame while this screen shows, not only once.
                    GlobalVar.globalVar.levelsClass[GlobalVar.globalVar.gameLevel - 1].levelStars = Mathf.Max(GlobalVar.globalVar.levelsClass[GlobalVar.globalVar.gameLevel - 1].levelStars, GlobalVar.globalVar.levelStars);
                    // A second delay, also cleared by resetVariables, that holds the failed image
                    // back for 3 seconds after this branch starts counting.
                    GlobalVar.globalVar.miniTimer += Time.deltaTime;
                    if(GlobalVar.globalVar.playFX == true && GlobalVar.globalVar.failedLevel == true && !playOnceFailed)
                    {
                        Vector3 soundPos = transform.position;
                        AudioSource.PlayClipAtPoint(this.failedSound,soundPos);
                        playOnceFailed = true;
                    }
                    if(GlobalVar.globalVar.miniTimer >= 3)
                    {
                        GUI.Box(new Rect(failedPos.x,failedPos.y,failedSize.x,failedSize.y),GlobalVar.globalVar.guiFailed,customGuiStyle);
                    }
                }
                // From 1.25 to 1.9 inclusive is two stars; the next level's entry, at index
                // gameLevel, is marked unlocked.
                if(!(totalRatio < 1.25f) && !(totalRatio > 1.9f))
                {
                    GUI.Box(new Rect(starsPos.x,starsPos.y,starsSize.x,starsSize.y),GlobalVar.globalVar.guiLevel2Stars,customGuiStyle);
                    GlobalVar.globalVar.levelStars = 2;
                    GlobalVar.globalVar.levelsClass[GlobalVar.globalVar.gameLevel - 1].levelStars = Mathf.Max(GlobalVar.globalVar.levelsClass[GlobalVar.globalVar.gameLevel - 1].levelStars, GlobalVar.globalVar.levelStars);
                    GlobalVar.globalVar.levelsClass[GlobalVar.globalVar.gameLevel].levelUnlocked = 1;
                    PlayFX();
                }
                // Above 1.9 is three stars; here the entry is set to 3 directly rather than
                // through Mathf.Max.
                if(!(totalRatio <= 1.9f))
                {
                    GUI.Box(new Rect(starsPos.x,starsPos.y,starsSize.x,starsSize.y),GlobalVar.globalVar.guiLevel3Stars,customGuiStyle);
                    GlobalVar.globalVar.levelStars = 3;
                    GlobalVar.globalVar.levelsClass[GlobalVar.globalVar.gameLevel - 1].levelStars = GlobalVar.globalVar.levelStars;
                    GlobalVar.globalVar.levelsClass[GlobalVar.globalVar.gameLevel].levelUnlocked = 1;
                    PlayFX();
                }
                if(GUI.Button(new Rect(restartButtonPos.x,restartButtonPos.y,restartButtonSize.x,restartButtonSize.y),GlobalVar.globalVar.guiRestartButton,customGuiStyle))
                {
                    buttonTouch();
                    GlobalVar.globalVar.restartCount += 1;
                    // From this screen interAdds is set on the fifth restart, not the sixth as on
                    // game over.
                    if(GlobalVar.globalVar.restartCount == 5)
                    {
                        GlobalVar.globalVar.interAdds = true;
                        GlobalVar.globalVar.restartCount = 0;
                    }
                    resetVariables();
                    Application.LoadLevel("Level" + GlobalVar.globalVar.gameLevel);
                }
                // Next only shows on a pass and below the last level, so it never loads one past it.
                if(!GlobalVar.globalVar.failedLevel && GlobalVar.globalVar.gameLevel < GlobalVar.globalVar.numberOfLevels && GUI.Button(new Rect(nextButtonPos.x,nextButtonPos.y,nextButtonSize.x,nextButtonSize.y),GlobalVar.globalVar.guiNextButton,customGuiStyle))
                {
                    buttonTouch();
                    // Leaving levels 2, 6, 7, 8 or 10 sets interAdds, and leaving 3 or 5 sets
                    // showVideoAdd.
                    if(GlobalVar.globalVar.gameLevel == 2 || GlobalVar.globalVar.gameLevel == 6 || GlobalVar.globalVar.gameLevel == 8 || GlobalVar.globalVar.gameLevel == 7 || GlobalVar.globalVar.gameLevel == 10)
                    {
                        GlobalVar.globalVar.interAdds = true;
                    }
                    if(GlobalVar.globalVar.gameLevel == 3 || GlobalVar.globalVar.gameLevel == 5)
                    {
                        GlobalVar.globalVar.showVideoAdd = true;
                    }
                    // The reset runs before gameLevel is raised, so its level 1 check sees the
                    // finished level: going from level 1 to 2 refills the axes to 3.
                    resetVariables();
                    GlobalVar.globalVar.gameLevel += 1;
                    Application.LoadLevel("Level" + GlobalVar.globalVar.gameLevel);
                }
                // This Menu button plays no click sound and does not call resetVariables.
                if(GUI.Button(new Rect(menuButtonPos.x,menuButtonPos.y,menuButtonSize.x,menuButtonSize.y),GlobalVar.globalVar.guiMenuButton,customGuiStyle))
                {
                    GlobalVar.globalVar.showMainMenu = true;
                    Application.LoadLevel("MainMenu");
                }
                // A score equal to or above the stored best replaces it and sets checkScore; this
                // runs on every call while the results show.
                if(GlobalVar.globalVar.gameScore >= GlobalVar.globalVar.levelsClass[GlobalVar.globalVar.gameLevel - 1].levelScore)
                {
                    GlobalVar.globalVar.checkScore = true;
                    GlobalVar.globalVar.levelsClass[GlobalVar.globalVar.gameLevel - 1].levelScore = GlobalVar.globalVar.gameScore;
                }
            }
        }
        // The quit prompt only draws while a game runs; the flag remains set otherwise but nothing
        // appears.
        if(GlobalVar.globalVar.quitGame == true)
        {
            GUI.color = Color.white;
            if(GlobalVar.globalVar.gameIsRunning == true)
            {
                // Holding pauseGame true on every call keeps play stopped while the prompt is
                // open.
                GlobalVar.globalVar.pauseGame = true;
                GUI.Box(new Rect(quitPos.x,quitPos.y,quitSize.x,quitSize.y),GlobalVar.globalVar.guiAskToQuit,customGuiStyle);
                if(GUI.Button(backButtonRect,GlobalVar.globalVar.guiYesButton))
                {
                    buttonTouch();
                    GlobalVar.globalVar.showMainMenu = true;
                    GlobalVar.globalVar.gameIsRunning = false;
                    GlobalVar.globalVar.pauseGame = false;
                    GlobalVar.globalVar.quitGame = false;
                    GlobalVar.globalVar.interAdds = true;
                    Application.LoadLevel("MainMenu");
                }
                // No closes the prompt and resumes play.
                if(GUI.Button(noButtonRect,GlobalVar.globalVar.guiNoButton))
                {
                    buttonTouch();
                    GlobalVar.globalVar.quitGame = false;
                    GlobalVar.globalVar.pauseGame = false;
                }
            }
        }
        // The countdown is hidden while the rate prompt is up, since both would share the screen.
        if(GlobalVar.globalVar.showCountdown == true && !GlobalVar.globalVar.tryToRate)
        {
            customGuiStyle.fontSize = 100;
            GUI.color = Color.green;
            GUI.Box(new Rect(getReadyPos.x,getReadyPos.y,200,175),"GET READY",customGuiStyle);
            GUI.color = Color.white;
            GUI.Box(new Rect(countDownPos.x,countDownPos.y,countdownSize.x,countdownSize.y),GlobalVar.globalVar.guiCountDown,customGuiStyle);
        }
        // Rate prompt drawn with the quit prompt's box and the same Yes and No buttons.
        if(GlobalVar.globalVar.tryToRate == true)
        {
            GUI.color = Color.white;
            GUI.Box(new Rect(quitPos.x,quitPos.y,quitSize.x,quitSize.y),GlobalVar.globalVar.guiAskToRate,customGuiStyle);
            if(GUI.Button(backButtonRect,GlobalVar.globalVar.guiYesButton))
            {
                buttonTouch();
                // Both answers store the same preference value of 1 and set iRated; Yes also opens
                // a web page through Application.OpenURL.
                PlayerPrefs.SetFloat("JungleBungledRate",1);
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.briravik.JungleBungle");
                GlobalVar.globalVar.tryToRate = false;
                GlobalVar.globalVar.iRated = true;
            }
            if(GUI.Button(noButtonRect,GlobalVar.globalVar.guiNoButton))
            {
                PlayerPrefs.SetFloat("JungleBungledRate",1);
                buttonTouch();
                GlobalVar.globalVar.tryToRate = false;
                GlobalVar.globalVar.iRated = true;
            }
        }
        // Restores the matrix saved at the top so other GUI code draws unscaled.
        GUI.matrix = svMat;
    }
    
    /// <summary>
    /// Plays the clap once per run, only when effects are on, the level passed and doFireworks is
    /// set; the two and three star branches call it on every call.
    /// </summary>
    public virtual void PlayFX()
    {
        if(GlobalVar.globalVar.playFX == true && !GlobalVar.globalVar.failedLevel && !playOnce && GlobalVar.globalVar.doFireworks == true)
        {
            Vector3 soundPos = transform.position;
            AudioSource.PlayClipAtPoint(this.clapSound,soundPos);
            playOnce = true;
        }
    }
    
    /// <summary>
    /// Click sound played at the world origin when effects are on.
    /// </summary>
    public virtual void buttonTouch()
    {
        if(GlobalVar.globalVar.playFX == true)
        {
            AudioSource.PlayClipAtPoint(GlobalVar.globalVar.buttonTouchSound,new Vector3(0,0,0));
        }
    }
    
    /// <summary>
    /// Clears the score, counters, end-of-level flags and both count-up figures, and sets
    /// showCountdown so the loaded level starts with the countdown.
    /// </summary>
    public virtual void resetVariables()
    {
        GlobalVar.globalVar.gameScore = 0;
        GlobalVar.globalVar.coinsCollected = 0;
        GlobalVar.globalVar.gemsCollected = 0;
        GlobalVar.globalVar.miniTimer = 0;
        GlobalVar.globalVar.levelComplete = false;
        GlobalVar.globalVar.gameOver = false;
        GlobalVar.globalVar.pauseGame = false;
        GlobalVar.globalVar.showMainMenu = false;
        GlobalVar.globalVar.gameIsRunning = false;
        GlobalVar.globalVar.showCountdown = true;
        GlobalVar.globalVar.failedLevel = false;
        GlobalVar.globalVar.manStop = false;
        GlobalVar.globalVar.manJump = false;
        GlobalVar.globalVar.doFireworks = false;
        coinsCount = 0;
        gemsCount = 0;
        // Axes are refilled to 3 only when gameLevel is 1 at the time of the call; other levels
        // keep the current axeQty.
        if(GlobalVar.globalVar.gameLevel == 1)
        {
            GlobalVar.globalVar.axeQty = 3;
        }
    }
}
