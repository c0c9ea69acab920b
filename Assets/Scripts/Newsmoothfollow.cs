using UnityEngine;

[System.Serializable]
public class Newsmoothfollow : MonoBehaviour
{
	public float dampTime = 0.3f;
	private Vector3 velocity = Vector3.zero;
	public Transform target;
	public float xOfset = 0.1f;
	
	public void Update() 
	{
		//pass in object to move towards (if running)
		if (target)
		{	
			//get the current view position
			Vector3 viewPos = camera.WorldToViewportPoint (target.position);
			//update the offset for the new location
			Vector3 delta = target.position - camera.ViewportToWorldPoint(new Vector3(xOfset,0.05f,viewPos.z));
			//determine the new vector which is equal to current plus new
			Vector3 destination = transform.position + delta;
			
			//if target is higher, then move it up
			if(target.transform.position.y >= 4.2f){
				destination.y = target.transform.position.y;
			}else{
				//otherwise keep it at default height of camera
				destination.y = 4.1f;
			}
			
			//set the new position and move towards it by smoothing
			transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
		}
	}//Update()

}//move smooth
