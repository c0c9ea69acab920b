using UnityEngine;

[System.Serializable]
public class Movement : MonoBehaviour
{
	//references to character controller & GO
	private CharacterController controller;
	private bool canDJump = false;
	
	//movement variables
	private Vector3 velocity = Vector3.zero;
	public float speed = 6.0f;
	public float stopSpeed;
	public float jump = 13.0f;
	public float gravity = 30.0f;
	public float thumpGravity = 100;
	public float dJumpV = 4.0f;
	
	//animator variables
	public Animator anim;
	/// <summary>
	/// Animator parameter hashes are computed once so each SetTrigger avoids hashing the string.
	/// </summary>
	public int jumpHash = Animator.StringToHash("Jump");
	public int runHash = Animator.StringToHash("Run");
	public int idleHash = Animator.StringToHash("Idle");
	public int endFlip = Animator.StringToHash("Flip");
	public int playerDie = Animator.StringToHash("Death");
	
	//audio variables
	public AudioClip jumpSound;
	
	//started player touch
	private float fingerStartTime;
	private Vector2 fingerStartPos = Vector2.zero;
	private bool isSwipe;
	
	//dtermines if the swipe is fast enough/far enough
	public float minSwipeDist = 50.0f;
	public float maxSwipeTime = 0.3f;
	
	//Start()
	//Get the character controller component attached to the player
	public void Start(){
		controller = (CharacterController)GetComponent(typeof(CharacterController));
		
	}//start

	//Update() called once per frame
	public void Update(){

		//set the z position to 0 every frame (required as animations move the player)
		Vector3 player = transform.position;
		// Z is locked to 0 every frame so the runner stays on the 2D play plane.
		player.z = 0;
		transform.position = player;
		
		//if the game is running (and not paused), and there's no pause overlay the player can
		//run, jump, etc.
		if(GlobalVar.globalVar.gameIsRunning == true 
			&& GlobalVar.globalVar.pauseGame == false
			&& GlobalVar.globalVar.notDead == false
		){	
			//loop through any touches*******************************************
			foreach (Touch touch in Input.touches){
				//if it began then store time of the touch and it's position
				//(to determine if it was swipe or tap)
				if(touch.phase == TouchPhase.Began){
					// Only one start time and position is stored, so with several fingers the
					// latest Began touch is what each release gets measured against.
					fingerStartTime = Time.time;
					fingerStartPos = touch.position;
				}
				
				//if the touch has finished, then determine what movement the 
				//player has to do (stop, or run (no jump))
				if(touch.phase == TouchPhase.Ended){	
					
					//set vars to store the time (in seconds between finger press and release)
					//and the distance between when the finger has pressed and released (shows how far the swipe was)
					float gestureTime = Mathf.Abs (Time.time - fingerStartTime);
					float gestureDistance = Mathf.Abs ((touch.position - fingerStartPos).magnitude);
					
					//if the gesture exceeds the maximum time or doesn't exceed the minimum distance
					//we know it's not a swipe, so watch out for the tap
					if(gestureTime >= maxSwipeTime || gestureDistance <= minSwipeDist){ 
						//they tapped
						//if the player is on the ground and is set to not stop, set to stop
						//otherwise, set to run
						if(controller.isGrounded && GlobalVar.globalVar.manStop == false){
							GlobalVar.globalVar.manStop = true;
						}else{
							GlobalVar.globalVar.manStop = false;
						}
						
						
					//if the gesture didn't exceed the maximum and is more than the minimum 
					//(essentially located between the two) then it's a swipe
					}else{						
						//swipe up
						//if they're on the ground and not already jumping, ok to jump
						if(controller.isGrounded && GlobalVar.globalVar.manStop == false){
							GlobalVar.globalVar.manJump = true;
						}else{
							// A swipe while stopped resumes running instead of jumping.
							if(controller.isGrounded && GlobalVar.globalVar.manStop == true){
								GlobalVar.globalVar.manStop = false;
							}
						}//if/else
					}//if/else
				    				
				}//if
			}//foreach
			
			//if the game is running and player is stopped, do the idle animation
			//and horizontal movement
			if(controller.isGrounded && GlobalVar.globalVar.manStop == true){
				anim.SetTrigger(idleHash);
				//direction set to forward from current position
				velocity = GetHorizontalMovementDirection();
				//set horizontal movement velocity (no vertical jump)
				velocity *= stopSpeed;
			}//if
			
			//if player not stopped, then set run animation and do horizontal
			//movement forward
			if(controller.isGrounded && GlobalVar.globalVar.manStop == false){
				anim.SetTrigger(runHash);
				//forward direction from current position
				velocity = GetHorizontalMovementDirection();
				//horiz speed * vertical jump velocity
				velocity *= speed;
			}//if
			
			//if player jumping then play jumping sound, do the jump animation and do horiz jump
			if(controller.isGrounded && GlobalVar.globalVar.manJump == true){
				AudioSource.PlayClipAtPoint(jumpSound, transform.position, 1.0F);
				anim.SetTrigger(jumpHash);
				velocity = GetHorizontalMovementDirection();
				velocity *= speed;
				velocity.y = jump;
				GlobalVar.globalVar.manJump = false;
			}//if
		}//if
		
		//when the game is over, die!
		//set the Movement script animator trigger to death
		if(GlobalVar.globalVar.gameOver == true){
			if(GlobalVar.globalVar.notDead == false){
				AudioSource.PlayClipAtPoint(GlobalVar.globalVar.gameOverSound, transform.position, 1.0F);
				GlobalVar.globalVar.notDead = true;
			}
			// This scales the vertical part too, and gravity is added afterwards.
			velocity *= stopSpeed;
			anim.SetTrigger(playerDie); 
		}//if
		
		if(GlobalVar.globalVar.levelComplete == true){
			anim.SetTrigger(idleHash);
			anim.SetTrigger(endFlip);
			velocity *= stopSpeed;
		}//if
		
		//if the game is paused (not you're running overlay), then
		//player should stop
		if(GlobalVar.globalVar.pauseGame == true){
			anim.SetTrigger(idleHash);
			velocity = GetHorizontalMovementDirection();
			//set horizontal movement velocity (no vertical jump)
			velocity *= stopSpeed;
		}//if
		//gravity is separate so player always falls
		velocity.y -= gravity * Time.deltaTime;
		
		//actually move the player
		controller.Move(velocity * Time.deltaTime);
		
	}//update
	
	//GetHorizMovementDirection()
	//Get the current transform from the character controller component attached to
	//the player - return forward (z-axis)
	public Vector3 GetHorizontalMovementDirection(){
		// Local +z is turned into world space, so the run direction follows the player's rotation.
		Vector3 forwardDirection = new Vector3(0,0,1);
		return transform.TransformDirection(forwardDirection);
	}//GetHorizontalMoveDirection


}//class Move
