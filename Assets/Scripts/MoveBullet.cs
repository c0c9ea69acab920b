/*
 * Moves a thrown axe: each frame it spins and moves toward the object stored in
 * GlobalVar.globalVar.axeObjectToHit, and its audio source follows the playFX setting. On hitting
 * an object named Snake or Snail it destroys both, spawns a death effect and the first item's swap
 * prefab, and adds one to score and coins. Hitting one of the listed ground or platform objects
 * destroys only the axe, and any collision clears the shot flags.
 */
using UnityEngine;

[System.Serializable]
public class MoveBullet : MonoBehaviour
{
    private AudioSource stopAudio;
    public AudioClip boingSound;
    public float axeSpeed;
    
    public MoveBullet()
    {
        axeSpeed = 8;
    }
    
    public virtual void Start()
    {
        // The audio source must be on the same object, since Update enables and disables it each
        // frame.
        stopAudio = GetComponent<AudioSource>();
    }
    
    public virtual void Update()
    {
        if(!GlobalVar.globalVar.playFX)
        {
            stopAudio.enabled = false;
        }
        else
        {
            stopAudio.enabled = true;
        }
        // Spins clockwise about z at one full turn per second.
        transform.Rotate(0,0,-360 * Time.deltaTime);
        // Moves at most axeSpeed units per second toward the target's current position and stops
        // on it without overshooting, so a moving target is followed.
        transform.position = Vector3.MoveTowards(transform.position,GlobalVar.globalVar.axeObjectToHit.transform.position,axeSpeed * Time.deltaTime);
    }
    
    public virtual void OnCollisionEnter(Collision col)
    {
        // Enemies are matched by exact object name; renamed objects are not killed.
        if(col.gameObject.name == "Snake" || col.gameObject.name == "Snail")
        {
            Vector3 snakePos = transform.position;
            // The death effect is placed 0.5 right and 0.1 below the axe, the swap item 0.5 left
            // of it.
            snakePos.x += 0.5f;
            snakePos.y -= 0.1f;
            Destroy(col.gameObject);
            Instantiate(GlobalVar.globalVar.snakeDieP,snakePos,transform.rotation);
            Destroy(gameObject);
            // Destroy takes effect at the end of the frame, so the axe's transform can still be
            // read after it.
            Vector3 pos = transform.position;
            pos.x = transform.position.x - 0.5f;
            Instantiate(GlobalVar.globalVar.itemList[0].itemSwapPrefab,pos,transform.rotation);
            GlobalVar.globalVar.gameScore += 1;
            GlobalVar.globalVar.coinsCollected += 1;
            if(GlobalVar.globalVar.playFX == true)
            {
                AudioSource.PlayClipAtPoint(this.boingSound,pos);
            }
        }
        // Terrain is matched by exact object name; hitting other objects leaves the axe flying.
        if(col.gameObject.name == "GroundAtlas_7" || col.gameObject.name == "GroundAtlas_5" || col.gameObject.name == "GroundAtlas_10" || col.gameObject.name == "FadingPlatform" || col.gameObject.name == "MoveLeftToRight" || col.gameObject.name == "SmallPlatform")
        {
            Destroy(gameObject);
        }
        // Runs for every collision, even ones that destroy nothing.
        GlobalVar.globalVar.iShot = false;
        GlobalVar.globalVar.iShotOnce = false;
    }
}
