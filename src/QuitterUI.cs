/*
 * Runs a timed tug-of-war in which the game pulls a player toward quitting and the user, plus the
 * Twitch chat when connected, pulls back. start records the player and shows a start popup. Update
 * waits until that popup closes, then shows the canvas and calls startSwat, which picks a round
 * length and a random difficulty. While started, Update applies automatic swats at a fixed
 * interval and beg applies the opposite push; both move currentAngle, which tilts the anchor. When
 * the round time runs out, endSwat picks the outcome from the sign of the angle, resets the shared
 * state and closes the canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuitterUI : MonoBehaviour {

    /// <summary>
    /// Single live instance, set in Awake; other code reaches this UI through it.
    /// </summary>
    public static QuitterUI controller;

    public SwatQuitOutcomeUI swatQuitOutcomeUI;
    public Canvas canvas;
    public SwatQuitStartUI swatQuitStartUI;
    public MedTrialUI medTrialUI;
    public GameObject anchor;
    public GameObject quitterTimer;
    public GameObject quitterTimerShort;
    public Image timerBg;
    public Image timerBgShort;
    public GameObject begButtonAnim;
    public Text statusText;
    public Image vignetteImage;
    /// <summary>
    /// Alpha bounds for the vignette pulse; vignetteSpeed is the alpha change per fixed step.
    /// </summary>
    public float vignetteMax;
    public float vignetteMin;
    public float vignetteSpeed;
    public LayerMask ButtonLayer;
    public CameraController cameraController;

    /// <summary>
    /// Clamp range for currentAngle, which is also the z rotation of the anchor in degrees.
    /// </summary>
    public float minAngle = -90f;
    public float maxAngle = 90f;

    public float mercyEffect = 1f;
    public float gtfoEffect = 1f;

    /// <summary>
    /// Angle change applied per Twitch chat command, used instead of the user's beg amount or the
    /// automatic swat amount.
    /// </summary>
    public float twitchGtfoEffect = 1f;
    public float twitchBegEffect = 1f;

    /// <summary>
    /// Seconds between automatic swats; startSwat overwrites it from the round length and
    /// difficulty.
    /// </summary>
    public float timeBetweenPcNegs = 1f;

    /// <summary>
    /// Signed tug-of-war position: swats raise it and begs lower it, and a value above zero at the
    /// end means the player is lost.
    /// </summary>
    private float currentAngle;
    private bool firstVignette = true;
    private float endTime = 5f;
    private bool fadeInVignette;
    private bool fadeOutVignette;
    /// <summary>
    /// Set while the start popup is open, so Update knows to begin the round once it closes.
    /// </summary>
    private bool waitOnPopupClose;

    private float negTime;

    /// <summary>
    /// Time since the last automatic swat and time since the round began; startSwat resets both.
    /// </summary>
    private float _negTimer;
    private float _endTimer;

    private bool onTwitch;

    private Player player;

    public bool started;

    int mercyClicks;
    int swatClicks;

    private enum Difficulty{ Easy, Medium, Hard };

    // Use this for initialization
    void Awake() {
        // Keeps the first instance across scene loads and destroys any later copy, so controller
        // points at the one that survives.
        if (controller == null) {
            DontDestroyOnLoad(gameObject);
            controller = this;
        }
        else {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Shows the start message for the current player, so player must already be set by start.
    /// </summary>
    private void showPopup() {
        swatQuitStartUI.show(player, player.playerInfo.name + Language.getText(Language.Texts.QuitterStart), false);
        waitOnPopupClose = true;
    }

    /// <summary>
    /// Resets counters and timers, then sets up either the 15-second Twitch timer or the 5-second
    /// one.
    /// </summary>
    public void startSwat() {
        begButtonAnim.SetActive(true);
        cameraController.setBlur(0.1f);
        fadeInVignette = true;
        mercyClicks = 0;
        swatClicks = 0;
        endTime = 5f;
        // Fallback swat count; the difficulty roll below replaces it in both branches.
        int numSwats = 12;

        _endTimer = 0;
        _negTimer = 0;
        if (onTwitch) {//Prise en compte du chat
            Twitch.controller.MessageSend("/me TWITCH CHAT ENGAGED: !GTFO or !BEG ");
            endTime = 15f;
            timerBg.enabled = false;
            timerBgShort.enabled = false;
            quitterTimer.GetComponent<Animator>().enabled = true;  //courer le timer de 15 sec
            quitterTimer.GetComponent<Image>().enabled = true;
            quitterTimer.GetComponent<Animator>().Play("Timer", -1, 0);
            //Faire varier le nombre de clic nécessaire
            System.Array enumArray = System.Enum.GetValues(typeof(Difficulty));
            // Random.Range with ints excludes the upper bound, so each of the three difficulties
            // has an equal chance.
            Difficulty randomChoice = (Difficulty)enumArray.GetValue(Random.Range(0, enumArray.Length));
            switch (randomChoice) {
                case Difficulty.Hard:
                    numSwats = 40;
                    break;

                case Difficulty.Medium:
                    numSwats = 25;
                    break;

                case Difficulty.Easy:
                    numSwats = 12;
                    break;
                default:
                    numSwats = 12;
                    break;
            }
        } else {
            endTime = 5f;
            timerBg.enabled = false;
            timerBgShort.enabled = false;
            quitterTimerShort.GetComponent<Animator>().enabled = true;
            quitterTimerShort.GetComponent<Image>().enabled = true;
            quitterTimerShort.GetComponent<Animator>().Play("TimerShort", -1, 0);
            System.Array enumArray = System.Enum.GetValues(typeof(Difficulty));
            Difficulty randomChoice = (Difficulty)enumArray.GetValue(Random.Range(0, enumArray.Length));
            switch (randomChoice) {
                case Difficulty.Hard:
                    numSwats = 40;
                    break;

                case Difficulty.Medium:
                    numSwats = 25;
                    break;

                case Difficulty.Easy:
                    numSwats = 12;
                    break;
                default:
                    numSwats = 12;
                    break;
            }
        }

        // Spreads the automatic swats evenly over the round. For example, 5 s on Hard gives 5 / 40
        // = 0.125 s between swats, while Twitch on Easy gives 15 / 12 = 1.25 s.
        timeBetweenPcNegs = endTime / numSwats;

        started = true;
    }

    private void endSwat() {
        SoundController.controller.stopSound("BegAlert");
		// A final angle of exactly zero counts as a win, since only a positive angle takes the
		// lose path.
		if (currentAngle > 0) {
			medTrialUI.show(MedTrialUI.PostEvent.QuitLose, player);
		} else {
			swatQuitOutcomeUI.show(MedTrialUI.PostEvent.QuitWin, player, 100);
		}
        // Clears round state so the next round begins from an upright anchor with no vignette.
        currentAngle = 0f;
        firstVignette = true;
        fadeInVignette = false;
        fadeOutVignette = false;
        started = false;
        negTime = 0f;
        statusText.text = string.Empty;
        vignetteImage.color = new Color(1f, 1f, 1f, 0f);
        quitterTimer.GetComponent<Image>().enabled = false;
        quitterTimer.GetComponent<Animator>().enabled = false;
        quitterTimerShort.GetComponent<Animator>().enabled = false;
        quitterTimerShort.GetComponent<Image>().enabled = false;
        begButtonAnim.SetActive(false);
        cameraController.setChromaticAberration(0);
        started = false;
        close();
    }

    // Update is called once per frame
    void Update() {
        // Starts the round only after the popup reports closed, so the timers do not run while the
        // start message is shown.
        if (waitOnPopupClose && !swatQuitStartUI.isOpen) {
            waitOnPopupClose = false;
            quitterTimer.GetComponent<Animator>().enabled = false;
            show();
            startSwat();
        }

        if (started) {
            _negTimer += Time.deltaTime;

            // The timer is set back to zero rather than reduced by the interval, so leftover time
            // past the threshold is dropped and slightly fewer than numSwats swats may land in a
            // round.
            if (_negTimer >= timeBetweenPcNegs) {
                swat(gtfoEffect);
                _negTimer = 0;
            }

            _endTimer += Time.deltaTime;

            // Checked after the swat, so a swat due on the final frame still counts before the
            // outcome is decided.
            if (_endTimer >= endTime) {
                endSwat();
            }
        }
    }

    void FixedUpdate() {
        if (!started)
            return;

        // Ping-pongs the vignette alpha between vignetteMin and vignetteMax by vignetteSpeed per
        // fixed step, which keeps the pulse rate independent of frame rate.
        if (fadeInVignette == true) {
            float currentVignetteAmt = vignetteImage.color.a;
            currentVignetteAmt += vignetteSpeed;
            if (currentVignetteAmt >= vignetteMax) {
                currentVignetteAmt = vignetteMax;
                fadeInVignette = false;
                fadeOutVignette = true;
            }

            vignetteImage.color = new Color(1f, 1f, 1f, currentVignetteAmt);
        }

        // This block reads the alpha just written above, so the step that reaches vignetteMax also
        // steps back down within the same call.
        if (fadeOutVignette == true) {
            float currentVignetteAmt = vignetteImage.color.a;
            currentVignetteAmt -= vignetteSpeed;
            if (currentVignetteAmt <= vignetteMin) {
                currentVignetteAmt = vignetteMin;
                fadeInVignette = true;
                fadeOutVignette = false;
            }

            vignetteImage.color = new Color(1f, 1f, 1f, currentVignetteAmt);
        }
    }

    /// <summary>
    /// Pushes the angle toward losing and counts the click; it does nothing outside a round.
    /// Example: at 89 with effect 1 the angle reaches 90 and stays clamped there.
    /// </summary>
    public void swat(float effect) {
        if (!started)
            return;
        swatClicks++;
        currentAngle += effect;
        if (currentAngle >= maxAngle) {
            currentAngle = maxAngle;
        }

        anchor.transform.eulerAngles = new Vector3(0, 0, currentAngle);
    }

    /// <summary>
    /// Shows the chatter's name on the left for a quit vote, then applies the Twitch quit amount.
    /// </summary>
    public void twitchGtfo(string username) {
        GameController.spawnFloatingText(new Vector3(-159, -100, 0), username, new Color(225, 0, 0));
        swat(twitchGtfoEffect);
    }

    /// <summary>
    /// Shows the chatter's name on the right for a beg vote, then applies the Twitch beg amount.
    /// </summary>
    public void twitchBeg(string username) {
        GameController.spawnFloatingText(new Vector3(159, -100, 0), username, new Color(0, 253, 0));
        beg(twitchBegEffect);
    }

    /// <summary>
    /// The opposite of swat: lowers the angle, clamped at minAngle, and plays the click sound only
    /// while a round runs.
    /// </summary>
    public void beg(float effect = 1f) {
        if (!started)
            return;
        SoundController.controller.playSound("BegClick");
        mercyClicks++;
        currentAngle -= effect;
        if (currentAngle <= minAngle) {
            currentAngle = minAngle;
        }

        anchor.transform.eulerAngles = new Vector3(0, 0, currentAngle);
    }

    /// <summary>
    /// Entry point. It picks which timer background to show from the Twitch connection, then opens
    /// the start popup; the round itself begins later in Update.
    /// </summary>
    public void start(Player _player) {
        player = _player;
        onTwitch = TwitchIrc.Instance.connected;
        if (onTwitch) {//Si connecté
            timerBg.enabled = true;
        } else {
            timerBgShort.enabled = true;
        }
        showPopup();
    }

    private void show() {
        // Resets the anchor to upright before the canvas becomes visible.
        anchor.transform.eulerAngles = new Vector3(0, 0, 0);
        canvas.enabled = true;
    }

    public void close() {
        canvas.enabled = false;
    }
}
