/// <summary>
/// Stops the game and flags the level complete when the player reaches the end.
/// </summary>
public class EndLevelDetect : UnityEngine.MonoBehaviour
{
    public void OnTriggerEnter(UnityEngine.Collider col)
    {
        string hitColliderName;
        hitColliderName = col.gameObject.name;

        // Matched by object name rather than tag.
        if (hitColliderName == "Player")
        {
            //diable the game
            GlobalVar.globalVar.gameIsRunning = false;//this disabled the physics
            GlobalVar.globalVar.levelComplete = true;//show you got through mesage
        }
    }
}
