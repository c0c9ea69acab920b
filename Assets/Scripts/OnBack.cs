using UnityEngine;

[System.Serializable]
public class OnBack : MonoBehaviour
{
	public void Update(){
		//if Android back button pressed, then quit
		if (Application.platform == RuntimePlatform.Android)  {
			// Escape maps to the Android back key; GetKey stays true while it is held, so the flag
			// is set every frame.
			if (Input.GetKey(KeyCode.Escape)){
			GlobalVar.globalVar.quitGame = true;
			}//if
		}//if
	}//update

}//OnBack
