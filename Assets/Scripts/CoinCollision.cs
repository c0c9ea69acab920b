/// <summary>
/// When a Player- or Axe-tagged object enters the trigger, spawns the first item entry's swap
/// prefab half a unit left, adds one to score and coins, plays that entry's sound if effects are
/// enabled, then destroys itself.
/// </summary>
public class CoinCollision : UnityEngine.MonoBehaviour
{
    public void OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject.CompareTag("Player") || col.gameObject.CompareTag("Axe")){
        UnityEngine.Vector3 myPosition;
        myPosition = transform.position;

        myPosition.x = transform.position.x - 0.5f;
        UnityEngine.Object.Instantiate(GlobalVar.globalVar.itemList[0].itemSwapPrefab, myPosition, transform.rotation);
            GlobalVar.globalVar.gameScore = GlobalVar.globalVar.gameScore + 1;
            GlobalVar.globalVar.coinsCollected = GlobalVar.globalVar.coinsCollected + 1;

        if (GlobalVar.globalVar.playFX == true){UnityEngine.AudioSource.PlayClipAtPoint(GlobalVar.globalVar.itemList[0].itemSound, myPosition);}
        Destroy(gameObject); }
    }
}
