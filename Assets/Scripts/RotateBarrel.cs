/*
 * Rolls the barrel: each physics tick it spins about z and moves left by moveSpeed, but only while
 * the game runs unpaused with notDead false.
 */
using UnityEngine;

[System.Serializable]
public class RotateBarrel : MonoBehaviour
{
	public float rotateSpeed;
	public float moveSpeed;
	
	public RotateBarrel(){
		rotateSpeed = 2;
		moveSpeed = 0.05f;
	}
	
	public void FixedUpdate(){
			if(GlobalVar.globalVar.gameIsRunning == true 
			&& GlobalVar.globalVar.pauseGame == false
			&& GlobalVar.globalVar.notDead == false
		){	
			transform.Rotate(0,0,rotateSpeed);
			// The step is per tick and is not scaled by time.
			float newPosH = transform.position.x - moveSpeed;
			
			Vector3 direction = transform.position;

			direction.x = newPosH;			
			
			transform.position = direction;
		}	//if
	}//fixed update
	
}//class
