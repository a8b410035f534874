/*
 * Singleton HUD logic for the map and home buttons, player count, champion alert and player
 * portraits. updateHUD writes the player count over a capacity of two per room. It shows the
 * champion alert with the contest's trophy sprite while that contest is unlocked, has no star win
 * recorded, and the game is unbeaten. Portraits are registered with addPortrait and removePortrait
 * in call order. Pressing Tab opens the player UI for the portrait after currentPortrait, wrapping
 * to the first. currentPortrait changes only through setCurrentPortrait.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HudController : MonoBehaviour {
    public static HudController controller;

    public GameObject mapButton;
    public GameObject homeButton;
    public GameObject button1;
    public GameObject button2;
    public GameObject button3;

    public GameObject fpsCounter;

    public Text playerCountText;

    public GameObject champAlert;

    private GameObject currentPortrait;
    /// <summary>
    /// Kept in registration order. That order decides which player Tab selects next.
    /// </summary>
    private List<GameObject> portraits = new List<GameObject>();



    // Use this for initialization
    void Awake () {
        if (controller == null) {
            controller = this;
        }
        else {
            Destroy(gameObject);
        }
	}

	// Use this for initialization
	void Start () {
		
	}

    public void setMapAsHomeButton() {
    }

    public void resetMapButton() {
    }

    /// <summary>
    /// Exactly one of the map and home buttons is active after either of these calls.
    /// </summary>
    public void showWorldMapButton() {
        homeButton.SetActive(false);
        mapButton.SetActive(true);
    }

    public void showHomeButton() {
        homeButton.SetActive(true);
        mapButton.SetActive(false);
    }

    public void updateHUD() {
        // Example: 3 players and 2 rooms gives "3/4".
        playerCountText.text = Game.current.players.Count.ToString() + "/" + (HouseController.controller.rooms.Count * 2).ToString();

        // champAlertID is used as an index into the contests list, and a key in contestStarWins
        // marks the contest as already won.
        if(!Game.current.journal.contestStarWins.ContainsKey(Game.current.champAlertID) && GameController.controller.contests[Game.current.champAlertID].GetComponent<Contest>().unlocked && !Game.current.gameBeaten) {
            string spriteName = GameController.controller.contests[Game.current.champAlertID].GetComponent<Contest>().trophyName;
            champAlert.GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(spriteName);
            champAlert.SetActive(true);
        } else {
            champAlert.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the world map first, then triggers the contest's location button as if it were
    /// clicked.
    /// </summary>
    public void clickChampAlert() {
        GameController.controller.showWorldMap();
        Contest contest = GameController.controller.contests[Game.current.champAlertID].GetComponent<Contest>();
        contest.locationButton.click();
    }

    public void setCurrentPortrait(GameObject portrait) {
        currentPortrait = portrait;
    }

    public void showPortrait(int index) {
        // An index at or past the end of the list is ignored, so Tab with no portraits does
        // nothing.
        if (portraits.Count > index) {
            Player player = portraits[index].GetComponent<Portrait>().player;
            UIController.controller.showPlayerUI(player);
        }
    }

    public void addPortrait(GameObject portrait) {
        portraits.Add(portrait);
    }

    public void removePortrait(GameObject portrait) {
        portraits.Remove(portrait);
    }

    // Update is called once per frame
    void Update () {
		if(Input.GetKeyDown(KeyCode.Tab)) {
            int portraitIndex = 0;
            if (currentPortrait != null) {
                // Example: with portraits [A, B, C] and current C at index 2, 3 is not below 3, so
                // it wraps to 0. A current portrait missing from the list gives -1, which also
                // selects index 0.
                int index = portraits.FindIndex(a => a == currentPortrait);
                if (index + 1 < portraits.Count) {
                    portraitIndex = index + 1;
                } else {
                    portraitIndex = 0;
                }
            } else {
                portraitIndex = 0;
            }
            showPortrait(portraitIndex);
        }
	}
}
