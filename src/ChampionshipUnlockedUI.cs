/*
 * Popup announcing a newly unlocked contest. The yes button closes it through UIController and
 * opens the world map; the no button only closes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChampionshipUnlockedUI : MonoBehaviour
{
	public Canvas canvas;
	public Image locationImage;
    public Image trophyImage;
    public Text contestText;

	public void show(Contest contest) {
        string loc = contest.contestLocationSprite;
        // The first space-separated word of the sprite name is dropped and the rest is
        // upper-cased. A name like X New Town gives IN NEW TOWN, and a single word gives just IN.
        string[] locationArray = loc.Split(' ');
        string locString = "";
        for (int i = 1; i < locationArray.Length; i++) {
            locString += " " + locationArray[i];
        }

        contestText.text = "IN" + locString.ToUpper();
        trophyImage.sprite = SpriteLoader.loader.getSprite(contest.trophyName);
        locationImage.sprite = SpriteLoader.loader.getSprite(contest.contestLocationSprite);
		canvas.enabled = true;
	}

	public void yesButton() {
		UIController.controller.closeChampionshipUnlockedUI();
		GameController.controller.showWorldMap();
	}

	public void noButton() {
		UIController.controller.closeChampionshipUnlockedUI();
	}

	public void close() {
		canvas.enabled = false;
	}
}
