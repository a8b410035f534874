/*
 * Shows a rising achievement popup. setValues fills in the title, text and trophy; FixedUpdate
 * then moves the popup up 0.5 per tick, starts fading it after 90 ticks and destroys it once alpha
 * reaches 0, about 100 ticks later.
 */
using UnityEngine;
using UnityEngine.UI;


public class FloatingAchievement: MonoBehaviour {
    public Text text;
    public Image trophyImage;

    private bool started = false;
    private Image currentImage;
    private CanvasGroup canvasGroup;
    private int ticksBeforeFade = 90;
    private float alpha = 1;


    // Use this for initialization
    private void Start() {
        canvasGroup = GetComponent<CanvasGroup>();
    }

    public void setValues(Achievements.Award award) {

        string value = Achievements.getAchievementDescription(award);
        // Splits at the first dash: "Title - Text" gives splitIndex 5, first "Title" and second
        // "Text". A description without a dash makes Substring throw.
        int splitIndex = value.IndexOf("-") - 1;
        string first = value.Substring(0, splitIndex);
        string second = value.Substring(splitIndex + 2, value.Length - (splitIndex + 2));
        value = value.Replace(" - ", "\n");
        text.text = "<color=#FFFF00>" + first + "</color>\n" + second;

        trophyImage.sprite = SpriteLoader.loader.getSprite(Achievements.getAchievementSprite(award));

        started = true;
    }

    // Update is called once per frame
    private void FixedUpdate() {
        if (started == true) {
            transform.Translate(0, 0.5f, 0);
            ticksBeforeFade--;
            if (ticksBeforeFade <= 0) {
                alpha -= 0.01f;
                Color color = text.color;
                color.a = alpha;
                text.color = color;
                canvasGroup.alpha = alpha;

                if (alpha <= 0) {
                    Destroy(gameObject);
                }
            }
        }
    }
}
