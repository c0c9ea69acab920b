/// <summary>
/// When the object named Player enters, spawns the shared coconut prefab up and ahead of this
/// trigger, then destroys the trigger so it fires once.
/// </summary>
public class DropCoconut : UnityEngine.MonoBehaviour
{
    public void OnTriggerEnter(UnityEngine.Collider col)
    {
        string hitColliderName;
        hitColliderName = col.gameObject.name;

        if (hitColliderName == "Player"){
            //instantiate a coconut
            int xOffset;
                // The int overload of Random.Range returns the bound when both bounds are equal,
                // so the offset is always 17.
                xOffset = UnityEngine.Random.Range(17, 17);
            UnityEngine.Vector3 coconutPosition;
                coconutPosition = transform.position;
                coconutPosition.x = coconutPosition.x + xOffset;
                coconutPosition.y = coconutPosition.y + 10;
            UnityEngine.Object.Instantiate(GlobalVar.globalVar.coconutPrefab, coconutPosition, transform.rotation);
            Destroy(gameObject);
        }
    }
}
