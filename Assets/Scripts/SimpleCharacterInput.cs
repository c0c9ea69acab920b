/*
 * Turns keys and shared GlobalVar flags into RaycastCharacterInput values each frame: the
 * character moves forward on its own with x of 0.5 until manStop is set, and Space or a queued
 * imJumping request makes a jump.
 */
using UnityEngine;
using UnityEngine.UI;

public class SimpleCharacterInput : RaycastCharacterInput
{
		// settings
		public bool alwaysRun = false;
		public bool jumpAndDownForDrop = false; // jump and down instead of only down for drop from platforms
		
		private int movingDirection;
		
		// Update is called once per frame
		private void Update ()
		{
			
			// Otherwise x and y are zeroed, so nothing moves while the game is stopped, paused or
			// notDead is true.
			if (GlobalVar.globalVar.gameIsRunning && !GlobalVar.globalVar.pauseGame && !GlobalVar.globalVar.notDead) {
				
				jumpButtonHeld = false;
				jumpButtonDown = false;
				dropFromPlatform = false;
				
				if (!GlobalVar.globalVar.manStop)
				{
					x = 0.5f;
					y = 0.0f;
					movingDirection = 1;
				}else
				{
					x = 0.0f;
					y = 0.0f;
				}
				
				// Left and right only toggle manStop, which changes x on the next frame since x is
				// already set above.
				if (Input.GetKey ("left")) {
						GlobalVar.globalVar.manStop = true;
				}
				if (Input.GetKey ("right")) {
						GlobalVar.globalVar.manStop = false;
				}
				
				if (Input.GetKey ("up")) {
						y = 1.0f;
				} else if (Input.GetKey ("down")) {
						y = -1.0f;
						if (!jumpAndDownForDrop) {
								dropFromPlatform = true;
						}
				}
				
					
				if (Input.GetKey (KeyCode.Space) || GlobalVar.globalVar.imJumping) {
			
						GlobalVar.globalVar.imGrounded = false;
						jumpButtonHeld = true;
						// imJumping counts as a fresh press and is cleared once used, so a queued
						// jump fires once.
						if (Input.GetKeyDown (KeyCode.Space) || GlobalVar.globalVar.imJumping) {
				
								if (jumpAndDownForDrop && Input.GetKey ("down")) {
										dropFromPlatform = true;
								} else {
										jumpButtonDown = true;
										GlobalVar.globalVar.manJump = true;
										GlobalVar.globalVar.imJumping = false;
								}
								swimButtonDown = true;
						} else {
								jumpButtonDown = false;
								swimButtonDown = false;
						}
				} else {
						jumpButtonDown = false;
						swimButtonDown = false;
				}
			} else {
				x = 0.0f;
				y = 0.0f;
			}
		}
}
