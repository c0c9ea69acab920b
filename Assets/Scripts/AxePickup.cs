/// <summary>
/// Pickup that reacts when an object tagged Player or Axe enters its trigger: it adds an axe to the
/// shared count, spawns the first item entry's swap prefab half a unit left, adds one to score and
/// coins, plays its own clip when effects are on, then destroys itself.
/// </summary>
public class AxePickup : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip itemSound;

    public void OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject.CompareTag("Player") || col.gameObject.CompareTag("Axe")){
        // Capped at three, so with axeQty already 3 the pickup still scores and disappears but
        // adds no axe.
        if (GlobalVar.globalVar.axeQty < 3)
            GlobalVar.globalVar.axeQty = GlobalVar.globalVar.axeQty + 1;

        UnityEngine.Vector3 myPosition;
        myPosition = transform.position;

        myPosition.x = transform.position.x - 0.5f;
        UnityEngine.Object.Instantiate(GlobalVar.globalVar.itemList[0].itemSwapPrefab, myPosition, transform.rotation);
            GlobalVar.globalVar.gameScore = GlobalVar.globalVar.gameScore + 1;
            GlobalVar.globalVar.coinsCollected = GlobalVar.globalVar.coinsCollected + 1;

        if (GlobalVar.globalVar.playFX == true){UnityEngine.AudioSource.PlayClipAtPoint(itemSound, myPosition);}
        Destroy(gameObject); }
    }
}
