/// <summary>
/// Each frame checks the shared checkScore flag and, when it is set, writes the current level's
/// number, score, stars and unlock state to PlayerPrefs, then clears the flag so each request saves
/// once.
/// </summary>
public class CheckScores : UnityEngine.MonoBehaviour
{
    public int adjustedLevel;

    public void Update()
    {
        if (GlobalVar.globalVar.checkScore == true)
        {
            //save if it's a new highscore
            adjustedLevel = GlobalVar.globalVar.gameLevel - 1; //index starts at zero
            HighScoreCheck();
        }
    }

    public void HighScoreCheck()
    {
        //do level
        UnityEngine.PlayerPrefs.SetInt(adjustedLevel + "JunglelevelNo", GlobalVar.globalVar.gameLevel);
        UnityEngine.PlayerPrefs.SetInt(adjustedLevel + "JunglelevelScore", GlobalVar.globalVar.gameScore);
        UnityEngine.PlayerPrefs.SetInt(adjustedLevel + "JunglelevelStars", (int)GlobalVar.globalVar.levelsClass[adjustedLevel].levelStars);
        UnityEngine.PlayerPrefs.SetInt(adjustedLevel + "JunglelevelUnlocked", System.Convert.ToInt32(GlobalVar.globalVar.levelsClass[adjustedLevel].levelUnlocked));

        //end process
        GlobalVar.globalVar.checkScore = false;
    }
}
