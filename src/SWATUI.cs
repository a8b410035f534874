/*
 * Runs a timed tug-of-war minigame for one player. start picks a timer background based on the
 * Twitch connection and opens a popup; Update waits for the popup to close, then shows the canvas
 * and calls startSwat. While a round runs, Update calls swat at fixed intervals, rotating the
 * anchor toward maxAngle, while mercy from clicks or Twitch chat rotates it back toward minAngle.
 * When endTime elapses, endSwat picks the outcome from the sign of the angle, resets state and
 * hides the canvas. FixedUpdate pulses the vignette alpha during the round.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SWATUI : MonoBehaviour
{
    public enum SwatEvent
    {
        Injury,
        Trial
    }
    /// <summary>
    /// Set by the first instance's Awake; that object persists across scene loads and any later
    /// instance destroys itself.
    /// </summary>
    public static SWATUI controller;
    public SwatQuitOutcomeUI swatQuitOutcomeUI;
    enum Difficulty
    {
        Easy,
        Medium,
        Hard
    }

    public Canvas canvas;
    public SwatQuitStartUI swatQuitStartUI;
    public MedTrialUI medTrialUI;

    public GameObject anchor;
    public GameObject swatTimer;
    public GameObject swatTimerShort;

    public Image timerBg;
    public Image timerBgShort;

    public GameObject mercyButtonAnim;

    /// <summary>
    /// currentAngle is clamped to this range by swat and mercy, and its sign at the end decides the
    /// outcome.
    /// </summary>
    public float minAngle = -90.0f;
    public float maxAngle = 90.0f;
    private float currentAngle = 0.0f;

    private bool firstVignette = true;
    public Text statusText;

    public Image vignetteImage;
    public float vignetteMax;
    public float vignetteMin;
    public float vignetteSpeed;

    /// <summary>
    /// Angle change per call: swatEffect for automatic swats, mercyEffect for local mercy, and the
    /// twitch values for chat commands.
    /// </summary>
    public float mercyEffect = 1.0f;
    public float swatEffect = 1.0f;
    public float twitchSwatEffect = 1.0f;
    public float twitchMercyEffect = 1.0f;

    private bool fadeInVignette;
    private bool fadeOutVignette;
    /// <summary>
    /// Set by showPopup and cleared in Update once swatQuitStartUI reports it is closed, which then
    /// starts the round.
    /// </summary>
    private bool waitOnPopupClose = false;

    /// <summary>
    /// Seconds between automatic swat calls, recomputed by startSwat as endTime divided by the swat
    /// count.
    /// </summary>
    public float timeBetweenPcNegs = 1.0f;
    public LayerMask ButtonLayer;

    public CameraController cameraController;

    float endTime = 5.0f;
    float negTime = 0.0f;
    float _negTimer = 0.0f;
    float _endTimer = 0.0f;
    bool onTwitch = false;
    public bool started = false;

    int mercyClicks = 0;
    int swatClicks = 0;

    Player player;

    void Awake()
    {
        if (controller == null)
        {
            DontDestroyOnLoad(gameObject);
            controller = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    void showPopup()
    {
        // The popup text is two localized parts joined around the player's name.
        swatQuitStartUI.show(player, Language.getText(Language.Texts.SwatStart1) + player.playerInfo.name + Language.getText(Language.Texts.SwatStart2), true);
        waitOnPopupClose = true;
    }

    public void startSwat()
    {
        mercyButtonAnim.SetActive(true);
        cameraController.setBlur(0.1f);

        fadeInVignette = true;
        mercyClicks = 0;
        swatClicks = 0;

        endTime = 5.0f;

        int numSwats = 12;
        _endTimer = 0;
        // With Twitch connected the round lasts 15 seconds and uses the long timer animation;
        // otherwise it lasts 5 seconds and uses the short one.
        if(onTwitch)
        {
            Twitch.controller.MessageSend("/me TWITCH CHAT ENGAGED: !SWAT or !MERCY ");

            //Set FULL timer
            endTime = 15.0f;
            timerBg.enabled = false;
            timerBgShort.enabled = false;
            swatTimer.GetComponent<Animator>().enabled = true;
            swatTimer.GetComponent<Image>().enabled = true;
            swatTimer.GetComponent<Animator>().Play("Timer", -1, 0);
            
            //Determine difficulty
            Array values = Enum.GetValues(typeof(Difficulty));
            // Random.Range with int arguments excludes the upper bound, so each of the three
            // difficulties is equally likely.
            Difficulty randomDifficultyMode = (Difficulty)values.GetValue(UnityEngine.Random.Range(0, values.Length));
            switch (randomDifficultyMode)
            {
                case Difficulty.Easy:
                    numSwats = 12;
                    break;
                case Difficulty.Medium:
                    numSwats = 25;
                    break;
                case Difficulty.Hard:
                    numSwats = 40;
                    break;
                default:
                    numSwats = 12;
                    break;
            }
        }
        else
        {
            //Set SHORT timer
            endTime = 5.0f;
            timerBg.enabled = false;
            timerBgShort.enabled = false;
            swatTimerShort.GetComponent<Animator>().enabled = true;
            swatTimerShort.GetComponent<Image>().enabled = true;
            swatTimerShort.GetComponent<Animator>().Play("TimerShort", -1, 0);

            Array values = Enum.GetValues(typeof(Difficulty));
            Difficulty randomDifficultyMode = (Difficulty)values.GetValue(UnityEngine.Random.Range(0, values.Length));
            switch (randomDifficultyMode)
            {
                case Difficulty.Easy:
                    numSwats = 12;
                    break;
                case Difficulty.Medium:
                    numSwats = 25;
                    break;
                case Difficulty.Hard:
                    numSwats = 40;
                    break;
                default:
                    numSwats = 12;
                    break;
            }
        }

        // For example, Hard offline gives 5 / 40 = 0.125 s per swat, and Easy on Twitch gives 15 /
        // 12 = 1.25 s, so each difficulty fires its full swat count over the round.
        timeBetweenPcNegs = endTime / numSwats;
        started = true;
    }

    private void endSwat()
    {
        SoundController.controller.stopSound("SWATAlert");

        // A positive angle leads to MedTrialUI with a random Injury or Trial, because Range(0, 2)
        // yields only 0 or 1. An angle of zero or less shows SwatWin with a value of 100.
        if (currentAngle > 0.0f)
        {
            medTrialUI.show((SWATUI.SwatEvent)UnityEngine.Random.Range(0, 2), player);
        } else {
            swatQuitOutcomeUI.show(MedTrialUI.PostEvent.SwatWin, player, 100);
        }

        // Resets the angle and vignette state so the next round starts level; show also zeroes the
        // anchor rotation.
        currentAngle = 0.0f;
        firstVignette = true;
        fadeInVignette = false;
        fadeOutVignette = false;
        started = false;
        negTime = 0.0f;
        statusText.text = string.Empty;

        vignetteImage.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        swatTimer.GetComponent<Image>().enabled = false;
        swatTimer.GetComponent<Animator>().enabled = false;
        swatTimerShort.GetComponent<Animator>().enabled = false;
        swatTimerShort.GetComponent<Image>().enabled = false;

        mercyButtonAnim.SetActive(false);
        cameraController.setChromaticAberration(0.0f);
        started = false;

        close();
    }

    void Update()
    {
        // Runs once per popup: clearing the flag here stops the round from being restarted on
        // later frames.
        if(waitOnPopupClose && !swatQuitStartUI.isOpen)
        {
            waitOnPopupClose = false;
            swatTimer.GetComponent<Animator>().enabled = false;
            show();
            startSwat();
        }

        if (started)
        {
            _negTimer += Time.deltaTime;
            if (_negTimer >= timeBetweenPcNegs)
            {
                swat(swatEffect);
                _negTimer = 0;
            }

            _endTimer += Time.deltaTime;
            // endSwat clears started, so the round ends exactly once.
            if (_endTimer >= endTime)
            {
               endSwat();
            }
        }
    }

    void FixedUpdate()
    {
        if (!started) return;

        // Reaching vignetteMax hands off to the fade-out block in the same step, so alpha drops by
        // vignetteSpeed immediately; reaching vignetteMin hands back to the fade-in block on the
        // next step.
        if (fadeInVignette)
        {
            float alpha = vignetteImage.color.a;
            alpha += vignetteSpeed;
            if (alpha >= vignetteMax)
            {
                alpha = vignetteMax;
                fadeInVignette = false;
                fadeOutVignette = true;
            }
            vignetteImage.color = new Color(1.0f, 1.0f, 1.0f, alpha);
        }

        if (fadeOutVignette)
        {
            float alpha = vignetteImage.color.a;
            alpha -= vignetteSpeed;
            if (alpha <= vignetteMin)
            {
                alpha = vignetteMin;
                fadeInVignette = true;
                fadeOutVignette = false;
            }
            vignetteImage.color = new Color(1.0f, 1.0f, 1.0f, alpha);
        }
    }

    public void swat(float effect)
    {
        // Calls made before the round starts or after it ends leave the angle untouched.
        if (!started) return;

        swatClicks++;

        currentAngle += effect;
        if (currentAngle >= maxAngle)
        {
            currentAngle = maxAngle;
        }
        anchor.transform.eulerAngles = new Vector3(0.0f, 0.0f, currentAngle);
    }

    public void twitchSwat(String username)
    {
        // Chat swat names appear on the left and mercy names at the mirrored position on the
        // right.
        GameController.spawnFloatingText(new Vector3(-159.0f, -100, 0), username, new Color(225, 0, 0));
        swat(twitchSwatEffect);
    }

    public void twitchMercy(String username)
    {
        GameController.spawnFloatingText(new Vector3(159.0f, -100, 0), username, new Color(0, 253, 0));
        mercy(twitchMercyEffect);
    }

    /// <summary>
    /// Only mercy plays a click sound; the frequent automatic swats are silent.
    /// </summary>
    public void mercy(float effect = 1.0f)
    {
        if (!started) return;

        SoundController.controller.playSound("SWATClick");

        mercyClicks++;

        currentAngle -= effect;
        if (currentAngle <= minAngle)
        {
            currentAngle = minAngle;
        }
        anchor.transform.eulerAngles = new Vector3(0.0f, 0.0f, currentAngle);
    }

    /// <summary>
    /// Entry point for a round. The Twitch connection is read once here and decides both the timer
    /// shown and the round length in startSwat.
    /// </summary>
    public void start(Player _player)
    {
        player = _player;

        onTwitch = TwitchIrc.Instance.connected;
        if (onTwitch)
        {
            timerBg.enabled = true;
        }
        else
        {
            timerBgShort.enabled = true;
        }

        showPopup();
    }

    private void show()
    {
        anchor.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        canvas.enabled = true;
    }

    /// <summary>
    /// Only hides the canvas; round state is reset in endSwat.
    /// </summary>
    public void close()
    {
        canvas.enabled = false;
    }
}
