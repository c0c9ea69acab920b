/// <summary>
/// Moves its object toward a fixed point off the camera's view and destroys it after
/// destroyPrefabMax seconds.
/// </summary>
public class DestroyPrefabTimer : UnityEngine.MonoBehaviour
{
    private float destroyPrefab;
    public float destroyPrefabMax = 1f;
    private UnityEngine.Vector3 startpos;
    private UnityEngine.Vector3 flytoo;
    public float flySpeed = 5f;

    public void Start()
    {
        destroyPrefab = destroyPrefabMax;
        startpos = transform.position;
        // Viewport coordinates run 0 to 1 across the screen, so (-10, 10) lies far left of and
        // above the visible area; it is worked out once at start.
        flytoo = UnityEngine.Camera.main.ViewportToWorldPoint(new UnityEngine.Vector3(-10f, 10f, 0f));
    }

    public void Update()
    {
        transform.position = UnityEngine.Vector3.MoveTowards(transform.position, flytoo, UnityEngine.Time.deltaTime * flySpeed);
        destroyPrefab = destroyPrefab - UnityEngine.Time.deltaTime;
        if (destroyPrefab < 0)
        {
            destroyPrefab = destroyPrefabMax;
            Destroy(gameObject);
        }

    }
}
