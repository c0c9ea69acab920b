/// <summary>
/// Runs the level-start countdown: while showCountdown is set it launches one coroutine that shows
/// the 3, 2, 1 and Go textures through the shared guiCountDown for a second each, then clears
/// showCountdown, starts the game and blanks the display. On level 3, while the player has not
/// rated, it raises tryToRate instead and holds the countdown back.
/// </summary>
public class DoCountDown : UnityEngine.MonoBehaviour
{
    public bool started;
    public UnityEngine.Texture countDown1;
    public UnityEngine.Texture countDown2;
    public UnityEngine.Texture countDown3;
    public UnityEngine.Texture countDownGo;
    public UnityEngine.Texture empty;


    public void Update()
    {
        // The countdown stays on hold here until iRated becomes true or showCountdown is cleared
        // elsewhere.
        if (GlobalVar.globalVar.gameLevel == 3 && GlobalVar.globalVar.iRated == false
         && GlobalVar.globalVar.showCountdown == true)
        {
            GlobalVar.globalVar.tryToRate = true;
        }
        else
        {
            if (GlobalVar.globalVar.showCountdown == true)
            {
                // started stops a second coroutine from launching on later frames; the coroutine
                // resets it when the sequence ends.
                if (started == false)
                {
                    started = true;
                    GlobalVar.globalVar.notDead = false;
                    StartCoroutine(getReady());
                }
            }
        }
    }

    public System.Collections.IEnumerator getReady()
    {
        GlobalVar.globalVar.guiCountDown = countDown3;//display texture
        yield return new UnityEngine.WaitForSeconds(1);//display for 1 second before switching to the next image

        GlobalVar.globalVar.guiCountDown = countDown2;
        yield return new UnityEngine.WaitForSeconds(1);

        GlobalVar.globalVar.guiCountDown = countDown1;
        yield return new UnityEngine.WaitForSeconds(1);

        GlobalVar.globalVar.guiCountDown = countDownGo;
        yield return new UnityEngine.WaitForSeconds(1);

        //process end
        GlobalVar.globalVar.showCountdown = false;//do this countdown only once on level start
        GlobalVar.globalVar.gameIsRunning = true;//start the whole game now
        started = false;

        GlobalVar.globalVar.guiCountDown = empty;
    }
}
