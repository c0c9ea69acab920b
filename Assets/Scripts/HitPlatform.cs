/*
 * Lets the tagged player ride a platform: entering the trigger sets the shared platform flags and
 * parents playerM to the platform, and leaving the trigger unparents it.
 */
using UnityEngine;

public class HitPlatform : MonoBehaviour {
	public Transform playerM;
	void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag =="PlayerMan")
		{
			GlobalVar.globalVar.hitPlatform = true;
		}
        if (col.gameObject.tag == "PlayerMan") 
		{
						GlobalVar.globalVar.onPlatform = true;
						GlobalVar.globalVar.manStop = true;
						// While parented, playerM follows this platform's movement.
						playerM.transform.parent = transform;
		}
	}

	/// <summary>
	/// The player leaving the trigger unparents playerM.
	/// </summary>
	void OnTriggerExit(Collider col) {
		if(col.gameObject.tag == "PlayerMan")
		{
			playerM.transform.parent = null;
		}
	}
}
