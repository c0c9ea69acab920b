using UnityEngine;

[System.Serializable]
public class MoveSnail : MonoBehaviour
{
	public bool moveMe = true; //is the Snail moving (yes, by default)
	public bool doBullet = false;
	public bool doSpark = false;
	public float instantiateOffset = 0.2f;
	public float moveHorizSpeed = 0.01f;	//speed of the snail
	public float horizMax = 5;		//maximum distance to move
	public float horizMin = 0;
	public float horizStartPos = 0;	//starting position of the snail
	public float moveHorizDirect = 1;		//direction being moved (from -speed to +speed)
	private float spawnTime = 0;
	public float spawnDelay = 1;
	
	//Start()
    //Set the snail's starting horizontal/x position
	public void Start()
	{
		// Patrol bounds are offsets from this start x, so with horizMin 0 and horizMax 5 the snail
		// patrols from its start to 5 units right of it.
		horizStartPos = transform.position.x;
	}
	
	public void Update(){
		if(doBullet){
			if(doSpark){
				Spark();
			}
			// Spark fires on the first frame after the tap, and the bullet follows once half of
			// spawnDelay has passed (0.5 s with spawnDelay 1).
			if(Time.time > spawnTime + (spawnDelay / 2f)) {
	        	Fire ();
			}
        }
	}
	
	public void FixedUpdate()
	{
		//if the snail is still alive, then move it
		if(moveMe == true){
			//when the horizontal position of the snail goes below its
			//starting position plus the minimum distance to move,
			//reverse the movement direction so the object 
			//goes from left to right, and update the object directions variable
			//rotate the snail left or right to show the square face the current 
			//movement direction			
			if(transform.position.x < (horizStartPos + horizMin)){
				// moveHorizDirect holds a signed speed in units per second, scaled by
				// Time.deltaTime below; it keeps its starting value until the snail first passes a
				// bound.
				moveHorizDirect = moveHorizSpeed;
				Quaternion rotation = transform.localRotation;
				rotation.y = 0;
				transform.localRotation = rotation;
			}
			//same as above for the ends of the maximum distance to move
			if(transform.position.x > (horizStartPos + horizMax)){
				moveHorizDirect = -moveHorizSpeed;
				Quaternion rotation = transform.localRotation;
				rotation.y = 180;
				transform.localRotation = rotation;
			}
			
			//get the amount to move (position + direction * speed * time between	
			//frames (to ensure same speed across machines))   
			float newPosH = transform.position.x + (moveHorizDirect * Time.deltaTime);
				    		    	
			//The direction Vector3 variable holds the current position
			Vector3 direction = transform.position;
			
			//update the horizontal position
			direction.x = newPosH;			
			
			//update the position of the snail object
			transform.position = direction;
		}
	}
	
	//OnMouseDown()
	//When the snail is clicked on it is shot at, if there is ammo left
	public void OnMouseDown() {
		//only shoot if we have ammo
		if(GlobalVar.globalVar.axeQty > 0){
			GlobalVar.globalVar.iShot = true;
			// Another tap before Fire resets this timer and queues another spark, but still only
			// one bullet fires.
			spawnTime = Time.time;
			doBullet = true;
			doSpark = true;
			GlobalVar.globalVar.axeObjectToHit = this.gameObject;
		
		}
    }

	public void Fire(){
			//instantiate a bullet from the spawn point
			Vector3 gunPosition = GameObject.Find("Gun").transform.position;
			// The bullet spawns up and to the right of the Gun, and the spark spawns down and to
			// the right of it.
			gunPosition.y = gunPosition.y + instantiateOffset;
			gunPosition.x = gunPosition.x + instantiateOffset;			
			Instantiate (GlobalVar.globalVar.corkBulletP, gunPosition, Quaternion.identity);
			// Ammo is checked when tapped but only spent here, when the bullet actually spawns.
			GlobalVar.globalVar.axeQty = GlobalVar.globalVar.axeQty - 1;
			doBullet = false;
	}
	
	public void Spark(){
		Vector3 starPosition = GameObject.Find("Gun").transform.position;
		starPosition.y = starPosition.y - instantiateOffset;
		starPosition.x = starPosition.x + instantiateOffset;			
		Instantiate(GlobalVar.globalVar.starBurstP, starPosition, Quaternion.identity);
		doSpark = false;
	}
}
