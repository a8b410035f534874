/*
 * Shows a singleton-style popup that announces a newly unlocked region. The first instance to wake
 * becomes the static controller, and any later instance destroys its own GameObject, so callers
 * reach it through RegionUnlockUI.controller. show sets the trophy sprite, the message and a bonus
 * badge for the given region, plays a sound and enables the canvas. close plays a sound, reports
 * back through the callback that show stored, then hides the canvas. Each region maps to a fixed
 * contest whose medalsToUnlock value is written into the message.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

public class RegionUnlockUI : MonoBehaviour {


    public static RegionUnlockUI controller;

    public Canvas canvas;
    public Text text;
    public Image trophy;
    public Transform bonusHolder;

    /// <summary>
    /// Badge prefab spawned under bonusHolder by the latest show; the Asia case spawns none.
    /// </summary>
    GameObject unlockObject;

    /// <summary>
    /// Stored by show and invoked with true by close, so close relies on show having run first.
    /// </summary>
    Action<bool> callback;

    void Awake() {
        if(controller == null) {
            controller = this;
        }
        else {
            Destroy(this.gameObject);
        }
    }

    public void show(Utils.Unlocks region, Action<bool> _callback) {
        callback = _callback;

        SoundController.controller.playSound("MenuOpen");

        // Clears badges left by an earlier show so that only the current region's badge remains.
        foreach(Transform t in bonusHolder) {
            Destroy(t.gameObject);
        }

        Destroy(unlockObject);

        Contest c;
        // Example: Europe loads trophy 3, reads the Paris contest's medalsToUnlock, spawns Bonus4x
        // and says up to 4 players. A region not listed here leaves the sprite and text from the
        // previous call.
        switch (region) {
            case Utils.Unlocks.Africa:
                trophy.sprite = SpriteLoader.loader.getSprite("contest-UI-big-trophy-1");
                c = GameController.controller.contests[Contest.ContestID.Cairo].GetComponent<Contest>();
                unlockObject = Instantiate(Resources.Load("UI/Bonus2x"), bonusHolder, false) as GameObject;
                text.text = "CONGRATULATIONS! YOU HAVE UNLOCKED A NEW REGION, EARN " + c.medalsToUnlock + " MEDALS TO ADVANCE TO THE BRONZE CUP CHAMPIONSHIP!\n\nYOU CAN NOW SEND UP TO 2 PLAYERS TO TOURNAMENTS.";
                break;
            case Utils.Unlocks.Australia:
                trophy.sprite = SpriteLoader.loader.getSprite("contest-UI-big-trophy-2");
                c = GameController.controller.contests[Contest.ContestID.Sydney].GetComponent<Contest>();
                unlockObject = Instantiate(Resources.Load("UI/Bonus3x"), bonusHolder, false) as GameObject;
                text.text = "CONGRATULATIONS! YOU HAVE UNLOCKED A NEW REGION, EARN " + c.medalsToUnlock + " MEDALS TO ADVANCE TO THE SILVER CUP CHAMPIONSHIP!\n\nYOU CAN NOW SEND UP TO 3 PLAYERS TO TOURNAMENTS.";
                break;
            case Utils.Unlocks.Europe:
                trophy.sprite = SpriteLoader.loader.getSprite("contest-UI-big-trophy-3");
                c = GameController.controller.contests[Contest.ContestID.Paris].GetComponent<Contest>();
                unlockObject = Instantiate(Resources.Load("UI/Bonus4x"), bonusHolder, false) as GameObject;
                text.text = "CONGRATULATIONS! YOU HAVE UNLOCKED A NEW REGION, EARN " + c.medalsToUnlock + " MEDALS TO ADVANCE TO THE GOLD CUP CHAMPIONSHIP!\n\nYOU CAN NOW SEND UP TO 4 PLAYERS TO TOURNAMENTS.";
                break;
            case Utils.Unlocks.America:
                trophy.sprite = SpriteLoader.loader.getSprite("contest-UI-big-trophy-4");
                c = GameController.controller.contests[Contest.ContestID.NewYorkCity].GetComponent<Contest>();
                unlockObject = Instantiate(Resources.Load("UI/Bonus5x"), bonusHolder, false) as GameObject;
                text.text = "CONGRATULATIONS! YOU HAVE UNLOCKED A NEW REGION, EARN " + c.medalsToUnlock + " MEDALS TO ADVANCE TO THE PLATINUM CUP CHAMPIONSHIP!\n\nYOU CAN NOW SEND UP TO 5 PLAYERS TO TOURNAMENTS.";
                break;
            // Asia spawns no badge, so after the clearing above the holder stays empty, and its
            // text gives no player count.
            case Utils.Unlocks.Asia:
                trophy.sprite = SpriteLoader.loader.getSprite("contest-UI-big-trophy-5");
                c = GameController.controller.contests[Contest.ContestID.Tokyo].GetComponent<Contest>();
                text.text = "CONGRATULATIONS! YOU HAVE UNLOCKED A NEW REGION, EARN " + c.medalsToUnlock + " MEDALS TO ADVANCE TO THE NUCLEAR CUP CHAMPIONSHIP!";
                break;
        }
        canvas.enabled = true;
    }

    public void close() {
        SoundController.controller.playSound("MenuClose");
        // The callback runs before the canvas is hidden.
        callback(true);
        canvas.enabled = false;
    }
}
