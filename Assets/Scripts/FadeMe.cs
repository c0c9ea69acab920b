/// <summary>
/// Fades the sprite out over timeItTakesToFade seconds after the player touches it, then destroys
/// the object.
/// </summary>
public class FadeMe : UnityEngine.MonoBehaviour
{
    public UnityEngine.SpriteRenderer mySprite;//holder for all the sprites
    public float fadeValue = 1.0f;//store the amount of transperency

    public float currentTime;//keep track of the tie since beggining of a fade
    public float timeItTakesToFade = 1.0f;//what we want the time to be
    public bool isFading;


    public void OnTriggerEnter(UnityEngine.Collider col)
    {
        string hitColliderName;
        hitColliderName = col.gameObject.name;

        if (hitColliderName == "Player")
        {
            // Fetched here, before StartFade, because Update uses mySprite only while isFading is
            // true.
            mySprite = (UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer));//get access to all the sprites in our object
            StartFade();
        }

    }

    public void Update()
    {
        if (isFading == true)
        {
            //get time since fade started
            currentTime += UnityEngine.Time.deltaTime;//make sure it increases over time
            // Once the elapsed time passes the fade length, the object is removed.
            if (currentTime <= timeItTakesToFade)//fade as long as its under the time on timerafter its over 1
            {
                //scale the value so it doesnt start half
                fadeValue = 1 - (currentTime / timeItTakesToFade);//set fade value  1 min to 0 max
                // A white tint replaces any earlier colour on the sprite.
                mySprite.color = new UnityEngine.Color(1.0f, 1.0f, 1.0f, fadeValue);//fade the opacity on a white tint
            }
            else
            {
                isFading = false;
                Destroy(gameObject);
            }
        }
    }

    public void StartFade()
    {
        //reset the timer
        currentTime = 0.0f;
        // A second trigger restarts the fade from full opacity.
        isFading = true;
    }
}
