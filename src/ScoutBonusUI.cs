using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Reward screen that raises the scouting level and shows old stars plus the new upgrade stars.
/// </summary>
public class ScoutBonusUI : MonoBehaviour
{
    public Canvas canvas;
    public WorldMapController worldMap;
    public GameObject gleam;
    public GameObject scoutID;
	public Transform starHolder;
    private List<GameObject> stars = new List<GameObject>();

    /// <summary>
    /// Remembered from checkUpgrade so close() knows whether to run the world map check.
    /// </summary>
    private bool checkWorldMap = true;

    //Called from ScoutSearchUI to check that fame amounts allow bonus
    public bool checkUpgrade(bool _checkWorldMap = true)
    {
        checkWorldMap = _checkWorldMap;
        int nextUnlockFame = Utils.getFameForScoutUnlock(Game.current.scoutLevel + 1);
        // A negative unlock fame is treated as no further level to unlock.
        if (Game.current.fame >= nextUnlockFame && nextUnlockFame >= 0)
        {
            show(1);
            return true;
        }
        else
        {
            //Resume any paused contests and resume control
            GameController.controller.autoContestsPaused = false;
            UIController.controller.uiOrDragActive = false;

            //Make sure world map checks we got enough fame and money to travel on close
            if (checkWorldMap)
            {
                worldMap.checkWinsAndUnlocks();
            }
            return false;
        }
    }

    public void show(int scoutIncrease)
    {
        int prevScouting = Game.current.scoutLevel;
        // Level 8 is treated as the cap; the screen closes without granting anything.
        if (prevScouting >= 8)
        {
            // Already at maximum scouting, should never get here
            close();
            return;
        }

        SoundController.controller.playSound("BonusReward");

        //Add Stars
        for (int i = 0; i < prevScouting + 1; i++)
        {
            GameObject obj = Instantiate(Resources.Load("UI/ScoutingStar"), starHolder, false) as GameObject;
            stars.Add(obj);
        }

        //Add Locked Stars
        for (int i = 0; i < scoutIncrease; i++)
        {
            GameObject obj = Instantiate(Resources.Load("UI/ScoutingStarUpgrade"), starHolder, false) as GameObject;
            stars.Add(obj);
        }

        // The level is raised when the screen opens, not when it is dismissed.
        Game.current.scoutLevel += scoutIncrease;

        gleam.GetComponent<Image>().enabled = true;
        gleam.GetComponent<Animator>().enabled = true;
        gleam.GetComponent<Animator>().Play("ScoutingBonusGleam", -1, 0);
        canvas.enabled = true;

        scoutID.GetComponent<Image>().enabled = true;
        scoutID.GetComponent<Animator>().enabled = true;
        scoutID.GetComponent<Animator>().Play("ScoutingIDUpgradeAnimation", -1, 0);

        RecruitUI.controller.boostCandidates();
    }

    public void close()
    {
        UIController.controller.uiOrDragActive = false;
        SoundController.controller.playSound("MenuClose");
        canvas.enabled = false;

        gleam.GetComponent<Image>().enabled = false;
        gleam.GetComponent<Animator>().enabled = false;

        scoutID.GetComponent<Image>().enabled = false;
        scoutID.GetComponent<Animator>().enabled = false;

        // Star objects are rebuilt on every show, so they must be destroyed here to avoid
        // stacking.
        foreach (GameObject star in stars)
        {
            Destroy(star);
        }
        stars.Clear();

        //Resume any paused contests
        GameController.controller.autoContestsPaused = false;

        //Make sure world map checks we got enough fame and money to travel on close
        if (checkWorldMap)
        {
            worldMap.checkWinsAndUnlocks();
        }
    }
}
