/// <summary>
/// Destroys its object once destroyPrefab seconds, counted down each frame, have passed.
/// </summary>
public class DestroyFireWork : UnityEngine.MonoBehaviour
{
    public float destroyPrefab = 1f;

    public void Update()
    {
        destroyPrefab = destroyPrefab - UnityEngine.Time.deltaTime;
        if (destroyPrefab < 0)Destroy(gameObject);

    }
}
