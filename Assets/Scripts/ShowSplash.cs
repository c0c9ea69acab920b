using UnityEngine;

[System.Serializable]
public class ShowSplash : MonoBehaviour
{
	public float showSplash;
	public float showSplashMax;
	
	public ShowSplash(){
		showSplashMax = 3;
	}
	
	
	// Use this for initialization
	public void Start () {
		// Counts down from showSplashMax (3 s by default) before the main menu loads.
		showSplash = showSplashMax;
	}
	
	// Update is called once per frame
	public void Update () {
		showSplash -= Time.deltaTime;
		if(showSplash < 0){
		// The timer is reset before loading so it does not fire again while the load completes.
		showSplash = showSplashMax;
		Application.LoadLevel("mainMenu");
		}
	}
}
