/// <summary>
/// Destroys its object after destroyPrefab seconds, subtracting frame time every Update.
/// </summary>
public class DestroyTimer : UnityEngine.MonoBehaviour
{
    public float destroyPrefab = 1f;

    public void Update()
    {
        destroyPrefab = destroyPrefab - UnityEngine.Time.deltaTime;
        if (destroyPrefab < 0)Destroy(gameObject);

    }
}
