/// <summary>
/// For Player-tagged objects only, plays the second item entry's sound if effects are on, spawns
/// that entry's swap prefab half a unit left, adds two to score and one to gems, then destroys
/// itself.
/// </summary>
public class GemCollision : UnityEngine.MonoBehaviour
{
    public void OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject.CompareTag("Player")){

        UnityEngine.Vector3 myPosition;
        myPosition = transform.position;
        myPosition.x = transform.position.x - 0.5f;
        if (GlobalVar.globalVar.playFX == true){UnityEngine.AudioSource.PlayClipAtPoint(GlobalVar.globalVar.itemList[1].itemSound, myPosition);}
        UnityEngine.Object.Instantiate(GlobalVar.globalVar.itemList[1].itemSwapPrefab, myPosition, transform.rotation);
            GlobalVar.globalVar.gameScore = GlobalVar.globalVar.gameScore + 2;
            GlobalVar.globalVar.gemsCollected = GlobalVar.globalVar.gemsCollected + 1;
        Destroy(gameObject); }
    }
}
