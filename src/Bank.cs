/*
 * Singleton that owns changes to the save's money, fame, medals and trophies and keeps the HUD
 * text in step. Each give method adds to Game.current and then registers any threshold achievement
 * not yet earned; fame changes also refresh the income-bonus label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bank : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance; later instances destroy their GameObject and stop.
    /// </summary>
    public static Bank bank;
    public Text moneyText;
    public Text moneyBoostText;
    public Text fameText;
    public Text medalsText;
    public Text trophiesText;

    void Awake()
    {
        if (bank == null)
        {
            bank = this;
        }
        else
        {
            Destroy(this.gameObject);
            return;
        }
    }

    // Use this for initialization
    void Start()
    {
        // Money is formatted with two decimals, since it can hold fractions from the float
        // overload of giveMoney.
        moneyText.text = Game.current.money.ToString("F2");
        fameText.text = Game.current.fame.ToString();
        // Income bonus grows by 0.1 per 100 fame and is shown as a percentage, so fame 200 gives
        // 0.2, shown as about +20%.
        float nextMoneyBoost = (Game.current.fame / 100f) * 0.1f;
        moneyBoostText.text = "(+" + (nextMoneyBoost * 100f).ToString() + "%)";
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void updateText()
    {
        moneyText.text = Game.current.money.ToString("F2");
        fameText.text = Game.current.fame.ToString();
        medalsText.text = Game.current.medals.ToString();
        float nextMoneyBoost = (Game.current.fame / 100f) * 0.1f;
        moneyBoostText.text = "(+" + (nextMoneyBoost * 100f).ToString() + "%)";
    }

    public void giveMoney(int num)
    {
        Game.current.money += num;
        moneyText.text = Game.current.money.ToString("F2");
        // Each threshold is checked against the new total, so one large payment can earn several
        // awards at once; an award already held is skipped.
        if (!Game.current.achievements[Achievements.Award.SideJob] && Game.current.money >= 300f)
            Achievements.registerAchievement(Achievements.Award.SideJob);
        if (!Game.current.achievements[Achievements.Award.Sponsored] && Game.current.money >= 5000f)
            Achievements.registerAchievement(Achievements.Award.Sponsored);
        if (!Game.current.achievements[Achievements.Award.FatStacks] && Game.current.money >= 100000f)
            Achievements.registerAchievement(Achievements.Award.FatStacks);
    }

    /// <summary>
    /// Float twin of the int overload, with the same achievement thresholds.
    /// </summary>
    public void giveMoney(float num)
    {
        Game.current.money += num;
        moneyText.text = Game.current.money.ToString("F2");
        if (!Game.current.achievements[Achievements.Award.SideJob] && Game.current.money >= 300f)
            Achievements.registerAchievement(Achievements.Award.SideJob);
        if (!Game.current.achievements[Achievements.Award.Sponsored] && Game.current.money >= 5000f)
            Achievements.registerAchievement(Achievements.Award.Sponsored);
        if (!Game.current.achievements[Achievements.Award.FatStacks] && Game.current.money >= 100000f)
            Achievements.registerAchievement(Achievements.Award.FatStacks);
    }

    public void giveFame(int num)
    {
        Game.current.fame += num;
        fameText.text = Game.current.fame.ToString();
        float nextMoneyBoost = (Game.current.fame / 100f) * 0.1f;
        moneyBoostText.text = "(+" + (nextMoneyBoost * 100f).ToString() + "%)";
        if (!Game.current.achievements[Achievements.Award.Scrub] && Game.current.fame >= 150)
            Achievements.registerAchievement(Achievements.Award.Scrub);
        if (!Game.current.achievements[Achievements.Award.LocalHero] && Game.current.fame >= 500)
            Achievements.registerAchievement(Achievements.Award.LocalHero);
        if (!Game.current.achievements[Achievements.Award.Narcisist] && Game.current.fame >= 5000)
            Achievements.registerAchievement(Achievements.Award.Narcisist);
        // The tutorial is told about every fame gain while it is enabled.
        if (Tutorial.enabled)
        {
            Tutorial.controller.earnedFame();
        }
    }

    /// <summary>
    /// Only the stored count changes; medalsText is refreshed by updateText.
    /// </summary>
    public void giveMedals(int num)
    {
        Game.current.medals += num;
    }

    public void giveTrophies(int num)
    {
        Game.current.trophies += num;
        if (!Game.current.achievements[Achievements.Award.TheChamp] && Game.current.trophies >= 6)
            Achievements.registerAchievement(Achievements.Award.TheChamp);
    }

    /// <summary>
    /// Fame is clamped at zero; the income-bonus label is not refreshed here.
    /// </summary>
    public void takeFame(int num)
    {
        Game.current.fame -= num;
        if (Game.current.fame < 0)
        {
            Game.current.fame = 0;
        }
        fameText.text = Game.current.fame.ToString();
    }

    public bool takeMoney(int num)
    {
        // A cost larger than the balance changes nothing and returns false; an exact balance is
        // allowed and leaves zero.
        if (num > Game.current.money)
        {
            return false;
        }
        else
        {
            Game.current.money -= num;
            moneyText.text = Game.current.money.ToString("F2");
            return true;
        }
    }
}
