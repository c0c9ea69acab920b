/// <summary>
/// Rolls a coconut leftward each physics step, turning rotateSpeed degrees about z and shifting
/// moveSpeed units in x, only while the game runs and notDead is false.
/// </summary>
public class Coconut : UnityEngine.MonoBehaviour
{
    public float rotateSpeed = 2;
    public float moveSpeed = 0.05f;

    public void FixedUpdate()
    {
        if (GlobalVar.globalVar.gameIsRunning == true && GlobalVar.globalVar.notDead == false)
        {
            transform.Rotate(0, 0, rotateSpeed);
            UnityEngine.Vector3 toPosition = transform.position;
            toPosition.x = toPosition.x - moveSpeed;
            transform.position = toPosition;
        }
    }
}
