/*
 * Runs the title screen: it logs the version, shows the tutorial toggle only when save files
 * exist, and loops the title music at half volume. startNewGame and loadGame stop that music, so
 * Start must have run first. A new game goes to the tutorial only when both tutorialEnabled and
 * the tutorial argument are true; otherwise it shows the loading screen, activates the game object
 * and starts a new game.
 */
using UnityEngine;

public class TitleScreen : MonoBehaviour {
  public Canvas canvas;
  public GameObject game;
  public GameController gameController;
  public GameObject tutorialToggle;

  public string version;

  public bool tutorialEnabled = false;

  public UnityEngine.UI.Text versionText;

  private AudioSource sound;

	// Use this for initialization
	void Start () {
    Logger.Log("******************************************************");
    Logger.Log("* GAME VERSION " + version + " STARTED");
    Logger.Log("******************************************************");

    if(SaveLoad.getNumSaves() > 0) {
      // With no saves the toggle stays hidden, so tutorialEnabled keeps its default unless set
      // elsewhere.
      tutorialToggle.SetActive(true);
    }

    versionText.text = "VERSION " + version;

    sound = SoundController.controller.startSound("TitleScreenLoop", true);
    sound.volume = 0.5f;
  }

  public void startNewGame(bool tutorial = true) {
    sound.Stop();
    OptionsMenu.controller.close();
    // Passing tutorial false skips the tutorial even when the toggle has enabled it.
    if(tutorialEnabled && tutorial) {
      canvas.enabled = false;
      Tutorial.controller.startTutorial();
    }
    else {
      Tutorial.controller.hide();
      LoadingScreen.controller.show();
      game.SetActive(true);
      gameController.newGame(true);
      canvas.enabled = false;
    }
  }

  public void loadGame(int saveIndex) {
    sound.Stop();
    LoadingScreen.controller.show();
    game.SetActive(true);
    // The game object is activated before SaveLoad.Load, so the loaded state has the game scene to
    // fill.
    canvas.enabled = false;
    SaveLoad.Load(saveIndex);
  }

  public void exitGame() {
    Application.Quit();
  }

  public void enableDisableTutorial () {
    tutorialEnabled = !tutorialEnabled;
  }
}
