/// <summary>
/// Keeps this object's AudioSource enabled only while the shared playBGMusic flag is true,
/// rechecking every frame so a toggle takes effect at once.
/// </summary>
public class DisableBackMusic : UnityEngine.MonoBehaviour
{
    private UnityEngine.AudioSource stopAudio;

    public void Start()
    {
        stopAudio = (UnityEngine.AudioSource)GetComponent(typeof(UnityEngine.AudioSource));
    }

    public void Update()
    {
        if (GlobalVar.globalVar.playBGMusic == false)
            stopAudio.enabled = false;
        else
            stopAudio.enabled = true;
    }
}
