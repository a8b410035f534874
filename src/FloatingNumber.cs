/*
 * Floating label that shows a plain number, a signed money amount with a dollar sign, or a
 * skill-gain icon for one game type. One of setNumber, setMoneyNumber or showSkillGain must be
 * called to set started. FixedUpdate then lifts the label 0.5 units per fixed step and destroys it
 * after 90 steps, fading the Text on its own GameObject near the end.
 */
using UnityEngine;
using UnityEngine.UI;

public class FloatingNumber : MonoBehaviour {
    public Text text;
    public Text plusMinusText;
    public Image dollarSign;
    public Image fpsIcon;
    public Image rtsIcon;
    public Image mobaIcon;
    public Image fgIcon;
    bool started = false;
    int ticks = 90;
    float alpha = 1.0f;
    // Use this for initialization
    void Start() {

    }

    /// <summary>
    /// Applies the same font to the number and its sign so the two match.
    /// </summary>
    public void setFont(Font font) {
        text.font = font;
        plusMinusText.font = font;
    }

    public void setNumber(string numberString) {
        text.text = numberString;
        started = true;
    }

    /// <summary>
    /// plusMinus is shown in its own Text field, separate from the number, and the dollar icon is
    /// enabled alongside it.
    /// </summary>
    public void setMoneyNumber(string numberString, string plusMinus) {
        text.text = numberString;
        plusMinusText.text = plusMinus;
        plusMinusText.enabled = true;
        dollarSign.enabled = true;
        started = true;
    }

    /// <summary>
    /// Enables one icon and hides the number text. A GameType outside these four cases leaves no
    /// icon visible.
    /// </summary>
    public void showSkillGain(Utils.GameType gameType) {
        switch (gameType) {
            case Utils.GameType.FPS:
                fpsIcon.enabled = true;
                break;
            case Utils.GameType.RTS:
                rtsIcon.enabled = true;
                break;
            case Utils.GameType.MOBA:
                mobaIcon.enabled = true;
                break;
            case Utils.GameType.FG:
                fgIcon.enabled = true;
                break;
        }
        text.enabled = false;
        started = true;
    }

    void FixedUpdate() {
        if (started) {
            transform.Translate(0, 0.5f, 0);
            ticks--;
            // Destroy takes effect at the end of the frame, so the fade block below still runs on
            // this final step.
            if (ticks <= 0) {
                Destroy(gameObject);
            }
            // Example: when ticks reaches 30 alpha is 0.9. By ticks 21 it is about 0, and the
            // label stays invisible until it is destroyed at 0.
            if (ticks <= 30) {
                alpha -= 0.1f;
                Color color = new Color(1f, 1f, 1f, alpha);
                GetComponent<Text>().color = color;
            }
        }
    }
}
