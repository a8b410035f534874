/*
 * Balance panel for editing the current save: show() copies money, fame, medals and skill gain
 * speed into the fields, and setValues() writes them back. The slider and its text field mirror
 * each other through the two update methods.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class BalanceUI : MonoBehaviour
{
    public Canvas canvas;
    public InputField moneyField;
    public InputField fameField;
    public InputField medalsField;
    public Slider skillIncreaseSlider;
    public InputField skillIncreaseField;

    public void updateSkillIncrease()
    {
        string skillIncreaseText = skillIncreaseField.text;
        int skillIncrease = 0;
        // Text that is not a whole number leaves the slider unchanged.
        if (Int32.TryParse(skillIncreaseText, out skillIncrease))
        {
            skillIncreaseSlider.value = int.Parse(skillIncreaseText);
        }
    }

    public void enableUnlocks()
    {
        Array unlocks = Enum.GetValues(typeof(Utils.Unlocks));
        foreach(Utils.Unlocks val in unlocks)
        {
            Game.current.unlocks[val] = true;
        }
    }

    public void updateSkillIncreaseSlider()
    {
        int val = (int)skillIncreaseSlider.value;
        skillIncreaseField.text = val.ToString();
    }

    public void setValues()
    {
        // Money and fame are added to the current totals through Bank, while medals are
        // overwritten; int.Parse throws if a field is not a whole number.
        Bank.bank.giveMoney(int.Parse(moneyField.text));
        Bank.bank.giveFame(int.Parse(fameField.text));
        Game.current.medals = int.Parse(medalsField.text);
        // The slider holds the inverse speed as a percentage: 200 gives 1 / 2 = 0.5, and show()
        // reverses it, 0.5 giving 200.
        SkillHandler.controller.skillGainSped = 1f / (skillIncreaseSlider.value / 100f);
        Bank.bank.updateText();
    }

    public void show()
    {
        moneyField.text = ((int)Game.current.money).ToString();
        fameField.text = Game.current.fame.ToString();
        medalsField.text = Game.current.medals.ToString();
        skillIncreaseSlider.value = (1 / SkillHandler.controller.skillGainSped) * 100;
        updateSkillIncreaseSlider();
        canvas.enabled = true;
    }

    public void boostPlayers()
    {
        foreach(KeyValuePair<string, PlayerInfo> nextPlayer in Game.current.players)
        {
            nextPlayer.Value.skills[Utils.GameType.FPS] = 12000;
            nextPlayer.Value.skills[Utils.GameType.FG] = 12000;
            nextPlayer.Value.skills[Utils.GameType.MOBA] = 12000;
            nextPlayer.Value.skills[Utils.GameType.RTS] = 12000;
        }
    }

    public void close()
    {
        canvas.enabled = false;
    }
}
