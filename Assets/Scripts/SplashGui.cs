/*
 * Draws a background texture over the whole screen, laid out in 1280 by 800 units and scaled
 * through GUI.matrix to the real screen size.
 */
using UnityEngine;

[System.Serializable]
public class SplashGui : MonoBehaviour
{
	public float originalWidth = 1280.0f;
	public float originalHeight = 800.0f;
	private Vector3 scale;
	
	public Texture guiMenuBackground;
	
	public void OnGUI(){
		GUI.backgroundColor = Color.clear;
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		var svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.depth = 1;
		
		GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), guiMenuBackground);
		// Restore the saved matrix for later GUI code.
		GUI.matrix = svMat;
	}
}
