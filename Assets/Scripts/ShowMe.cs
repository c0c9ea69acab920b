/*
 * The sprite starts fully transparent and turns opaque when an object named Player enters the
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class ShowMe : MonoBehaviour
{
	public SpriteRenderer mySprite;
	
	public void Start(){
		mySprite.color = new Color(1,1,1,0);
	}
	
	public void OnTriggerEnter(Collider col){
		if(col.gameObject.name == "Player"){
			mySprite.color = new Color(1,1,1,1);
		}
	}
	
}
