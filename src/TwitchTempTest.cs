/*
 * Shows a text message on a canvas group at full opacity for two seconds and then fades it out.
 * Only the first instance is kept across scene loads, and any later copy destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class TwitchTempTest : MonoBehaviour
{
    public CanvasGroup canvasGroup;
    public Text text;
    float fadeTime;

    public static TwitchTempTest controller;
    void Awake()
    {
        if(controller == null)
        {
            DontDestroyOnLoad(gameObject);
            controller = this;
        }
        else
            Destroy(gameObject);

    }

    // Use this for initialization
    void Start()
    {

    }

    private void FixedUpdate()
    {
        // After the two-second hold, alpha drops by 0.1 on each fixed step, so a full fade from 1
        // to 0 takes about ten steps.
        if(Time.time > fadeTime)
        {
            float oldAlpha = canvasGroup.alpha;
            canvasGroup.alpha = oldAlpha - 0.1f;
            if(oldAlpha <= 0)
            {
                canvasGroup.alpha = 0;
            }
        }
    }
    public void showMessage(string message)
    {
        text.text = message;
        fadeTime = Time.time + 2;
        canvasGroup.alpha = 1;
    }
}
