/*
 * Tooltip showing the income bonus on hover, computed from fame with Bank's formula, hidden on
 * exit.
 */
using UnityEngine;

public class BoostText : MonoBehaviour
{
    public void hover()
    {
        float nextMoneyBoost = (Game.current.fame / 100f) * 0.1f;
        string description = "Income bonus " + (nextMoneyBoost * 100f).ToString() + "%";
        ToolTip.controller.showToolTip(description, 150, 10f);
    }

    public void hoverExit()
    {
        ToolTip.controller.hideToolTip();
    }
}
