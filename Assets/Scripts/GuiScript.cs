/*
 * Draws the front-end menus with Unity's immediate-mode GUI. Each frame it picks which screen to
 * show from flags on the shared GlobalVar.globalVar object: main menu, options, level select,
 * info/credits, or a quit prompt. OnGUI is the single entry point. It scales all drawing from a
 * fixed reference layout (1280x800 by default) to the real screen, then runs each screen's block
 * in turn. Because the blocks run in order, a flag changed by a click in one block can make a
 * later block draw in the same pass. Buttons switch screens by flipping these flags, save sound
 * settings to PlayerPrefs, or reset game state and load a scene named "Level" plus a number.
 */
using UnityEngine;

public class GuiScript : MonoBehaviour {
	/// <summary>
	/// All positions and sizes below are in this reference resolution; OnGUI divides the real
	/// screen size by it to get the scale factor.
	/// </summary>
	public float originalWidth = 1280; // define here the original resolution
	public float originalHeight = 800; // you used to create the GUI contents 
	/// <summary>
	/// Per-axis scale from the reference layout to the screen; it is recomputed on every OnGUI
	/// call, and z stays 1.
	/// </summary>
	private Vector3 scale;	
	public GUIStyle customGuiStyle;
	
	
	/// <summary>
	/// Each pair is read as one Rect: the ...X vector gives the top-left position and the ...Y
	/// vector gives width and height. For example, the New Game button sits at (609, 318) and is
	/// 300x64.
	/// </summary>
	public Vector2 newGameX = new Vector2(609, 318);
	public Vector2 newGameY = new Vector2(300, 64);
	public Vector2 optionsX = new Vector2(724, 525);
	public Vector2 optionsY = new Vector2(300, 64);
	public Vector2 levelSelectX = new Vector2(450, 508);
	public Vector2 levelSelectY = new Vector2(300, 64);
	public Texture guiMenuBackground;
	public Texture guiNewGameButton;
	public Texture guiOptionsButton;
	public Texture guiLevelSelect;	
	public Texture guiOptionsBack;
	public Texture guiFxOnButton;
	public Texture guiFxOffButton;
	public Texture guiBGMOnButton;
	public Texture guiBGMOffButton;
	public Texture guiInfoButton;
	
	/// <summary>
	/// Options-screen buttons use the same position/size pairing, and their defaults match the
	/// main-menu rects: info on New Game, music on Options, effects on Level Select.
	/// </summary>
	public Vector2 infoX = new Vector2(609, 318);
	public Vector2 infoY = new Vector2(300, 64);
	public Vector2 backMusicX = new Vector2(724, 525);
	public Vector2 backMusicY = new Vector2(300, 64);
	public Vector2 fxX = new Vector2(450, 508);
	public Vector2 fxY = new Vector2(300, 64);
	
	/// <summary>
	/// oKX/oKY is the confirm button rect shared by the options, level-select and info screens.
	/// backButton is the Yes button and noButton the No button of the quit prompt, which is drawn
	/// at quitPos.
	/// </summary>
	public Vector2 oKX = new Vector2(1090, 660);
	public Vector2 oKY = new Vector2(128, 128);
	public Vector2 quitPos = new Vector2(410, 260);
	public Vector2 quitSize = new Vector2(512, 512);
	public Vector2 backButtonPos = new Vector2(700, 450);
	public Vector2 backButtonSize = new Vector2(128, 128);
	public Vector2 noButtonPos = new Vector2(545, 450);
	public Vector2 noButtonSize = new Vector2(128, 128);
	
	public Texture guiLevelSelectBackground;
	public Texture guiLevelSmallBox;
	public Texture guiLevelLockedBox;
	public Texture guiLevelEmptyStars;
	public Texture guiLevelStar1;
	public Texture guiLevelStar2;
	public Texture guiLevelStar3;
	/// <summary>
	/// Top-left of the first and second rows of level boxes. Both default to (410, 260), so they
	/// must be set apart in the inspector for the rows not to coincide.
	/// </summary>
	public Vector2 guiLevelBoxPosR1 = new Vector2(410,260);
	public Vector2 guiLevelBoxPosR2 = new Vector2(410,260);
	public Vector2 guiLevelBoxSize = new Vector2(64,128);
	public Vector2 guiBosStartPos = new Vector2(200, 400);
	public Vector2 guiStarSize = new Vector2(128, 64);
	
	/// <summary>
	/// These are offsets added to each box's top-left: the score label uses guiLevelScoreSpace and
	/// the stars use guiStarSpacing. guiBoxSpacing is the horizontal step between boxes.
	/// guiLevelsPerRow sets both the box count per row and the index offset of the second row.
	/// </summary>
	public Vector2 guiLevelScoreSize = new Vector2(128, 128);
	public Vector2 guiLevelScoreSpace = new Vector2(10, 10);
	public Vector2 guiStarSpacing = new Vector2(22, 70);
	public float guiBoxSpacing = 80;
	public int guiLevelsPerRow = 5;
	
	public Texture guiInfoBack;
	public Texture guiInfoBackOverlay;
	public Texture infoSprite;
	/// <summary>
	/// Position (x, y) and size of the scrolling credits sprite. Its y is changed at runtime to
	/// scroll it, and 524 is the start value it is reset to.
	/// </summary>
	public Vector2 infoSpriteX = new Vector2(400, 524);
	public Vector2 infoSpriteY = new Vector2(512, 1024);
	
	
	
	//this is called for every frame on the screen. We use it to draw on the screen.
    public void OnGUI()
    {
		// A clear background tint hides the default button and box backgrounds, so only the
		// assigned textures show.
		GUI.backgroundColor = Color.clear;
		
		// Example: a 1920x1200 screen with the default 1280x800 layout gives a scale of (1.5,
		// 1.5). A rect at (609, 318) sized 300x64 then draws at (913.5, 477) sized 450x96.
		scale.x = Screen.width/originalWidth;
	    scale.y = Screen.height/originalHeight;	
	    scale.z = 1;
	    // The previous GUI matrix is kept so the scaling can be undone at the end and does not
	    // carry over to other GUI drawing.
	    Matrix4x4 svMat = GUI.matrix;
	    GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);	
	    GUI.depth = 1;
		
		
		Rect quitYes = new Rect(backButtonPos.x, backButtonPos.y, backButtonSize.x, backButtonSize.y);
		Rect quitNo = new Rect(noButtonPos.x, noButtonPos.y, noButtonSize.x, noButtonSize.y);
		
		
		
		
		
        // Main-menu buttons are still drawn while the quit prompt is up, because GUI.Button is
        // evaluated before the quitGame check. Their clicks are ignored until quitGame is false
        // again.
        if (GlobalVar.globalVar.showMainMenu == true)
		{
			
			GUI.DrawTexture(new Rect(0,0,originalWidth,originalHeight), guiMenuBackground);
			
			
			/// NEW GAME BUTTON
			if (GUI.Button(new Rect(newGameX.x, newGameX.y, newGameY.x ,newGameY.y), guiNewGameButton, customGuiStyle) && GlobalVar.globalVar.quitGame == false)
			{
				// The click sound plays only when effects are on; most buttons below repeat this
				// check.
				if (GlobalVar.globalVar.playFX == true)
				{
					AudioSource.PlayClipAtPoint(GlobalVar.globalVar.buttonTouchSound,new Vector3(0,0,0));
				}
				// A new game resets score, counters and per-run flags and sets axeQty to 3. The
				// scene then opens with showCountdown set and gameIsRunning cleared.
				GlobalVar.globalVar.gameScore = 0;
				GlobalVar.globalVar.gameLevel = 1;
				GlobalVar.globalVar.coinsCollected = 0;
				GlobalVar.globalVar.gemsCollected = 0;
				GlobalVar.globalVar.levelComplete = false;
				GlobalVar.globalVar.gameOver = false;
				GlobalVar.globalVar.pauseGame = false;
				GlobalVar.globalVar.showMainMenu = false; // make this false if you want to go straight into the game
				GlobalVar.globalVar.gameIsRunning = false;
				GlobalVar.globalVar.showCountdown = true;
				GlobalVar.globalVar.newHighScore = false;
				GlobalVar.globalVar.failedLevel = false;
				GlobalVar.globalVar.manStop = false;
				GlobalVar.globalVar.manJump = false;
				GlobalVar.globalVar.doFireworks = false;
				GlobalVar.globalVar.axeQty = 3;
				Application.LoadLevel("Level1");
				
					
			}
			
			/// OPTIONS BUTTON
			if(GUI.Button(new Rect(optionsX.x, optionsX.y, optionsY.x, optionsY.y), guiOptionsButton, customGuiStyle) && GlobalVar.globalVar.quitGame == false)
			{
				if (GlobalVar.globalVar.playFX == true)
				{
					AudioSource.PlayClipAtPoint(GlobalVar.globalVar.buttonTouchSound,new Vector3(0,0,0));				
				}	
				
				// Setting showOptionsMenu here lets the options block below draw in this same
				// pass.
				GlobalVar.globalVar.showMainMenu = false;
				GlobalVar.globalVar.showOptionsMenu = true;
				
			}
			/// LEVEL SELECT
			if(GUI.Button(new Rect(levelSelectX.x, levelSelectX.y, levelSelectY.x, levelSelectY.y), guiLevelSelect) && GlobalVar.globalVar.quitGame == false)
			{
				if (GlobalVar.globalVar.playFX == true)
				{
					AudioSource.PlayClipAtPoint(GlobalVar.globalVar.buttonTouchSound,new Vector3(0,0,0));				
				}			
				
				GlobalVar.globalVar.showLevelSelect = true;
				GlobalVar.globalVar.showMainMenu = false;
			}
			

			
			
		}	
		
		
		
		// Effects and music each use two buttons at one rect, and the playing state picks which
		// one is drawn: the Off texture while the sound is on, the On texture while it is off.
		if (GlobalVar.globalVar.showOptionsMenu == true)
		{
			///// OPTIONS BACKGROUND
			GUI.DrawTexture(new Rect(0,0,originalWidth,originalHeight), guiOptionsBack);
			//	FX BUTTON
			if(GlobalVar.globalVar.playFX == true && GUI.Button(new Rect(fxX.x,fxX.y,fxY.x,fxY.y), guiFxOffButton, customGuiStyle))
			{
				// The sound plays before playFX is cleared, so the click that turns effects off is
				// still heard.
				if (GlobalVar.globalVar.playFX == true)
				{
					AudioSource.PlayClipAtPoint(GlobalVar.globalVar.buttonTouchSound,new Vector3(0,0,0));				
				}
				GlobalVar.globalVar.playFX = false;
				// The setting is stored as 0 or 1 under a fixed PlayerPrefs key, so it persists
				// between runs.
				PlayerPrefs.SetFloat("JungleBungledfxStatus", 0);				
			}
			if(GlobalVar.globalVar.playFX == false && GUI.Button(new Rect(fxX.x, fxX.y, fxY.x, fxY.y), guiFxOnButton, customGuiStyle))
			{				
				// playFX is set first so that the click turning effects on is heard.
				GlobalVar.globalVar.playFX = true;
				if (GlobalVar.globalVar.playFX == true)
				{
					AudioSource.PlayClipAtPoint(GlobalVar.globalVar.buttonTouchSound,new Vector3(0,0,0));				
				}
				PlayerPrefs.SetFloat("JungleBungledfxStatus", 1);				
			}
			
			
			// 	BGM BUTTON
			if(GlobalVar.globalVar.playBGMusic == true && GUI.Button(new Rect(backMusicX.x,backMusicX.y,backMusicY.x,backMusicY.y), guiBGMOffButton, customGuiStyle))
			{
				if (GlobalVar.globalVar.playFX == true)
				{
					AudioSource.PlayClipAtPoint(GlobalVar.globalVar.buttonTouchSound,new Vector3(0,0,0));				
				}
				GlobalVar.globalVar.playBGMusic = false;
				PlayerPrefs.SetFloat("JungleBungledBGMStatus", 0);				
			}
			if(GlobalVar.globalVar.playBGMusic == false && GUI.Button(new Rect(backMusicX.x, backMusicX.y, backMusicY.x, backMusicY.y), guiBGMOnButton, customGuiStyle))
			{				
				GlobalVar.globalVar.playBGMusic = true;
				if (GlobalVar.globalVar.playFX == true)
				{
					AudioSource.PlayClipAtPoint(GlobalVar.globalVar.buttonTouchSound,new Vector3(0,0,0));				
				}
				PlayerPrefs.SetFloat("JungleBungledBGMStatus", 1);				
			}				
			
			// INFO BUTTON
			if(GUI.Button(new Rect(infoX.x, infoX.y, infoY.x, infoY.y), guiInfoButton, customGuiStyle))
			{
				// Resetting the credits sprite to its start height makes the scroll begin from the
				// top each time the info screen opens.
				infoSpriteX.y = 524;
				if (GlobalVar.globalVar.playFX == true)
				{
					AudioSource.PlayClipAtPoint(GlobalVar.globalVar.buttonTouchSound,new Vector3(0,0,0));				
				}	
				GlobalVar.globalVar.showOptionsMenu = false;
				GlobalVar.globalVar.showInfo = true;				
			}
			// This confirm button returns to the main menu and, unlike the main-menu buttons, is
			// not blocked by quitGame.
			if(GUI.Button(new Rect(oKX.x, oKX.y, oKY.x, oKY.y), GlobalVar.globalVar.guiYesButton))
			{
				if (GlobalVar.globalVar.playFX == true)
				{
					AudioSource.PlayClipAtPoint(GlobalVar.globalVar.buttonTouchSound,new Vector3(0,0,0));				
				}				
				GlobalVar.globalVar.showOptionsMenu = false;
				GlobalVar.globalVar.showMainMenu = true;
			}		
			
		}
		
		
		
		// When quitGame has been set, the main menu shows a Yes/No prompt. On the options or
		// level-select screen the flag instead acts as a back action: it is cleared and the main
		// menu is shown.
		if (GlobalVar.globalVar.quitGame == true)
		{
			
			if (GlobalVar.globalVar.showMainMenu == true)
			{
				GUI.color = Color.white;
				GUI.Box(new Rect(quitPos.x, quitPos.y, quitSize.x,quitSize.y), GlobalVar.globalVar.guiAskToQuit, customGuiStyle);

				if(GUI.Button(quitYes, GlobalVar.globalVar.guiYesButton))
				{
					if (GlobalVar.globalVar.playFX == true)
					{
					AudioSource.PlayClipAtPoint(GlobalVar.globalVar.buttonTouchSound,new Vector3(0,0,0));				
					}							
					// Application.Quit ends a built player and has no effect in the editor.
					Application.Quit();
				}
				if(GUI.Button(quitNo, GlobalVar.globalVar.guiNoButton))
				{
					if (GlobalVar.globalVar.playFX == true)
					{
					AudioSource.PlayClipAtPoint(GlobalVar.globalVar.buttonTouchSound,new Vector3(0,0,0));				
					}
					// Clearing quitGame hides the prompt and makes the main-menu buttons respond
					// again.
					GlobalVar.globalVar.quitGame = false;
				}
			}
			if (GlobalVar.globalVar.showOptionsMenu == true)
			{
				GlobalVar.globalVar.quitGame = false;
				GlobalVar.globalVar.showMainMenu = true;
				GlobalVar.globalVar.showOptionsMenu = false;
			}
			if (GlobalVar.globalVar.showLevelSelect == true)
			{
				GlobalVar.globalVar.showLevelSelect = false;
				GlobalVar.globalVar.showMainMenu = true;
				GlobalVar.globalVar.quitGame = false;
			}
		}
		
		// Two rows of guiLevelsPerRow boxes are drawn. Row one reads levelsClass[0..n-1] and row
		// two reads levelsClass[n..2n-1], so levelsClass needs at least 2 × guiLevelsPerRow
		// entries.
		if (GlobalVar.globalVar.showLevelSelect == true)
		{
		
			GUI.DrawTexture(new Rect(0,0,originalWidth,originalHeight), guiLevelSelectBackground);
			/// SMALL SELECT BOX
			for(int j=0; j<guiLevelsPerRow; j++)
			{
			
		    // Only a levelUnlocked value of 1 gives a clickable box with stars and a score. A
		    // value of 0 draws the locked texture, any other value draws neither, and the level
		    // number is drawn in every case.
		    if (GlobalVar.globalVar.levelsClass[j].levelUnlocked == 1)
			{
				// Example: with x 410 and guiBoxSpacing 80, box j = 2 sits at x 570, y 265, and is
				// 79 wide (64 + 15).
				if(GUI.Button(new Rect(guiLevelBoxPosR1.x+guiBoxSpacing*j, guiLevelBoxPosR1.y+5, guiLevelBoxSize.x+15, guiLevelBoxSize.y), guiLevelSmallBox))
				{
					GlobalVar.globalVar.gameScore = 0;
					GlobalVar.globalVar.miniTimer = 0;
					// gameLevel is 1-based while j is 0-based, so box j = 2 starts level 3 and
					// loads scene "Level3". Unlike New Game, this path also resets miniTimer and
					// leaves axeQty unchanged.
					GlobalVar.globalVar.gameLevel = j+1;
					GlobalVar.globalVar.coinsCollected = 0;
					GlobalVar.globalVar.gemsCollected = 0;
					GlobalVar.globalVar.levelComplete = false;
					GlobalVar.globalVar.gameOver = false;
					GlobalVar.globalVar.pauseGame = false;
					GlobalVar.globalVar.showMainMenu = false; // make this false if you want to go straight into the game
					GlobalVar.globalVar.gameIsRunning = false;
					GlobalVar.globalVar.showCountdown = true;
					GlobalVar.globalVar.showLevelSelect = false;
					GlobalVar.globalVar.failedLevel = false;
					GlobalVar.globalVar.manStop = false;
					GlobalVar.globalVar.manJump = false;
					GlobalVar.globalVar.doFireworks = false;	
					Application.LoadLevel("Level"+(j+1));			
				}
				/// draw stars
				if(GlobalVar.globalVar.levelsClass[j].levelStars == 1) GUI.DrawTexture(new Rect(guiLevelBoxPosR1.x+guiBoxSpacing*j+guiStarSpacing.x, guiLevelBoxPosR1.y+guiStarSpacing.y, guiStarSize.x, guiStarSize.y), guiLevelStar1);
				// levelStars values 1 to 3 pick the matching star texture at one shared rect; any
				// other value draws no stars.
				if(GlobalVar.globalVar.levelsClass[j].levelStars == 2) GUI.DrawTexture(new Rect(guiLevelBoxPosR1.x+guiBoxSpacing*j+guiStarSpacing.x, guiLevelBoxPosR1.y+guiStarSpacing.y, guiStarSize.x, guiStarSize.y), guiLevelStar2);
				if(GlobalVar.globalVar.levelsClass[j].levelStars == 3) GUI.DrawTexture(new Rect(guiLevelBoxPosR1.x+guiBoxSpacing*j+guiStarSpacing.x, guiLevelBoxPosR1.y+guiStarSpacing.y, guiStarSize.x, guiStarSize.y), guiLevelStar3);
				
				GUI.color = Color.white;
				
			// customGuiStyle is shared, so its font size is set before each label: 12 for the
			// score and 22 for the level number. The last size set stays on the style for later
			// screens and frames.
			customGuiStyle.fontSize = 12;
				GUI.Box(new Rect(guiLevelBoxPosR1.x+guiBoxSpacing*j+guiLevelScoreSpace.x, guiLevelBoxPosR1.y+guiLevelScoreSpace.y, guiLevelScoreSize.x, guiLevelScoreSize.y), "Score: "+GlobalVar.globalVar.levelsClass[j].levelScore.ToString(), customGuiStyle);
			}
			if(GlobalVar.globalVar.levelsClass[j].levelUnlocked == 0) GUI.DrawTexture(new Rect(guiLevelBoxPosR1.x+guiBoxSpacing*j, guiLevelBoxPosR1.y, guiLevelBoxSize.x, guiLevelBoxSize.y), guiLevelLockedBox);
				
			customGuiStyle.fontSize = 22;
				// The level number is drawn for every box, locked or not, 22 units right of the
				// score column and 30 units below the row's top.
				GUI.Box(new Rect(guiLevelBoxPosR1.x+guiBoxSpacing*j+guiLevelScoreSpace.x+22, guiLevelBoxPosR1.y+30, guiLevelScoreSize.x, guiLevelScoreSize.y), (j+1).ToString(), customGuiStyle);	
				
			}
			
			
			
			
			for(int k=0; k<guiLevelsPerRow; k++)
			{
			
		    // The second row starts indexing at guiLevelsPerRow. For example, with 5 per row, k =
		    // 0 reads levelsClass[5] and loads "Level6".
		    if (GlobalVar.globalVar.levelsClass[k+guiLevelsPerRow].levelUnlocked == 1)
			{
				if(GUI.Button(new Rect(guiLevelBoxPosR2.x+guiBoxSpacing*k, guiLevelBoxPosR2.y+5, guiLevelBoxSize.x+15, guiLevelBoxSize.y), guiLevelSmallBox))
				{
					GlobalVar.globalVar.gameScore = 0;
					GlobalVar.globalVar.miniTimer = 0;
					// Level numbers in this row follow on from the first row.
					GlobalVar.globalVar.gameLevel = k+guiLevelsPerRow+1;
					GlobalVar.globalVar.coinsCollected = 0;
					GlobalVar.globalVar.gemsCollected = 0;
					GlobalVar.globalVar.levelComplete = false;
					GlobalVar.globalVar.gameOver = false;
					GlobalVar.globalVar.pauseGame = false;
					GlobalVar.globalVar.showMainMenu = false; // make this false if you want to go straight into the game
					GlobalVar.globalVar.gameIsRunning = false;
					GlobalVar.globalVar.showCountdown = true;
					GlobalVar.globalVar.showLevelSelect = false;
					GlobalVar.globalVar.failedLevel = false;
					GlobalVar.globalVar.manStop = false;
					GlobalVar.globalVar.manJump = false;
					GlobalVar.globalVar.doFireworks = false;	
					Application.LoadLevel("Level"+(k+guiLevelsPerRow+1));			
				}
				
				/// draw stars
				if(GlobalVar.globalVar.levelsClass[k+guiLevelsPerRow].levelStars == 1) GUI.DrawTexture(new Rect(guiLevelBoxPosR2.x+guiBoxSpacing*k+guiStarSpacing.x, guiLevelBoxPosR2.y+guiStarSpacing.y, guiStarSize.x, guiStarSize.y), guiLevelStar1);
				if(GlobalVar.globalVar.levelsClass[k+guiLevelsPerRow].levelStars == 2) GUI.DrawTexture(new Rect(guiLevelBoxPosR2.x+guiBoxSpacing*k+guiStarSpacing.x, guiLevelBoxPosR2.y+guiStarSpacing.y, guiStarSize.x, guiStarSize.y), guiLevelStar2);
				if(GlobalVar.globalVar.levelsClass[k+guiLevelsPerRow].levelStars == 3) GUI.DrawTexture(new Rect(guiLevelBoxPosR2.x+guiBoxSpacing*k+guiStarSpacing.x, guiLevelBoxPosR2.y+guiStarSpacing.y, guiStarSize.x, guiStarSize.y), guiLevelStar3);
				
				GUI.color = Color.white;
				
				customGuiStyle.fontSize = 12;
				GUI.Box(new Rect(guiLevelBoxPosR2.x+guiBoxSpacing*k+guiLevelScoreSpace.x, guiLevelBoxPosR2.y+guiLevelScoreSpace.y, guiLevelScoreSize.x, guiLevelScoreSize.y), "Score: "+GlobalVar.globalVar.levelsClass[k+guiLevelsPerRow].levelScore.ToString(), customGuiStyle);
			}
			// Locked boxes in this row follow the same levelUnlocked rule as the first row.
			if(GlobalVar.globalVar.levelsClass[k+guiLevelsPerRow].levelUnlocked == 0) GUI.DrawTexture(new Rect(guiLevelBoxPosR2.x+guiBoxSpacing*k, guiLevelBoxPosR2.y, guiLevelBoxSize.x, guiLevelBoxSize.y), guiLevelLockedBox);
			customGuiStyle.fontSize = 22;
				GUI.Box(new Rect(guiLevelBoxPosR2.x+guiBoxSpacing*k+guiLevelScoreSpace.x+22, guiLevelBoxPosR2.y+30, guiLevelScoreSize.x, guiLevelScoreSize.y), (k+guiLevelsPerRow+1).ToString(), customGuiStyle);	
				
			}
			
			// OK BUTTON
			if(GUI.Button(new Rect(oKX.x, oKX.y, oKY.x, oKY.y), GlobalVar.globalVar.guiYesButton))
			{
				if (GlobalVar.globalVar.playFX == true)
				{
					AudioSource.PlayClipAtPoint(GlobalVar.globalVar.buttonTouchSound,new Vector3(0,0,0));				
				}				
				// The main-menu block has already run in this pass, so the main menu appears from
				// the next OnGUI call.
				GlobalVar.globalVar.showLevelSelect = false;
				GlobalVar.globalVar.showMainMenu = true;
			}
			
		}
		
		// The credits sprite is drawn between the background and an overlay, so the overlay frames
		// it as it scrolls.
		if (GlobalVar.globalVar.showInfo == true)
		{
			/// background
			GUI.DrawTexture(new Rect(0,0,originalWidth,originalHeight), guiInfoBack);
			//### move infosprite 
			if(infoSpriteX.y > -500)
			{
				GUI.DrawTexture(new Rect(infoSpriteX.x, infoSpriteX.y, infoSpriteY.x, infoSpriteY.y), infoSprite); // the credits sprite
				// y falls by 40 reference units per second whatever the frame rate. Going from 524
				// to -500 covers 1024 units, which takes about 25.6 seconds, after which y jumps
				// back to 524.
				infoSpriteX.y = infoSpriteX.y - 40*Time.deltaTime;			
			}
			if (infoSpriteX.y < -500)
			{
				infoSpriteX.y = 524;
			}
			
			GUI.DrawTexture(new Rect(0,0,originalWidth,originalHeight), guiInfoBackOverlay);
			// OK BUTTON
			if(GUI.Button(new Rect(oKX.x, oKX.y, oKY.x, oKY.y), GlobalVar.globalVar.guiYesButton))
			{
				if (GlobalVar.globalVar.playFX == true)
				{
					AudioSource.PlayClipAtPoint(GlobalVar.globalVar.buttonTouchSound,new Vector3(0,0,0));				
				}				
				// Like the other confirm buttons, this returns to the main menu on the next frame.
				GlobalVar.globalVar.showInfo = false;
				GlobalVar.globalVar.showMainMenu = true;
			}			
		}
			
		// Every block above falls through to this line without returning, so the saved matrix is
		// always restored.
		GUI.matrix = svMat;
	}
}
