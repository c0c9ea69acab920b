using UnityEngine;

[System.Serializable]
public class TimedObjectDestructor : MonoBehaviour{
	public float timeOut = 1.0f;
	public bool detachChildren = false;
	
	/// <summary>
	/// Timing is fixed here, so changing timeOut after Awake has no effect.
	/// </summary>
	void  Awake (){
		//This script can be placed on any object, set the time in seconds and can
		// detach child object from the object this script is aplied to.
		// It destroys the object's game object with all its children if wished
		// in the set time. Can be used for any gameobject or prefabs that needs to 
		//destroy in a set time, e.g. free memory, explosions, shoots, then after 
		//the set time will vanish
		 
		Invoke("DestroyNow", timeOut);
		
	}
	
	
	public virtual   void  DestroyNow (){
		
		// Detached children stay in the scene after the parent is destroyed.
		if(detachChildren){
		    transform.DetachChildren();
		}
		
		DestroyObject(gameObject);
		
	}
    
}
