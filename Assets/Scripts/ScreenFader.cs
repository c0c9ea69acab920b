/*
 * Fades a full-screen GUI texture to clear when a scene begins; each EndScene call moves it a step
 * toward black and loads scene 0 at alpha 0.95.
 */
using UnityEngine;

[System.Serializable]
public class ScreenFader : MonoBehaviour
{
	public float fadeSpeed = 1.5f;
	private bool sceneStarting = true;
	
	public void Awake (){
		guiTexture.pixelInset = new Rect(0,0,Screen.width, Screen.height);
	}
	
	public void Update(){
		if(sceneStarting){
		StartScene();
		}
	}//update
	
	public void FadeToClear(){
		guiTexture.color = Color.Lerp(guiTexture.color, Color.clear, fadeSpeed * Time.deltaTime);
	}
	
	public void FadeToBlack(){
		guiTexture.color = Color.Lerp(guiTexture.color, Color.black, fadeSpeed * Time.deltaTime);
	}
	
	public void StartScene(){
		FadeToClear();
		
		// Lerp only nears clear, so at alpha 0.05 it snaps to clear, hides the texture and stops
		// the fade.
		if(guiTexture.color.a <= 0.05f){
			guiTexture.color = Color.clear;
			guiTexture.enabled = false;
			
			sceneStarting = false;
		}
	}
	
	public void EndScene(){
		guiTexture.enabled = true;
		
		FadeToBlack();
		
		if(guiTexture.color.a >= 0.95f){
		Application.LoadLevel(0);
		}
	}
}//fade
