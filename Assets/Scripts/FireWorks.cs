/// <summary>
/// Once a level is complete, not failed and fireworks are allowed, spawns bursts of fireworkNo
/// firework prefabs at random offsets inside the x and y ranges from this object, with a sound for
/// each when effects are on.
/// </summary>
public class FireWorks : UnityEngine.MonoBehaviour
{
    public float fireworkDisplayGap = 1.0f;
    public float fireworkXMin;

    public float fireworkXMax = 16.0f;
    public float fireworkYMin = 2.0f;
    public float fireworkYMax = 10.0f;

    public UnityEngine.AudioClip fireworkFX;
    public int fireworkNo = 3;
    public UnityEngine.GameObject fireworkPrefab;
    private float timer = 0.0f;
    private float timerMax = 0.06f;

    public void Update()
    {
        if (GlobalVar.globalVar.levelComplete == true && GlobalVar.globalVar.failedLevel == false && GlobalVar.globalVar.doFireworks == true)
        {
            // Time is added before the check, so only the first frames whose running total stays
            // within timerMax spawn; at 60 fps totals of about 0.017, 0.033 and 0.050 pass and
            // 0.067 stops it, giving three bursts.
            timer = timer + UnityEngine.Time.deltaTime;
        }else  return;

        if (timer <= timerMax)
        {
            for (int i = 0; i < fireworkNo; i++)
            {
                //spawn a  firework

                //space them out
                var xAxis = UnityEngine.Random.Range(fireworkXMin, fireworkXMax);
                var yAxis = UnityEngine.Random.Range(fireworkYMin, fireworkYMax);
                UnityEngine.Vector3 pos;
                    pos = transform.position;
                    pos.x = pos.x + xAxis;
                    pos.y = pos.y + yAxis;
                UnityEngine.Object.Instantiate(fireworkPrefab, pos, transform.rotation);
                if (GlobalVar.globalVar.playFX == true){UnityEngine.AudioSource.PlayClipAtPoint(fireworkFX, pos, 1.0f);}
                pos = transform.position;//reset
            }
        }else return;
    }
}
