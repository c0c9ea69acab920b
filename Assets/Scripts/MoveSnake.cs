using UnityEngine;

[System.Serializable]
public class MoveSnake : MonoBehaviour
{
	/// <summary>
	/// When false the snake stays put unless it is turned on in the inspector.
	/// </summary>
	public bool moveHoriz = false; //is the Snake moving
	public bool doBullet = false;
	public bool doSpark = false;
	public float moveHorizSpeed = 0.01f;	//speed of the snake
	public float horizMax = 5;		//maximum distance to move
	/// <summary>
	/// Bounds are offsets from the start x, so with horizMin 0 and horizMax 5 the snake patrols
	/// from its start to 5 units right of it.
	/// </summary>
	public float horizMin = 0;
	public float horizStartPos = 0;	//starting position of the snake
	public float moveHorizDirect = 1;		//direction being moved (from -speed to +speed)
	private float spawnTime = 0;
	public float spawnDelay = 1;
	
	//Start()
    //Set the snake's starting horizontal/x position
	public void Start()
	{
		horizStartPos = transform.position.x;
	}
	
	public void Update(){
		if(doBullet){
			if(doSpark){
				Spark();
			}
			// The bullet spawns half of spawnDelay after the tap (0.5 s with spawnDelay 1), while
			// the spark shows on the first frame.
			if(Time.time > spawnTime + (spawnDelay / 2f)) {
	        	Fire ();
			}
        }
	}
	
	public void FixedUpdate()
	{
		//if the snake is still alive, then move it
		if(moveHoriz == true){
			//when the horizontal position of the snake goes below its
			//starting position plus the minimum distance to move,
			//reverse the movement direction so the object 
			//goes from left to right, and update the object directions variable
			//rotate the snake left or right to show the square face the current 
			//movement direction			
			if(transform.position.x < (horizStartPos + horizMin)){
				moveHorizDirect = moveHorizSpeed;
				Quaternion rotation = transform.localRotation;
				// The facing values are the mirror of MoveSnail's, so at each bound the snake
				// turns the opposite way to the snail.
				rotation.y = 180;
				transform.localRotation = rotation;
			}
			//same as above for the ends of the maximum distance to move
			if(transform.position.x > (horizStartPos + horizMax)){
				moveHorizDirect = -moveHorizSpeed;
				Quaternion rotation = transform.localRotation;
				rotation.y = 0;
				transform.localRotation = rotation;
			}
			
			//get the amount to move (position + direction * speed * time between	
			//frames (to ensure same speed across machines))   
			float newPosH = transform.position.x + (moveHorizDirect * Time.deltaTime);
				    		    	
			//The direction Vector3 variable holds the current position
			Vector3 direction = transform.position;
			
			//update the horizontal position
			direction.x = newPosH;			
			
			//update the position of the snake object
			transform.position = direction;
		}
	}
	
	//OnMouseDown()
	//When the snake is clicked on it is shot at, if there is ammo left
	public void OnMouseDown() {
		//only shoot if we have ammo
		if(GlobalVar.globalVar.axeQty > 0){
			GlobalVar.globalVar.iShot = true;
			spawnTime = Time.time;
			doBullet = true;
			doSpark = true;
			GlobalVar.globalVar.axeObjectToHit = this.gameObject;
		
		}
    }

	public void Fire(){
			//instantiate a bullet from the spawn point
			Vector3 gunPosition = GameObject.Find("Gun").transform.position;
			// These are fixed 0.2 offsets rather than a tunable field, placing the bullet up and
			// right of the Gun.
			gunPosition.y = gunPosition.y + 0.2f;
			gunPosition.x = gunPosition.x + 0.2f;			
			Instantiate (GlobalVar.globalVar.corkBulletP, gunPosition, Quaternion.identity);
			doBullet = false;
			// Ammo is checked when tapped but only spent here, so a repeat tap before firing costs
			// a single shot.
			GlobalVar.globalVar.axeQty = GlobalVar.globalVar.axeQty - 1;
	}
	
	public void Spark(){
		Vector3 starPosition = GameObject.Find("Gun").transform.position;
		starPosition.y = starPosition.y - 0.2f;
		starPosition.x = starPosition.x + 0.2f;			
		Instantiate(GlobalVar.globalVar.starBurstP, starPosition, Quaternion.identity);
		doSpark = false;
	}
}
