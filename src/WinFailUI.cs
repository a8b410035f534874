/*
 * Shows and closes the win and lose screens after a contest and decides what follows: bonus
 * unlocks, a cutscene that has not yet played, ending the tournament, or rechecking world-map
 * unlocks. Each show method pauses automatic contests. It is a single instance kept across scene
 * loads, and any later copy destroys itself.
 */
using UnityEngine;

public class WinFailUI : MonoBehaviour {
    public TournamentController tournamentController;
    public WorldMapController worldMapController;
    public BonusUI bonusUI;
    public ScoutBonusUI scoutBonusUI;
    public GameObject autoWinUI, manualWinUI, loseUI;

    public static WinFailUI controller;
    
    void Awake() {
        if (controller == null)
        {
            DontDestroyOnLoad(gameObject);
            controller = this;
        }
        else
            Destroy(gameObject);
    }
    
    public void showAutoWin(Contest contest, int stars)
    {
        // Only the automatic win sets uiOrDragActive, which blocks the UIController openers that
        // check it.
        UIController.controller.uiOrDragActive = true;
        GameController.controller.autoContestsPaused = true;

        autoWinUI.SetActive(true);
        autoWinUI.GetComponent<AutoWinUI>().show(contest, stars);
    }

    public void closeAutoWin()
    {
        autoWinUI.SetActive(false);
        bonusUI.checkAndShowUnlocks(true);
    }

    public void showManualWin(Contest contest, int stars, float winTime)
    {
        GameController.controller.autoContestsPaused = true;
        manualWinUI.SetActive(true);
        manualWinUI.GetComponent<ManualWinUI>().show(contest, stars, winTime);
    }

    public void closeManualWin(Contest contest)
    {
        manualWinUI.SetActive(false);

        bool cutscene = false;
        // Unlocks are checked right away when the contest's cutscene is missing from
        // cutscenesPlayed or has already played. Only a known cutscene that has not yet played
        // starts instead, and endTournament is told which of the two paths ran.
        if((!Game.current.cutscenesPlayed.ContainsKey(contest.cutscene))||Game.current.cutscenesPlayed[contest.cutscene])
        {
            checkUnlocks();
        }else
        {
            cutscene = true;
            Tutorial.controller.startCutScene(contest.cutscene);
        }
        tournamentController.endTournament(cutscene);
    }

    public void checkUnlocks()
    {
        //unpause sounds
        NightHandler.controller.unpauseSounds();
        bonusUI.checkAndShowUnlocks(true);
    }

    public void showLose(Contest contest, bool auto = true)
    {
        GameController.controller.autoContestsPaused = true;
        loseUI.SetActive(true);
        loseUI.GetComponent<LoseUI>().show(contest, auto);
        // Fame is taken as soon as the lose screen opens, by the contest's fameLoss amount.
        Bank.bank.takeFame(contest.fameLoss);
    }

    public void closeLose(bool auto = true)
    {
        //if the lose ui was opened via manual lose then return
        if(!auto)
        {
            tournamentController.endTournament(false);
        }
        // For both manual and automatic losses, the screen closes, automatic contests resume and
        // world-map wins and unlocks are rechecked.
        loseUI.SetActive(false);
        GameController.controller.autoContestsPaused = false;
        worldMapController.checkWinsAndUnlocks();
    }
}
