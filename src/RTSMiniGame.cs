/*
 * Plays a single rock-paper-scissors round. A random hand is drawn and the intro animation plays,
 * then introFinished opens a timed window in which the user must click the choice that beats the
 * hand. A correct click leads to Success, while a wrong click or the timer running out leads to
 * Miss. Both play an exit animation and half a second later report the result to
 * MiniGameController. When the first RTS game has not been played, MiniGameExplain runs before the
 * real start.
 */
using UnityEngine;
using UnityEngine.UI;

public class RTSMiniGame : MiniGame {
    public GameObject frame;
    public GameObject background;
    public GameObject exitHit;
    public GameObject exitMiss;

    public Image timerImage;

    public GameObject buttonHolder;
    public GameObject rockButtonBlue;
    public GameObject rockButtonRed;

    public GameObject paperButtonBlue;
    public GameObject paperButtonRed;

    public GameObject scissorButtonBlue;
    public GameObject scissorButtonRed;

    /// <summary>
    /// Seconds the user has to answer once the intro has finished.
    /// </summary>
    public float playTime = 2f;

    enum Hand { Rock, Paper, Scissor }

    private float endTime;
    private bool started = false;
    private bool win = false;

    private Hand hand;

    /// <summary>
    /// Shows the explanation screen when there is no current game or its first RTS has not been
    /// played; otherwise starts at once.
    /// </summary>
    public void start(Player _player) {
        player = _player;

        if (Game.current == null || !Game.current.playedFirstRTS) {
            MiniGameExplain.controller.show(Utils.GameType.RTS, realStart);
        } else {
            realStart(true);
        }
    }

    private void realStart(bool p) {
        started = false;

        // Integer Random.Range excludes 3, so each of the three hands is drawn with equal chance.
        hand = (Hand)Random.Range(0, 3);

        background.SetActive(true);
        background.GetComponent<Animator>().enabled = true;
        background.GetComponent<Animator>().SetInteger("GameType", 1);
        // For each hand, the button that beats it is shown in blue and the other two in red; for
        // example, Rock shows a blue paper button.
        switch (hand) {
            case Hand.Rock:
                background.GetComponent<Animator>().SetInteger("SubGameNumber", 0);
                rockButtonRed.SetActive(true);
                paperButtonBlue.SetActive(true);
                scissorButtonRed.SetActive(true);
                break;
            case Hand.Paper:
                background.GetComponent<Animator>().SetInteger("SubGameNumber", 1);
                paperButtonRed.SetActive(true);
                rockButtonRed.SetActive(true);
                scissorButtonBlue.SetActive(true);
                break;
            case Hand.Scissor:
                background.GetComponent<Animator>().SetInteger("SubGameNumber", 2);
                scissorButtonRed.SetActive(true);
                rockButtonBlue.SetActive(true);
                paperButtonRed.SetActive(true);
                break;
        }
        background.GetComponent<Animator>().Play("Intro", -1, 0);
        // The frame stays hidden until introFinished.
        frame.SetActive(false);
    }

    public override void introFinished() {
        frame.SetActive(true);
        // The deadline is set only now, so the intro does not use up play time.
        endTime = Time.time + playTime;
        started = true;
        buttonHolder.SetActive(true);
    }

    void FixedUpdate() {
        if (!started) {
            return;
        }

        float timeLeft = endTime - Time.time;
        // Fraction of time remaining; for example, playTime 2 with 0.5 s gone gives a fill of
        // 0.75.
        float timerFill = timeLeft / playTime;
        timerImage.fillAmount = timerFill;

        if (Time.time > endTime) {
            Miss();
        }
    }

    public void clickedRock() {
        // Each click handler wins only against the one hand its choice beats; any other hand is a
        // miss.
        if (hand == Hand.Scissor) {
            Success();
        } else {
            Miss();
        }
    }

    public void clickedPaper() {
        if (hand == Hand.Rock) {
            Success();
        } else {
            Miss();
        }
    }

    public void clickedScissor() {
        if (hand == Hand.Paper) {
            Success();
        } else {
            Miss();
        }
    }

    private void Miss() {
        SoundController.controller.playSound("MinigameLose");
        // Clearing started first stops FixedUpdate from calling Miss again while the exit
        // animation plays.
        started = false;
        frame.SetActive(false);
        buttonHolder.SetActive(false);
        background.SetActive(false);
        exitMiss.GetComponent<Image>().enabled = true;
        exitMiss.GetComponent<Animator>().enabled = true;
        exitMiss.GetComponent<Animator>().Play("ExitMiss", -1, 0);
        // The delay lets the exit animation show before the result is passed on.
        Invoke("exit", 0.5f);
    }

    private void Success() {
        SoundController.controller.playSound("MinigameWin");
        win = true;
        started = false;
        frame.SetActive(false);
        buttonHolder.SetActive(false);
        background.SetActive(false);
        exitHit.GetComponent<Image>().enabled = true;
        exitHit.GetComponent<Animator>().enabled = true;
        exitHit.GetComponent<Animator>().Play("ExitHit", -1, 0);
        Invoke("exit", 0.5f);
    }

    /// <summary>
    /// Hides both exit animations before reporting, so the next round starts with neither visible.
    /// </summary>
    private void exit() {
        exitMiss.GetComponent<Image>().enabled = false;
        exitMiss.GetComponent<Animator>().enabled = false;
        exitHit.GetComponent<Image>().enabled = false;
        exitHit.GetComponent<Animator>().enabled = false;
        // Reports the outcome stored in win to MiniGameController.
        MiniGameController.controller.gameFinished(player, gameObject, win);
    }
}
