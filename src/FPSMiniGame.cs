/*
 * Runs a timed shooting gallery mini game. Start turns the spawn bounds into world coordinates and
 * begins a round. start resets the side flags and plays the Intro animation; introFinished then
 * opens the frame, schedules spawns and the deadline, and raises started. While started,
 * FixedUpdate drains the timer, spawns up to two blue guys and one red guy on distinct sides, and
 * times out as a miss. Update hit-tests the cursor: clicking the red guy wins, and clicking a blue
 * guy or empty game area loses. Both endings destroy the spawned guys, play an exit animation and
 * report through exit half a second later.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class FPSMiniGame: MiniGame {
    // ------------------------------------------------------------------------
    // GameObjects
    // ------------------------------------------------------------------------    
    public GameObject frame;
    public GameObject background;
    public Image timerImage;
    public GameObject exitHit;
    public GameObject exitMiss;
    public Transform guyHolder;
    /// <summary>
    /// Live spawned guys. FixedUpdate caps them at two blue and one red, and Update classifies hits
    /// by membership in these lists.
    /// </summary>
    public List<GameObject> blueGuys = new List<GameObject>();
    public List<GameObject> redGuys = new List<GameObject>();

    // ------------------------------------------------------------------------
    // Layermasks
    // ------------------------------------------------------------------------    
    public LayerMask BGLayer;
    public LayerMask MiniGameLayer;

    //Lenght of playtime
    public float playTime = 2;
    private float endTime;

    /// <summary>
    /// Spawn bounds, entered relative to this object and made absolute in Start.
    /// </summary>
    public float xLeft;
    public float xRight;
    public float yTop;
    public float yBottom;
    /// <summary>
    /// Upper limit for side spawns, offset the same way in Start.
    /// </summary>
    private float yAngleTop = 10;

    /// <summary>
    /// One flag per side, shared by blue and red guys, so each side takes at most one guy until
    /// start clears them.
    /// </summary>
    private bool hasBlueGuyLeft = false;
    private bool hasBlueGuyRight = false;
    private bool hasBlueGuyTop = false;
    private bool hasBlueGuyBottom = false;
    private float spawnStart;
    private float spawnRedguyTime;

    private bool started = false;

    // ------------------------------------------------------------------------
    //  Achievements
    // ------------------------------------------------------------------------    
    private bool win = false;

    // Use this for initialization
    private void Start() {
        // These add the position to the stored value, so running them twice would shift the bounds
        // twice.
        xLeft = transform.position.x + xLeft;
        xRight = transform.position.x + xRight;
        yBottom = transform.position.y + yBottom;
        yTop = transform.position.y + yTop;
        yAngleTop = transform.position.y + yAngleTop;
        // A round begins as soon as the object starts, so the intro plays right away.
        start();
    }

    public void start(Player _player) {
        player = _player;
        start();
    }
    public void start() {
        win = false;
        hasBlueGuyLeft = false;
        hasBlueGuyRight = false;
        hasBlueGuyTop = false;
        hasBlueGuyBottom = false;
        started = false;

        background.SetActive(true);
        background.GetComponent<Animator>().enabled = true;
        background.GetComponent<Animator>().SetInteger("GameType", (int)Utils.GameType.FPS);
        background.GetComponent<Animator>().SetInteger("SubGameNumber", 0);
        background.GetComponent<Animator>().Play("Intro");
        frame.SetActive(false);

        // Pushes the blue spawn time far ahead; introFinished sets the real value.
        spawnStart = Time.time + 1000;
    }

    private void OnClick() {
    }

    public override void introFinished() {
        frame.SetActive(true);
        spawnStart = Time.time + 0.2f;
        // The red guy is due between 0.2 and 0.6 s after the intro, and blue spawns may begin
        // after 0.2 s.
        spawnRedguyTime = Time.time + UnityEngine.Random.Range(0.2f, 0.6f);
        endTime = Time.time + playTime;
        started = true;
    }

    private void FixedUpdate() {
        if (started == false) {
            return;
        }
        float timeLeft = endTime - Time.time;
        float percentLeft = timeLeft / playTime;
        timerImage.fillAmount = percentLeft;

        // After spawnStart, each tick with fewer than two blue guys has a 9 in 100 chance (91 to
        // 99 out of 0 to 99) to add one.
        if (Time.time > spawnStart && blueGuys.Count < 2) {
            if (UnityEngine.Random.Range(0, 100) > 90) {
                spawnGuy(false);
            }
        }

        // Only one red guy per round, because the list is cleared only when the round ends.
        if (Time.time > spawnRedguyTime && redGuys.Count < 1) {
            spawnGuy(true);
        }

        if (Time.time > endTime) {
            ClickMiss();
        }
    }

    private new void Update() {
        if (started == false) {
            return;
        }

        bool click = false;
        if (Input.GetMouseButtonDown(0)) {
            click = true;
        }

        PolygonCollider2D[] hits = new PolygonCollider2D[2]; //No one would have a skin with more than two hitboxes, I hope
        Vector2 vec = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        int count = Physics2D.OverlapPointNonAlloc(vec, hits, BGLayer.value);
        if (count <= 0) {
            cursorInGame = false;
        } else {
            cursorInGame = true;
        }

        if (cursorInGame == false) {
            return;
        }

        count = Physics2D.OverlapPointNonAlloc(vec, hits, MiniGameLayer.value);
        if (count > 0) {
            // A blue guy anywhere among the hits takes precedence, so a click where blue overlaps
            // red counts as a miss; otherwise the first hit is used.
            PolygonCollider2D hit = hits[0];
            for (int i = 0; i < count; i++) {
                if (blueGuys.Contains(hits[i].gameObject)) {
                    hit = hits[i];
                    break;
                }
            }


            // Colliders on this layer that are neither blue nor red leave the cursor unchanged and
            // ignore clicks.
            if (blueGuys.Contains(hit.gameObject)) {
                if (click) {
                    ClickMiss();
                } else {
                    MouseOverBlueGuy(hit.gameObject);
                }
            } else if (redGuys.Contains(hit.gameObject)) {
                if (click) {
                    ClickSuccess();
                } else {
                    MouseOverRedGuy(hit.gameObject);
                }
            }
        } else if (cursorInGame) {
            if (click) {
                ClickMiss();
            } else {
                MiniGameController.controller.setCursor(CursorController.CursorType.CROSSHAIR_WHITE);

            }
        }
    }

    private void spawnRedGuy() {
        List<int> possibilities = new List<int>(new[] { 0, 1, 2, 3 });
        int which = possibilities[UnityEngine.Random.Range(0, possibilities.Count)];
    }

    /// <summary>
    /// Spawns one guy on a random free side: 0 is bottom, 1 left, 2 right and 3 top. Red guys use
    /// the Red prefabs but share the side flags with blue ones.
    /// </summary>
    private void spawnGuy(bool badGuy) {
        GameObject guy = null;
        float x = xLeft;
        float y = 0;
        string bluePath = "BlueGuy";
        string blueAnglePath = "BlueGuyAngle";

        List<int> possibilities = new List<int>(new[] { 0, 1, 2, 3 });

        if (badGuy == false) {
            bluePath = "BlueGuy";
            blueAnglePath = "BlueGuyAngle";
        } else {
            bluePath = "RedGuy";
            blueAnglePath = "RedGuyAngle";
        }

        // Under FixedUpdate's limits, at most three sides are taken after start, so at least one
        // choice remains for the pick below.
        if (hasBlueGuyTop) {
            possibilities.Remove(3);
        }
        if (hasBlueGuyRight) {
            possibilities.Remove(2);
        }
        if (hasBlueGuyLeft) {
            possibilities.Remove(1);
        }
        if (hasBlueGuyBottom) {
            possibilities.Remove(0);
        }
        // Range(0, Count) excludes Count, so every remaining side is equally likely.
        int which = possibilities[UnityEngine.Random.Range(0, possibilities.Count)];

        switch (which) {
            case 3:
                // Top guys use the straight prefab turned 180 degrees about z and get a random x
                // along yTop.
                guy = Instantiate(Resources.Load("UI/" + bluePath), guyHolder, true) as GameObject;
                guy.transform.localEulerAngles = new Vector3(0, 0, 180);
                y = yTop;
                x = UnityEngine.Random.Range(xLeft, xRight);
                hasBlueGuyTop = true;
                break;
            case 2:
                hasBlueGuyRight = true;
                guy = Instantiate(Resources.Load("UI/" + blueAnglePath), guyHolder, true) as GameObject;
                // Right guys mirror the angled prefab by turning it 180 degrees about y and sit 17
                // units outside xRight. Their y is random between yBottom and yAngleTop, capped at
                // 10.
                guy.transform.localEulerAngles = new Vector3(0, 180, 0);
                x = xRight + 17;
                y = UnityEngine.Random.Range(yBottom, yAngleTop);
                if (y > 10) {
                    y = 10;
                }
                break;
            case 1:
                hasBlueGuyLeft = true;
                guy = Instantiate(Resources.Load("UI/" + blueAnglePath), guyHolder, true) as GameObject;
                // Left guys use the angled prefab unturned, 17 units outside xLeft.
                x = xLeft - 17;
                y = UnityEngine.Random.Range(yBottom, yAngleTop);
                if (y > 10) {
                    y = 10;
                }
                break;
            case 0:
                // Bottom guys stand upright along yBottom at a random x.
                guy = Instantiate(Resources.Load("UI/" + bluePath), guyHolder, true) as GameObject;
                y = yBottom;
                x = UnityEngine.Random.Range(xLeft, xRight);
                hasBlueGuyBottom = true;
                break;
            default:
                return;
        }

        guy.transform.position = new Vector3(x, y, 0);
        if (badGuy == false) {
            // Sibling order sets the draw order under a Canvas: blue guys go last so they render
            // in front, and the red guy goes first so it renders behind.
            guy.transform.SetAsLastSibling();
            blueGuys.Add(guy);
        } else {
            guy.transform.SetAsFirstSibling();
            redGuys.Add(guy);
        }
    }

    /// <summary>
    /// Ends the round as a loss. It destroys every spawned guy and empties both lists, so the spawn
    /// caps in FixedUpdate start from zero next round.
    /// </summary>
    private void ClickMiss() {
        SoundController.controller.playSound("MinigameLose");
        started = false;
        frame.SetActive(false);
        background.SetActive(false);
        foreach (GameObject guy in blueGuys) {
            Destroy(guy);
        }
        blueGuys.Clear();
        foreach (GameObject guy in redGuys) {
            Destroy(guy);
        }
        redGuys.Clear();

        exitMiss.GetComponent<Image>().enabled = true;
        exitMiss.GetComponent<Animator>().enabled = true;
        exitMiss.GetComponent<Animator>().Play("ExitMiss");
        // Invoke finds exit by name, so the method must keep that name.
        Invoke("exit", 0.5f);
    }

    /// <summary>
    /// The red crosshair warns that clicking here loses.
    /// </summary>
    private void MouseOverBlueGuy(GameObject blueGuy) {

        MiniGameController.controller.setCursor(CursorController.CursorType.CROSSHAIR_RED);
    }

    private void MouseExitBlueGuy() {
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
        foreach (GameObject guy in blueGuys) {
            Destroy(guy);
        }
        blueGuys.Clear();
        foreach (GameObject guy in redGuys) {
            Destroy(guy);
        }
        redGuys.Clear();
        exitHit.GetComponent<Image>().enabled = true;
        exitHit.GetComponent<Animator>().enabled = true;
        exitHit.GetComponent<Animator>().Play("ExitHit");
        Invoke("exit", 0.5f);
    }

    /// <summary>
    /// Hides both exit overlays, whichever one played, then reports the player, this object and the
    /// result.
    /// </summary>
    private void exit() {
        exitMiss.GetComponent<Image>().enabled = false;
        exitMiss.GetComponent<Animator>().enabled = false;
        exitHit.GetComponent<Image>().enabled = false;
        exitHit.GetComponent<Animator>().enabled = false;

        MiniGameController.controller.gameFinished(player, gameObject, win);
    }

    /// <summary>
    /// The green crosshair marks the winning target.
    /// </summary>
    private void MouseOverRedGuy(GameObject redGuy) {

        MiniGameController.controller.setCursor(CursorController.CursorType.CROSSHAIR_GREEN);

    }
}
