/*
 * Shows the result of an automatically won contest and pays out in the same call: it lights one
 * star image per star, picks the reward tier for that star count, credits money and fame, records
 * the win and saves. Closing hands control back to winFailUI and, during the tutorial, to the
 * tutorial step.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AutoWinUI : MonoBehaviour
{
    public WorldMapController worldMapController;
    public WinFailUI winFailUI;
    public List<Image> stars = new List<Image>();
    public GameObject gleam;
    public Image trophyImage;
    public Image contestBG;
    public Text contestName;
    public Text moneyRewardText;
    public Text fameRewardText;
    int moneyReward;
    int fameReward;

    public void show(Contest contest, int numStars)
    {
        SoundController.controller.playSound("MenuOpen");
        trophyImage.sprite = SpriteLoader.loader.getSprite(contest.trophyName);
        for (int i = 0; i < numStars; i++)
        {
            stars[i].enabled = true;
        }
        for (int i = numStars; i < stars.Count; i++)
        {
            stars[i].enabled = false;
        }
        // Star count picks the reward tier; e.g. numStars 2 pays moneyReward2 and fameReward2, and
        // anything outside 1 to 3 pays nothing.
        switch (numStars)
        {
            case 1:
                moneyReward = contest.moneyReward1;
                fameReward = contest.fameReward1;
                break;
            case 2:
                moneyReward = contest.moneyReward2;
                fameReward = contest.fameReward2;
                break;
            case 3:
                moneyReward = contest.moneyReward3;
                fameReward = contest.fameReward3;
                break;
            default:
                moneyReward = 0;
                fameReward = 0;
                break;
        }
        Bank.bank.giveMoney(moneyReward);
        Bank.bank.giveFame(fameReward);
        // Checked before registerStarWin below, so it sees the journal as it was before this win:
        // the medal is given only when no star win was recorded for this contest.
        if (!Game.current.journal.contestStarWins.ContainsKey(contest.contestID) || Game.current.journal.contestStarWins[contest.contestID] <= 0)
        {
            Bank.bank.giveMedals(1);
        }
        moneyRewardText.text = moneyReward.ToString();
        fameRewardText.text = fameReward.ToString();
        contestName.text = contest.contestLocationSprite.ToUpper();
        contestBG.sprite = SpriteLoader.loader.getSprite(contest.contestLocationSprite + "-s");
        gleam.GetComponent<Animator>().enabled = true;
        gleam.GetComponent<Image>().enabled = true;
        gleam.GetComponent<Animator>().Play("AutoWinGleam", -1, 0f);

        SoundController.controller.playSound("AutomatedTournamentWin");
        Game.current.journal.registerStarWin(contest.contestID, numStars);
        // The map's win and unlock state is refreshed only while the map is open.
        if (worldMapController.isOpen)
        {
            worldMapController.checkWinsAndUnlocks();
        }
        SaveLoad.Save();
    }

    public void close()
    {
        SoundController.controller.playSound("MenuClose");
        winFailUI.closeAutoWin();
        if (Tutorial.enabled)
        {
            Tutorial.controller.closedAutoWinUI();
        }
    }
}
