/*
 * Runs the world map screen: opening and closing it, scrolling the map within bounds, and
 * revealing regions and contests as the current game progresses. show() disables drag handlers,
 * sets isOpen and calls checkWinsAndUnlocks, which starts at most one region reveal per call,
 * refreshes contest location buttons and may start one medal dialogue. A reveal is a chain:
 * unlockRegion sets panTarget and panCam, Update moves the map until it is within 5 units,
 * cameraFinishedPan starts the fog animation and enables that region's buttons, and one second
 * later regionUnlockFinished hides the fog and opens RegionUnlockUI, whose close callback clears
 * unlockingRegion. scrollMap sets per-step offsets that FixedUpdate applies and clamps to the
 * bounds computed by init.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class WorldMapController : MonoBehaviour {
    /// <summary>
    /// The first instance to run Awake stores itself here, and any later instance destroys its own
    /// GameObject.
    /// </summary>
    public static WorldMapController controller;

    public ChampionshipUnlockedUI championshipUnlockedUI;


    public Canvas canvas;

    public Transform map;

    public GameObject mapHolder;

    /// <summary>
    /// Filled by init from locationButtons, so before init runs the setTournament methods find no
    /// entries and do nothing.
    /// </summary>
    public Dictionary<Contest.ContestID, GameObject> locationButtonsDict = new Dictionary<Contest.ContestID, GameObject>();

    public ContestEntryUI contestEntry;

    public ContestLockedUI contestLockedUI;

    public Image mapImage;

    /// <summary>
    /// A region counts as not yet revealed while its fog object is active; checkWinsAndUnlocks uses
    /// this to pick which region to reveal.
    /// </summary>
    public GameObject fogAfrica;
    public GameObject fogAustralia;
    public GameObject fogEurope;
    public GameObject fogAmerica;
    public GameObject fogAsia;

    public GameObject land;
    public GameObject landCharred;

    /// <summary>
    /// Enabled when a region is revealed: region1 is Africa, region2 Australia, region3 Europe,
    /// region4 America and region5 Asia, as cameraFinishedPan and unlockRegionsFromSave map them.
    /// </summary>
    public List<GameObject> region1Buttons;
    public List<GameObject> region2Buttons;
    public List<GameObject> region3Buttons;
    public List<GameObject> region4Buttons;
    public List<GameObject> region5Buttons;

    /// <summary>
    /// Applied once per FixedUpdate, so map speed follows the fixed physics rate rather than the
    /// frame rate.
    /// </summary>
    public float scrollSpeed = 1;

    /// <summary>
    /// Callers pass these as integers, so the declaration order fixes the numbers: LEFT is 0, RIGHT
    /// 1, UP 2, DOWN 3, the diagonals 4 to 7, and NONE 8.
    /// </summary>
    enum Direction { LEFT, RIGHT, UP, DOWN, LEFTUP, LEFTDOWN, RIGHTUP, RIGHTDOWN, NONE }
    enum Location { Sydney, Stockholm }

    /// <summary>
    /// Offsets set by scrollMap and applied to the map in FixedUpdate; Update zeroes them every
    /// frame unless a button scroll is active.
    /// </summary>
    float scrollX = 0;
    float scrollY = 0;

    /// <summary>
    /// All start at zero, so until init runs FixedUpdate pins the map at the origin.
    /// </summary>
    float minX;
    float minY;
    float maxX;
    float maxY;

    /// <summary>
    /// While true, scrollMap accepts input and FixedUpdate forces the game to stay paused.
    /// </summary>
    public bool isOpen;

    public List<GameObject> locationButtons = new List<GameObject>();
    public GameObject hireButton;

    //when region unlocked, this is true
    //when the "you unlocked region" menu is closed, set this to false
    public bool unlockingRegion = false;

    /// <summary>
    /// The region in the current reveal chain; cameraFinishedPan, regionUnlockFinished and
    /// showRegionUnlockUI each read it after unlockRegion sets it.
    /// </summary>
    Utils.Unlocks regionBeingUnlocked;
    /// <summary>
    /// While panCam is true, Update moves the map toward panTarget and scrollMap ignores all input.
    /// </summary>
    bool panCam;
    float panX;
    float panY;
    Vector3 panTarget;

    bool mouseDown = false;

    /// <summary>
    /// Set by a button scroll and cleared by stopScroll; while set, Update neither zeroes the
    /// offsets nor reads WASD, so the button's direction keeps going across frames.
    /// </summary>
    bool isScrolling;




	void Awake ()
    {
        if (controller == null)
            controller = this;
        else
            Destroy(gameObject);
	}


	void Start ()
    {
		
	}

    /// <summary>
    /// Bounds are half the difference between the map image size and the camera view. Example: a
    /// 2000x1000 image, orthographic size 270 and aspect 16/9 give a view of 960x540, so x is kept
    /// within ±520 and y within ±230.
    /// </summary>
    public void init()
    {
        Camera c = Camera.main;
        RectTransform mapRect = mapImage.GetComponent<RectTransform>();
        float camHeight = 2f * c.orthographicSize;
        float camWidth = camHeight * c.aspect;

        float imageWidth = mapRect.rect.width;
        float imageHeight = mapRect.rect.height;

        float extraWidth = (imageWidth / 2) - (camWidth / 2);
        float extraHeight = (imageHeight / 2) - (camHeight / 2);
        minX = -extraWidth;
        maxX = extraWidth;
        minY = -extraHeight;
        maxY = extraHeight;

        // Places this controller's own transform at the map's x, with y and z at zero.
        transform.position = new Vector3(map.transform.position.x, 0, 0);

        // Each button's contestID must be a key in GameController's contests, because the lookup
        // also links that contest back to its button.
        foreach (GameObject obj in locationButtons)
        {
            Contest.ContestID id = obj.GetComponent<LocationButton>().contestID;
            locationButtonsDict[id] = obj;
            GameController.controller.contests[id].GetComponent<Contest>().locationButton = obj.GetComponent<LocationButton>();
        }
    }


    /// <summary>
    /// Pans at 150 units per second (2.5 per frame at 60 fps). It stops once within 5 units,
    /// without snapping to the exact target, and then runs the next step of the reveal.
    /// </summary>
    void Update()
    {
        if (panCam)
        {
            float step = 150 * Time.deltaTime;
            map.position = Vector3.MoveTowards(map.position, panTarget, step);

            var distance = Vector3.Distance(panTarget, map.position);

            if (distance < 5)
            {
                panCam = false;
                cameraFinishedPan();
            }
        }

        // Offsets are rebuilt from the keys every frame, so held keys combine: W plus A gives
        // scrollY = -scrollSpeed and scrollX = +scrollSpeed, and releasing all keys stops the map.
        if (!isScrolling)
        {
            scrollY = 0;
            scrollX = 0;

            if (Input.GetKey(KeyCode.W))
                scrollMap((int)Direction.UP, true);
            if (Input.GetKey(KeyCode.S))
                scrollMap((int)Direction.DOWN, true);
            if (Input.GetKey(KeyCode.A))
                scrollMap((int)Direction.LEFT, true);
            if (Input.GetKey(KeyCode.D))
                scrollMap((int)Direction.RIGHT, true);
        }
            
    }


    /// <summary>
    /// Reasserts the pause every fixed step while the map is open, so anything that unpauses the
    /// game in the meantime is overridden.
    /// </summary>
    void FixedUpdate ()
    {
        if (isOpen && GameController.controller != null)
        {
            GameController.controller.gamePaused = true;
        }

        // Translate works in the map's local space by default, while the clamps below test and set
        // world position; each axis is clamped on its own.
        map.Translate(scrollX, scrollY, 0);

        if (map.position.x < minX)
        {
            map.position = new Vector3(minX, map.position.y, map.position.z);
        }
        else if (map.position.x > maxX)
        {
            map.position = new Vector3(maxX, map.position.y, map.position.z);
        }

        if (map.position.y < minY)
        {
            map.position = new Vector3(map.position.x, minY, map.position.z);
        }
        else if (map.position.y > maxY)
        {
            map.position = new Vector3(map.position.x, maxY, map.position.z);
        }
    }


    /// <summary>
    /// Does nothing for contests with no registered button.
    /// </summary>
    public void setTournamentStarted(Contest.ContestID contestID)
    {
        if (locationButtonsDict.ContainsKey(contestID))
        {
            locationButtonsDict[contestID].GetComponent<LocationButton>().contestStarted();
        }
    }

    public void setTournamentEnded(Contest.ContestID contestID)
    {
        if (locationButtonsDict.ContainsKey(contestID))
        {
            locationButtonsDict[contestID].GetComponent<LocationButton>().contestEnded();
        }
    }

    /// <summary>
    /// A call with one integer binds to this overload rather than the one with an optional
    /// parameter, so it always counts as a button scroll.
    /// </summary>
    public void scrollMap(int _direction)
    {
        scrollMap(_direction, false);
    }

    //directions: 0 = left, 1 = right, 2 = up, 3 = down
    public void scrollMap(int _direction, bool fromKey = false)
    {
        //disable manual scrolling during tutorial
        if ((Tutorial.enabled && Tutorial.mapScrollDisabled) || panCam || !isOpen)
            return;

        // Only button scrolls latch isScrolling; key scrolls depend on Update resetting the
        // offsets each frame.
        if (!fromKey)
            isScrolling = true;

        // The map moves opposite to the view direction, so LEFT gives a positive scrollX. Straight
        // directions set one axis and leave the other as it was; NONE and out-of-range values
        // change nothing.
        switch ((Direction)_direction)
        {
            case Direction.LEFT:
                scrollX = scrollSpeed;
                break;
            case Direction.RIGHT:
                scrollX = -scrollSpeed;
                break;
            case Direction.UP:
                scrollY = -scrollSpeed;
                break;
            case Direction.DOWN:
                scrollY = scrollSpeed;
                break;
            case Direction.LEFTUP:
                scrollY = -scrollSpeed;
                scrollX = scrollSpeed;
                break;
            case Direction.LEFTDOWN:
                scrollY = scrollSpeed;
                scrollX = scrollSpeed;
                break;
            case Direction.RIGHTUP:
                scrollY = -scrollSpeed;
                scrollX = -scrollSpeed;
                break;
            case Direction.RIGHTDOWN:
                scrollY = scrollSpeed;
                scrollX = -scrollSpeed;
                break;
        }
    }

    /// <summary>
    /// Clears both axes whatever the direction, so releasing any one scroll button stops all button
    /// scrolling.
    /// </summary>
    public void stopScroll(int _direction)
    {
        isScrolling = false;

        scrollX = 0;
        scrollY = 0;
    }

    public void chooseLocation(int _location)
    {
    }

    public void checkWinsAndUnlocks()
    {
        //There is an order for checking unlocks.
        //Regions unlock in order, but only one at a time

        //REGION CHECK
        if (Game.current.unlocks[Utils.Unlocks.Europe] && fogEurope.activeSelf)
        {
            // The else-if chain reveals at most one region per call, in the fixed order Europe,
            // Asia, Australia, Africa, America; further regions wait for a later call.
            unlockRegion(Utils.Unlocks.Europe);
        }
        else if (Game.current.unlocks[Utils.Unlocks.Asia] && fogAsia.activeSelf)
        {
            unlockRegion(Utils.Unlocks.Asia);
        }
        else if (Game.current.unlocks[Utils.Unlocks.Australia] && fogAustralia.activeSelf)
        {
            unlockRegion(Utils.Unlocks.Australia);
        }
        else if (Game.current.unlocks[Utils.Unlocks.Africa] && fogAfrica.activeSelf)
        {
            unlockRegion(Utils.Unlocks.Africa);
        }
        else if (Game.current.unlocks[Utils.Unlocks.America] && fogAmerica.activeSelf)
        {
            unlockRegion(Utils.Unlocks.America);
        }


        //CONTEST CHECK
        foreach(KeyValuePair<Contest.ContestID, GameObject> contestitem in GameController.controller.contests)
        {
            // Every contest is checked on every call, so a button's state always follows the saved
            // fame, medals, trophies and wins.
            Contest c = contestitem.Value.GetComponent<Contest>();

            // Both Kim phase contests are skipped entirely and their buttons are never touched
            // here.
            if (c.contestID == Contest.ContestID.KimPhase1 || c.contestID == Contest.ContestID.KimPhase2)
                continue;

            // The final contest depends only on trophies and whether the game is beaten: its
            // button's parent is hidden once beaten, unlocked at 6 or more trophies, and shown but
            // not unlocked at 5. Below 5 it is left as it was.
            if (c.contestID == Contest.ContestID.KimFinal)
            {

                if (Game.current.gameBeaten)
                {
                    c.locationButton.transform.parent.gameObject.SetActive(false);
                }
                else if (Game.current.trophies >= 6)
                {
                    c.locationButton.transform.parent.gameObject.SetActive(true);
                    c.locationButton.setUnlocked(c.automated);

                    c.unlocked = true;
                }
                else if (Game.current.trophies >= 5)
                {
                    c.locationButton.transform.parent.gameObject.SetActive(true);
                }


            }
            else if (!c.unlocked && Game.current.fame >= c.fameToUnlock && Game.current.medals >= c.medalsToUnlock)
            {
                // Both the fame and the medal thresholds must be met. Setting unlocked means this
                // branch and the championship popup fire only once per contest.
                c.locationButton.setUnlocked(c.automated);

                c.unlocked = true;
                c.locationButton.gameObject.SetActive(true);


                if (!c.automated)
                {
                    UIController.controller.showChampionshipUnlockedUI(c);
                }
            }
            else if (!c.unlocked && c.automated)
            {
                // An automated contest that is still locked gets its locked look refreshed on
                // every check.
                c.locationButton.setLocked();
            }

            // A recorded win shows the medal icon for the stored value. Otherwise each unlocked,
            // non-automated contest without a win overwrites champAlertID, so the last one
            // iterated wins.
            if (c.unlocked)
            {
                if (Game.current.journal.contestStarWins.ContainsKey(c.contestID))
                {
                    c.locationButton.showMedalIcon(c, Game.current.journal.contestStarWins[c.contestID]);
                }
                else if (!c.automated)
                {
                    c.locationButton.setUnlocked(c.automated);
                    c.locationButton.gameObject.SetActive(true);
                    Game.current.champAlertID = contestitem.Key;
                }
                else
                {
                    c.locationButton.setUnlocked(c.automated);
                    c.locationButton.gameObject.SetActive(true);
                }

            }
        }

        // Each milestone fires only when medals equals it exactly and lastMedalDialogue is lower.
        // Going from 5 to 7 medals between checks skips Medals6 for good, and at most one dialogue
        // starts per call.
        if (Game.current.lastMedalDialogue < 3 && Game.current.medals == 3)
        {
            Game.current.lastMedalDialogue = 3;
            DialogueController.controller.startDialogueSequence("Medals3");
        }
        else if (Game.current.lastMedalDialogue < 6 && Game.current.medals == 6)
        {
            Game.current.lastMedalDialogue = 6;
            DialogueController.controller.startDialogueSequence("Medals6");
        }
        else if (Game.current.lastMedalDialogue < 8 && Game.current.medals == 8)
        {
            Game.current.lastMedalDialogue = 8;
            DialogueController.controller.startDialogueSequence("Medals8");
        }
        else if (Game.current.lastMedalDialogue < 10 && Game.current.medals == 10)
        {
            Game.current.lastMedalDialogue = 10;
            DialogueController.controller.startDialogueSequence("Medals10");
        }
        else if (Game.current.lastMedalDialogue < 11 && Game.current.medals == 11)
        {
            Game.current.lastMedalDialogue = 11;
            DialogueController.controller.startDialogueSequence("Medals11");
        }
        else if (Game.current.lastMedalDialogue < 14 && Game.current.medals == 14)
        {
            Game.current.lastMedalDialogue = 14;
            DialogueController.controller.startDialogueSequence("Medals14");
        }
        else if (Game.current.lastMedalDialogue < 17 && Game.current.medals == 17)
        {
            Game.current.lastMedalDialogue = 17;
            DialogueController.controller.startDialogueSequence("Medals17");
        }
        else if (Game.current.lastMedalDialogue < 19 && Game.current.medals == 19)
        {
            Game.current.lastMedalDialogue = 19;
            DialogueController.controller.startDialogueSequence("Medals19");
        }
        else if (Game.current.lastMedalDialogue < 21 && Game.current.medals == 21)
        {
            Game.current.lastMedalDialogue = 21;
            DialogueController.controller.startDialogueSequence("Medals21");
        }
        else if (Game.current.lastMedalDialogue < 23 && Game.current.medals == 23)
        {
            Game.current.lastMedalDialogue = 23;
            DialogueController.controller.startDialogueSequence("Medals23");
        }
        else if (Game.current.lastMedalDialogue < 25 && Game.current.medals == 25)
        {
            Game.current.lastMedalDialogue = 25;
            DialogueController.controller.startDialogueSequence("Medals25");
        }
        else if (Game.current.lastMedalDialogue < 30 && Game.current.medals == 30)
        {
            Game.current.lastMedalDialogue = 30;
            DialogueController.controller.startDialogueSequence("Medals30");
        }
        else if (Game.current.lastMedalDialogue < 35 && Game.current.medals == 35)
        {
            Game.current.lastMedalDialogue = 35;
            DialogueController.controller.startDialogueSequence("Medals35");
        }
    }

    /// <summary>
    /// Besides setting up the pan, Europe, Australia and America grant the 4x, 3x and 5x bonus
    /// unlocks, and Asia registers the WorldWarrior achievement. Any other value changes no flags,
    /// but panTarget is still rebuilt from the previous panX and panY.
    /// </summary>
    public void unlockRegion(Utils.Unlocks regionUnlock)
    {
        regionBeingUnlocked = regionUnlock;

        switch (regionUnlock)
        {
            case Utils.Unlocks.Europe:
                unlockingRegion = true;
                panCam = true;
                panX = 180;
                panY = -90;
                Game.current.unlocks[Utils.Unlocks.Bonus4x] = true;
                break;
            case Utils.Unlocks.Asia:
                unlockingRegion = true;
                panCam = true;
                panX = 140;
                panY = -5;
                Achievements.registerAchievement(Achievements.Award.WorldWarrior);
                break;
            case Utils.Unlocks.Australia:
                unlockingRegion = true;
                panCam = true;
                panX = 90;
                panY = 108;
                Game.current.unlocks[Utils.Unlocks.Bonus3x] = true;
                break;
            case Utils.Unlocks.Africa:
                unlockingRegion = true;
                panCam = true;
                panX = 180;
                panY = 25;
                break;
            case Utils.Unlocks.America:
                unlockingRegion = true;
                panCam = true;
                panX = -180;
                panY = -5;
                Game.current.unlocks[Utils.Unlocks.Bonus5x] = true;
                break;
        }

        // The map's position, not the camera's, is moved to this point, so the values are map
        // offsets.
        panTarget = new Vector3(panX, panY, 0);
    }

    /// <summary>
    /// The fog stays active while its UnlockAnim child animates, and the region's buttons appear
    /// right away.
    /// </summary>
    public void cameraFinishedPan()
    {
        switch (regionBeingUnlocked)
        {
            case Utils.Unlocks.Europe:
                fogEurope.transform.Find("UnlockAnim").GetComponent<Animator>().enabled = true;
                foreach (GameObject obj in region3Buttons)
                {
                    obj.SetActive(true);
                }
                break;
            case Utils.Unlocks.Asia:
                fogAsia.transform.Find("UnlockAnim").GetComponent<Animator>().enabled = true;
                foreach (GameObject obj in region5Buttons)
                {
                    obj.SetActive(true);
                }
                break;
            case Utils.Unlocks.Australia:
                fogAustralia.transform.Find("UnlockAnim").GetComponent<Animator>().enabled = true;
                foreach (GameObject obj in region2Buttons)
                {
                    obj.SetActive(true);
                }
                break;
            case Utils.Unlocks.Africa:
                fogAfrica.transform.Find("UnlockAnim").GetComponent<Animator>().enabled = true;
                foreach (GameObject obj in region1Buttons)
                {
                    obj.SetActive(true);
                }
                break;
            case Utils.Unlocks.America:
                fogAmerica.transform.Find("UnlockAnim").GetComponent<Animator>().enabled = true;
                foreach (GameObject obj in region4Buttons)
                {
                    obj.SetActive(true);
                }
                break;
        }

        SoundController.controller.playSound("NewRegion");



        // Invoke finds the method by name, so renaming regionUnlockFinished would silently stop
        // the fog from being hidden and the dialog from opening.
        Invoke("regionUnlockFinished", 1);
    }



    /// <summary>
    /// Instant version of the reveal, for a loaded game: there is no pan, animation, sound or
    /// dialog, and every unlocked region is applied at once instead of one per call.
    /// </summary>
    public void unlockRegionsFromSave()
    {
        if (Game.current.unlocks[Utils.Unlocks.Europe])
        {
            fogEurope.SetActive(false);
            foreach (GameObject obj in region3Buttons)
            {
                obj.SetActive(true);
            }
        }
        if (Game.current.unlocks[Utils.Unlocks.Asia])
        {
            fogAsia.SetActive(false);
            foreach (GameObject obj in region5Buttons)
            {
                obj.SetActive(true);
            }
        }
        if (Game.current.unlocks[Utils.Unlocks.Australia])
        {
            fogAustralia.SetActive(false);
            foreach (GameObject obj in region2Buttons)
            {
                obj.SetActive(true);
            }
        }
        if (Game.current.unlocks[Utils.Unlocks.Africa])
        {
            fogAfrica.SetActive(false);
            foreach (GameObject obj in region1Buttons)
            {
                obj.SetActive(true);
            }
        }
        if (Game.current.unlocks[Utils.Unlocks.America])
        {
            fogAmerica.SetActive(false);
            foreach (GameObject obj in region4Buttons)
            {
                obj.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Hiding the fog also marks the region as revealed for later calls to checkWinsAndUnlocks.
    /// </summary>
    public void regionUnlockFinished()
    {
        switch (regionBeingUnlocked)
        {
            case Utils.Unlocks.Europe:
                fogEurope.SetActive(false);
                break;
            case Utils.Unlocks.Asia:
                fogAsia.SetActive(false);
                break;
            case Utils.Unlocks.Australia:
                fogAustralia.SetActive(false);
                break;
            case Utils.Unlocks.Africa:
                fogAfrica.SetActive(false);
                break;
            case Utils.Unlocks.America:
                fogAmerica.SetActive(false);
                break;
        }

        showRegionUnlockUI();
    }

    void showRegionUnlockUI()
    {
        // RegionUnlockUI calls closedRegionUnlockUI when it closes; the bool passed back is
        // ignored.
        RegionUnlockUI.controller.show(regionBeingUnlocked, closedRegionUnlockUI);
    }

    public void closedRegionUnlockUI(bool p)
    {
        // This ends the reveal chain that unlockRegion started.
        unlockingRegion = false;
    }



    /// <summary>
    /// Closes both contest dialogs without changing whether the map itself is open.
    /// </summary>
    public void closeUIs()
    {
        contestEntry.close();
        contestLockedUI.close();
    }

    /// <summary>
    /// Drag handlers and the hire button are turned off and isOpen is set before the unlock check,
    /// so a reveal triggered there can pan and accept input.
    /// </summary>
    public void show()
    {
        if (Game.current.gameBeaten)
        {
            land.SetActive(false);
            landCharred.SetActive(true);
        }

        // These static flags are shared by every drag handler, so all dragging stays off until
        // hide turns it back on.
        NewDragHandler.isEnabled = false;
        ObjectDragHandler.isEnabled = false;
        hireButton.SetActive(false);
        isOpen = true;

        checkWinsAndUnlocks();

        contestEntry.close(true);
        mapHolder.SetActive(true);
        canvas.enabled = true;

        mouseDown = false;
    }

    /// <summary>
    /// Passing false keeps the game paused; the same flag is passed on to contestEntry.close.
    /// </summary>
    public void hide(bool unpause = true)
    {
        isOpen = false;
        NewDragHandler.isEnabled = true;
        ObjectDragHandler.isEnabled = true;
        hireButton.SetActive(true);
        canvas.enabled = false;
        mapHolder.SetActive(false);
        contestEntry.close(unpause);

        //fix to open gamePaused from dialogue
        if (unpause)
            GameController.controller.gamePaused = false;
    }
}
