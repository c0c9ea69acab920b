/*
 * Holds game-wide settings, flags, textures, sounds and prefabs on one persistent component
 * reached through the static globalVar. Awake keeps the first instance alive across scene loads
 * and destroys any later copy, so Start, which runs after Awake, can read through globalVar. Start
 * then restores each level's score, stars and unlock state from PlayerPrefs into levelsClass.
 */
using UnityEngine;

[System.Serializable]
public class ItemList{
    public string itemTag;
    public GameObject itemSwapPrefab;
    public AudioClip itemSound;
}


[System.Serializable]
public class LevelsClass{
    /// <summary>
    /// Start fills levelScore, levelStars and levelUnlocked from PlayerPrefs integers, held here as
    /// floats.
    /// </summary>
    public float levelNo;
    public float levelScore;
    public float levelStars;
    public float levelUnlocked;
    public float levelCoinQty;
    public float levelGemQty;
}

[System.Serializable]
public class GlobalVar : MonoBehaviour {

    /// <summary>
    /// Set in Awake to the surviving instance, and Start reads shared state through it.
    /// </summary>
    [System.NonSerialized]
    public static GlobalVar globalVar;
	
	//Create array for Platform Tags and their swap prefabs
	public ItemList[] itemList;
	
	//Array for levels, so we can load and save data
	public LevelsClass[] levelsClass;
    public int gameScore = 0, gameLevel = 1, numberOfLevels = 10;
	public int coinsCollected, gemsCollected, levelStars;
	
	
	public float speed = 6f;
	public float stopSpeed = 0.001f;
	public float jumpSpeed = 18f;
	public float heavyJumpSpeed = 18f;
	public float gravity = 50f;
	public float heavyGravity = 150f;
	public float miniTimer;
	public float axeQty = 3;
	
	public bool quitGame;
	public bool gameOver = true;
	public bool gameIsRunning;
	public bool levelComplete;
	
	public bool showMainMenu = true;
	public bool showOptionsMenu;
	public bool showLevelSelect;
	public bool pauseGame;
	public bool playFX = true;
	public bool playBGMusic = true;
	
	public bool hitPlatform;
	public bool manJump;
	public bool manStop;
	public bool showCountdown;
	public bool failedLevel;
	public bool newHighScore;
	public bool showInfo;
	public bool checkScore;
	public bool notDead;
	
	public bool onPlatform;
	public bool imJumping;
	public bool imGrounded;
	
	public bool iShot, iShotOnce;
	public int restartCount = 0;
	public bool iRated;
	public bool tryToRate;
	
	
	public Texture guiYesButton;
	public Texture guiNoButton;
	public Texture guiRestartButton, guiNextButton, guiMenuButton;
	public Texture guiJumpButton, guiManStopButton, guiManRunButton, guiPauseOffButton, guiPauseOnButton;
	public Texture guiAskToQuit, guiAskToRate;
	public Texture guiCountDown; 
	public Texture guiLevelCompleteBox, guiLevelNoStars, guiLevelOneStar, guiLevel2Stars, guiLevel3Stars, guiCoin, guiGem;
	public Texture guiGameOver, guiFailed;
	public Texture guiDarkAxe, guiAxe;
	public bool doFireworks;
	
	public AudioClip buttonTouchSound;
	public AudioClip menuBackSound;
	public AudioClip gameOverSound;
		
	public bool interAdds;
	public bool showVideoAdd;
	
	public GameObject coconutPrefab, deathPrefab, corkBulletP, snakeDieP, starBurstP, axeObjectToHit;
	
	void  Start (){
		
		// The loop is inclusive, reading levelsClass indices 0 through numberOfLevels, so the
		// array needs at least numberOfLevels + 1 entries.
		for (var level = 0; level <= globalVar.numberOfLevels; level++){
		
		// Only the levelNo key is checked, then the other keys are read, and GetInt gives 0 for
		// any that is absent.
		if(PlayerPrefs.HasKey(level+"JunglelevelNo")){
			globalVar.levelsClass[level].levelScore = PlayerPrefs.GetInt(level+"JunglelevelScore");
			globalVar.levelsClass[level].levelStars = PlayerPrefs.GetInt(level+"JunglelevelStars");
			// Max stops a stored 0 from relocking a level already unlocked in the Inspector.
			globalVar.levelsClass[level].levelUnlocked = Mathf.Max(globalVar.levelsClass[level].levelUnlocked, PlayerPrefs.GetInt(level+"JunglelevelUnlocked"));
			
			// Two or more stars unlock the following level, e.g. level 3 with 2 stars sets
			// levelsClass[4].levelUnlocked to 1.
			if(globalVar.levelsClass[level].levelStars > 1){
			globalVar.levelsClass[level+1].levelUnlocked = 1;
			}
		
		
		
		}
		
		}
		
	}
	
    void Awake(){
		
		// A later instance, such as one in a newly loaded scene, destroys its own GameObject so
		// only one persists.
		if (globalVar != null && globalVar != this ){
			
			Destroy(gameObject);
			
		}else{
       	
   		DontDestroyOnLoad(gameObject);
		globalVar = this;
		
		}

	}
	
}
