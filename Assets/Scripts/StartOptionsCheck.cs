/*
 * Copies the saved effects and music settings from PlayerPrefs into GlobalVar, with both on when
 * no key is saved, and sets iRated if the rating key exists.
 */
using UnityEngine;

[System.Serializable]
public class StartOptionsCheck : MonoBehaviour
{
	public void Start(){
		
		if(PlayerPrefs.HasKey("JungleBungledfxStatus")){
			var fxStatus = PlayerPrefs.GetFloat("JungleBungledfxStatus");
			// A stored value other than 1 or 0 leaves playFX unchanged.
			if (fxStatus == 1f)
			{
				GlobalVar.globalVar.playFX = true;
			}
			if (fxStatus == 0f)
			{
				GlobalVar.globalVar.playFX = false;
			}
		}else{
		GlobalVar.globalVar.playFX = true;
		}
		
		if(PlayerPrefs.HasKey("JungleBungledBGMStatus")){
			var bgmStatus = PlayerPrefs.GetFloat("JungleBungledBGMStatus");
			if (bgmStatus == 1f)
			{
				GlobalVar.globalVar.playBGMusic = true;
			}
			if (bgmStatus == 0f)
			{
				GlobalVar.globalVar.playBGMusic = false;
			}
		}else{
		GlobalVar.globalVar.playBGMusic = true;
		}
		
	    if(PlayerPrefs.HasKey("JungleBungledRate")){
		GlobalVar.globalVar.iRated = true;
		}
	}//start
	

}
