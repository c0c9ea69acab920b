/// <summary>
/// Sets the shared gameOver flag when an object named exactly Player enters this trigger.
/// </summary>
public class DeathDetect : UnityEngine.MonoBehaviour
{
    public void OnTriggerEnter(UnityEngine.Collider col)
    {
        var hitColliderName = col.gameObject.name;
        if (hitColliderName == "Player")
        {
            GlobalVar.globalVar.gameOver = true;
        }
    }
}
