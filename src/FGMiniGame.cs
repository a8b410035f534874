/*
 * Runs a timed click-the-head mini game. start shows an explanation first when no game is loaded
 * or this game has never been played, and passes realStart as its callback. realStart offsets the
 * head and hands randomly and plays the background Intro animation; introFinished then reveals the
 * figure, sets the deadline and raises started, which gates both FixedUpdate and Update. While
 * started, FixedUpdate drains the timer and drifts the head and hands, and Update hit-tests the
 * cursor. Clicking the head wins; clicking a hand or the body, or running out of time, loses.
 * Either ending hides the figure, plays an exit animation and calls exit half a second later to
 * report win.
 */
using UnityEngine;
using UnityEngine.UI;

public class FGMiniGame: MiniGame {
    // ------------------------------------------------------------------------
    // GameObjects
    // ------------------------------------------------------------------------    
    public GameObject frame;
    public GameObject background;
    public GameObject head;
    public GameObject body; 
    public GameObject leftHand;
    public GameObject rightHand;
    public Image timerImage;
    public GameObject exitHit;
    public GameObject exitMiss;


    // ------------------------------------------------------------------------
    // Layermasks
    // ------------------------------------------------------------------------    
    public LayerMask BGLayer;
    public LayerMask MiniGameLayer;

    // ------------------------------------------------------------------------
    //  Private move controls
    // ------------------------------------------------------------------------    
    private float headMovedX = 0;
    private float headMovedY = 0;
    private float leftHandMovedX = 0;
    private float leftHandMovedY = 0;
    private float rightHandMovedX = 0;
    private float rightHandMovedY = 0;

    /// <summary>
    /// Distance each part moves per fixed tick in Translate units. The direction fields start at -1
    /// or 1 and are only ever negated, so they set only its sign.
    /// </summary>
    public float speed;
    public float playTime = 2;
    /// <summary>
    /// Time.time at which the round times out, set in introFinished.
    /// </summary>
    private float endTime;

    public int headHorizontalDirection = -1;
    public int headVerticalDirection = 1;
    public int leftHandHorizontalDirection = -1;
    public int leftHandVerticalDirection = 1;
    public int rightHandHorizontalDirection = -1;
    public int rightHandVerticalDirection = 1;

    /// <summary>
    /// Gates FixedUpdate and Update; it is raised only in introFinished and cleared by realStart
    /// and by either ending.
    /// </summary>
    private bool started = false;


    // ------------------------------------------------------------------------
    //  Achievements
    // ------------------------------------------------------------------------    
    private bool win = false;

    // Use this for initialization
    private void Start() {
        RectTransform bottomPanel = (RectTransform)transform;
    }

    public void start(Player _player) {
        player = _player;
        start();
    }

    public void start() {
        // realStart is handed to the explain screen as its callback, so the round waits on it;
        // once the first game has been played the round starts straight away.
        if (Game.current == null || Game.current.playedFirstFG == false) {
            MiniGameExplain.controller.show(Utils.GameType.FG, realStart);
        } else {
            realStart(true);
        }
    }

    private void realStart(bool p) {
        started = false;


        // The int overloads of Random.Range exclude the maximum, so the head shifts by a whole
        // number from -10 to 9 horizontally and -10 to 1 vertically. The hands share only the
        // vertical shift.
        float randomX = UnityEngine.Random.Range(-10, 10);
        float randomY = UnityEngine.Random.Range(-10, 2);

        head.transform.Translate(randomX, randomY, 0);

        leftHand.transform.Translate(0, randomY, 0);
        rightHand.transform.Translate(0, randomY, 0);

        background.SetActive(true);
        // The Intro clip is chosen through the GameType parameter; the figure stays hidden and
        // started stays false until introFinished.
        background.GetComponent<Animator>().enabled = true;
        background.GetComponent<Animator>().SetInteger("GameType", (int)Utils.GameType.FG);
        background.GetComponent<Animator>().Play("Intro");
    }

    public override void introFinished() {
        frame.SetActive(true);
        head.SetActive(true);
        body.SetActive(true);
        leftHand.SetActive(true);
        rightHand.SetActive(true);
        // Example: playTime 2 at Time.time 10 gives endTime 12, and FixedUpdate drains timerImage
        // from 1 down to 0 by time 12.
        endTime = Time.time + playTime;
        started = true;
    }

    private void FixedUpdate() {
        if (started == false) {
            return;
        }
        // Fill fraction: 0.5 s after the start with playTime 2 gives 1.5 / 2 = 0.75.
        float timeLeft = endTime - Time.time;
        float percentLeft = timeLeft / playTime;
        timerImage.fillAmount = percentLeft;

        moveHead();
        moveLeftHand();
        moveRightHand();

        // Timing out counts as a miss, and ClickMiss clears started so this fires only once.
        if (Time.time > endTime) {
            ClickMiss();
        }
    }


    /// <summary>
    /// Moves the head one step and bounces it within -20 to 5 horizontally and -15 to 2 vertically
    /// of where it began moving. Example: speed 0.5 with direction -1 brings headMovedX to -20
    /// after 40 ticks, so the direction flips to +1. The next step lands at -19.5, so it does not
    /// flip again.
    /// </summary>
    private void moveHead() {
        head.transform.Translate(speed * headHorizontalDirection, speed * headVerticalDirection, 0);
        headMovedX += (speed * headHorizontalDirection);
        headMovedY += (speed * headVerticalDirection);

        //change vertical direction occasionally
        if (UnityEngine.Random.Range(0, 100) > 95) {
            headVerticalDirection = headVerticalDirection * -1;
        }

        if (headMovedX <= -20) {
            headHorizontalDirection = headHorizontalDirection * -1;
        }

        if (headMovedX >= 5) {
            headHorizontalDirection = headHorizontalDirection * -1;
        }

        if (headMovedY <= -15) {
            headVerticalDirection = headVerticalDirection * -1;
        }

        if (headMovedY >= 2) {
            headVerticalDirection = headVerticalDirection * -1;
        }
    }

    /// <summary>
    /// Same walk as moveHead inside a narrower box: -20 to 2 horizontally and -5 to 5 vertically.
    /// </summary>
    private void moveLeftHand() {

        leftHand.transform.Translate(speed * leftHandHorizontalDirection, speed * leftHandVerticalDirection, 0);
        leftHandMovedX += (speed * leftHandHorizontalDirection);
        leftHandMovedY += (speed * leftHandVerticalDirection);

        //change vertical direction occasionally
        if (UnityEngine.Random.Range(0, 100) > 95) {
            leftHandVerticalDirection = leftHandVerticalDirection * -1;
        }

        if (leftHandMovedX <= -20) {
            leftHandHorizontalDirection = leftHandHorizontalDirection * -1;
        }

        if (leftHandMovedX >= 2) {
            leftHandHorizontalDirection = leftHandHorizontalDirection * -1;
        }

        if (leftHandMovedY <= -5) {
            leftHandVerticalDirection = leftHandVerticalDirection * -1;
        }

        if (leftHandMovedY >= 5) {
            leftHandVerticalDirection = leftHandVerticalDirection * -1;
        }
    }

    /// <summary>
    /// Mirror of moveLeftHand with the same bounds, driven by its own direction fields.
    /// </summary>
    private void moveRightHand() {

        rightHand.transform.Translate(speed * rightHandHorizontalDirection, speed * rightHandVerticalDirection, 0);
        rightHandMovedX += (speed * rightHandHorizontalDirection);
        rightHandMovedY += (speed * rightHandVerticalDirection);

        //change vertical direction occasionally
        if (UnityEngine.Random.Range(0, 100) > 95) {
            rightHandVerticalDirection = rightHandVerticalDirection * -1;
        }

        if (rightHandMovedX <= -20) {
            rightHandHorizontalDirection = rightHandHorizontalDirection * -1;
        }

        if (rightHandMovedX >= 2) {
            rightHandHorizontalDirection = rightHandHorizontalDirection * -1;
        }

        if (rightHandMovedY <= -5) {
            rightHandVerticalDirection = rightHandVerticalDirection * -1;
        }

        if (rightHandMovedY >= 5) {
            rightHandVerticalDirection = rightHandVerticalDirection * -1;
        }
    }

    private new void Update() {
        if (started == false) {
            return;
        }

        // OverlapPointNonAlloc fills at most the array's length, so only the first two colliders
        // under the point are seen.
        PolygonCollider2D[] hits = new PolygonCollider2D[2]; //No one would have a skin with more than two hitboxes, I hope
        Vector2 vec = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // The cursor must first be over the background layer; outside it, input is ignored for
        // this frame.
        int count = Physics2D.OverlapPointNonAlloc(vec, hits, BGLayer.value);
        if (count <= 0) {

            cursorInGame = false;
        } else {
            cursorInGame = true;
        }

        if (cursorInGame == false) {
            return;

        }

        bool click = false;
        if (Input.GetMouseButtonDown(0)) {
            click = true;
        }

        // The second query reuses the array for the pieces of the figure.
        count = Physics2D.OverlapPointNonAlloc(vec, hits, MiniGameLayer.value);

        if (count > 0) {

            bool bodyHit = false;
            bool saiyanFaceHit = false;
            for (int i = 0; i < count; i++) {
                if (click) {
                    // A hand click ends the game as a miss; the handler must stop here so a head
                    // under the same point, found before or after the hand, cannot also trigger a success.
                    if (hits[i].gameObject == leftHand || hits[i].gameObject == rightHand) {
                        ClickMiss();
                        //this return is important
                        return;
                    }
                }
                // The head outranks the body: a click over overlapping head and body is a win.
                if (hits[i].gameObject == body) {
                    bodyHit = true;
                } else if (hits[i].gameObject == head) {
                    saiyanFaceHit = true;
                }
            }

            if (saiyanFaceHit) {
                if (click) {
                    ClickSuccess();
                } else {
                    MiniGameController.controller.setCursor(CursorController.CursorType.GLOVE_HIGHLIGHT);
                }
            } else if (bodyHit && click) {
                ClickMiss();

            } else {
                MiniGameController.controller.setCursor(CursorController.CursorType.GLOVE);
            }
        } else {
            // Clicks on the background with no part of the figure under them are ignored.
            MiniGameController.controller.setCursor(CursorController.CursorType.GLOVE);
        }
    }

    /// <summary>
    /// Ends the round as a loss. Clearing started first stops later frames from running Update or
    /// FixedUpdate again before exit.
    /// </summary>
    private void ClickMiss() {
        SoundController.controller.playSound("MinigameLose");
        started = false;
        frame.SetActive(false);
        background.SetActive(false);
        head.SetActive(false);
        body.SetActive(false);
        leftHand.SetActive(false);
        rightHand.SetActive(false);

        exitMiss.GetComponent<Image>().enabled = true;
        exitMiss.GetComponent<Animator>().enabled = true;
        exitMiss.GetComponent<Animator>().Play("ExitMiss");
        // Invoke looks the method up by its name, so exit must keep this name.
        Invoke("exit", 0.5f);
    }

    /// <summary>
    /// Same teardown as ClickMiss, but it records the win and plays the hit animation.
    /// </summary>
    private void ClickSuccess() {
        SoundController.controller.playSound("MinigameWin");
        win = true;
        started = false;
        frame.SetActive(false);
        background.SetActive(false);
        head.SetActive(false);
        body.SetActive(false);
        leftHand.SetActive(false);
        rightHand.SetActive(false);
        exitHit.GetComponent<Image>().enabled = true;
        exitHit.GetComponent<Animator>().enabled = true;
        exitHit.GetComponent<Animator>().Play("ExitHit");
        Invoke("exit", 0.5f);
    }

    /// <summary>
    /// Hides both exit overlays, whichever one played, then hands the player, this object and the
    /// outcome to MiniGameController.
    /// </summary>
    private void exit() {
        exitMiss.GetComponent<Image>().enabled = false;
        exitMiss.GetComponent<Animator>().enabled = false;
        exitHit.GetComponent<Image>().enabled = false;
        exitHit.GetComponent<Animator>().enabled = false;
        MiniGameController.controller.gameFinished(player, gameObject, win);
    }
}
