/// <summary>
/// When the object named Player enters, spawns the shared coconut prefab 20 units to the right and
/// 1 up from this trigger, then destroys the trigger so it spawns only once.
/// </summary>
public class DropCoconutForward : UnityEngine.MonoBehaviour
{
    public void OnTriggerEnter(UnityEngine.Collider col)
    {
        string hitColliderName;
        hitColliderName = col.gameObject.name;

        if (hitColliderName == "Player"){
            //instantiate a coconut
            UnityEngine.Vector3 coconutPosition;
                coconutPosition = transform.position;
                coconutPosition.x = coconutPosition.x + 20;
                coconutPosition.y = coconutPosition.y + 1;
            UnityEngine.Object.Instantiate(GlobalVar.globalVar.coconutPrefab, coconutPosition, transform.rotation);
            Destroy(gameObject);
        }
    }
}
