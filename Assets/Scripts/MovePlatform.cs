/*
 * Moves a platform back and forth around the position it had in Start, on x, on y or on both,
 * while the game runs and is not paused. Each Update adds the current step to the position and
 * reverses the step once the platform has passed either end of its range. Steps are per frame and
 * not scaled by Time.deltaTime, so speed depends on the frame rate.
 */
using UnityEngine;

[System.Serializable]
public class MovePlatform : MonoBehaviour
{
    public bool moveHoriz;
    public bool moveVert;
    public float horizMax;
    public float horizMin;
    public float vertMin;
    public float vertMax;
    public float moveHorizSpeed;
    public float moveVertSpeed;
    /// <summary>
    /// Current step per frame on each axis; it starts at 1 and becomes plus or minus the speed
    /// after the first edge is passed.
    /// </summary>
    public float moveHorizDirect;
    public float moveVertDirect;
    public float horizStartPos;
    public float vertStartPos;
    
    public MovePlatform()
    {
        horizMax = 5;
        horizMin = -5;
        vertMin = -5;
        vertMax = 5;
        moveHorizSpeed = 0.1f;
        moveVertSpeed = 0.04f;
        moveHorizDirect = 1;
        moveVertDirect = 1;
    }
    
    public virtual void Start()
    {
        // The range is measured from this starting position, so moving the platform in the scene
        // moves its range too.
        horizStartPos = transform.position.x;
        vertStartPos = transform.position.y;
    }
    
    public virtual void Update()
    {
        // Nothing moves while the game is stopped or paused.
        if(GlobalVar.globalVar.gameIsRunning == true && !GlobalVar.globalVar.pauseGame)
        {
            if(moveHoriz == true)
            {
                // With start x 2 and the defaults, the range is -3 to 7; the first steps of 1
                // carry x to 8, then it returns at 0.1 per frame until it passes -3.
                if(transform.position.x < horizStartPos + horizMin)
                {
                    moveHorizDirect = moveHorizSpeed;
                }
                if(transform.position.x > horizStartPos + horizMax)
                {
                    moveHorizDirect = -moveHorizSpeed;
                }
                Vector3 pos = transform.position;
                // The position may overshoot an edge by up to one step before the direction turns.
                pos.x = transform.position.x + moveHorizDirect;
                transform.position = pos;
            }
            if(moveVert == true)
            {
                // As horizontally, the platform reverses past either edge of the range around its
                // start position, between start-5 and start+5 with the defaults.
                if(transform.position.y < vertStartPos + vertMin)
                {
                    moveVertDirect = moveVertSpeed;
                }
                if(transform.position.y > vertStartPos + vertMax)
                {
                    moveVertDirect = -moveVertSpeed;
                }
                Vector3 pos = transform.position;
                pos.y = transform.position.y + moveVertDirect;
                transform.position = pos;
            }
        }
    }
}
