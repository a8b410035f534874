/*
 * Resolves the end of a raid or quit event for one player and shows the result. show hides every
 * result image, restarts the gleam animation, then picks one outcome: Trial, Injury and QuitLose
 * roll against the given chance, while QuitWin and SwatWin always give their single outcome. Each
 * outcome plays its sound (except quitStays), opens the canvas and fills the text around the
 * player's name. It then either sets the player's realEgo to 3 or -3 or removes the player through
 * GameController. close only hides the canvas; the next show resets the images.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwatQuitOutcomeUI : MonoBehaviour {
  public Canvas canvas;

  public Image swatFreeImage;
  public Image swatJailImage;
  public Image swatSurviveImage;
  public Image swatDeathImage;
  public Image swatWinImage;
  public Image quitStaysImage;
  public Image quitLeavesImage;
  public Image quitSuccessImage;

  public GameObject gleam;

  private Player player;

  public Text textField;

  public void show(MedTrialUI.PostEvent postEvent, Player _player, float _chance) {
    // The cast truncates, so a chance of 0.359 becomes 35, and any chance of 1 or more always
    // succeeds.
    int randChance = (int)(_chance * 100);
    // rand is 0..99, and the tests use <, so 0.35 succeeds on 35 of 100 values and 0 never does.
    int rand = Random.Range(0, 100);

    player = _player;

    // Every image is cleared first so only the one enabled by the chosen outcome is visible.
    swatFreeImage.enabled = false;
    swatJailImage.enabled = false;
    swatSurviveImage.enabled = false;
    swatDeathImage.enabled = false;
    quitStaysImage.enabled = false;
    quitLeavesImage.enabled = false;

    swatWinImage.enabled = false;
    quitSuccessImage.enabled = false;

    gleam.GetComponent<Animator>().enabled = true;
    gleam.GetComponent<Image>().enabled = true;
    // Layer -1 and normalized time 0 restart the gleam from its first frame on every show.
    gleam.GetComponent<Animator>().Play("SwatQuitGleam", -1, 0.0f);

    // A postEvent not matched here leaves the canvas state unchanged and shows no result.
    switch(postEvent) {
      case MedTrialUI.PostEvent.Trial:
        if(rand < randChance) {
          swatFree();
        }
        else {
          swatJail();
        }
        break;

      case MedTrialUI.PostEvent.Injury:
        if(rand < randChance) {
          swatSurvive();
        }
        else {
          swatDeath();
        }
        break;

      case MedTrialUI.PostEvent.QuitLose:
        if(rand < randChance) {
          quitStays();
        }
        else {
          quitLeaves();
        }
        break;

      case MedTrialUI.PostEvent.QuitWin:
        quitSuccess();
        break;

      case MedTrialUI.PostEvent.SwatWin:
        swatWin();
        break;
    }
  }

  private void swatFree() {
    SoundController.controller.playSound("ResultGavel");
    canvas.enabled = true;
    setText(Language.getText(Language.Texts.SwatFree1) + player.playerInfo.name + Language.getText(Language.Texts.SwatFree2));
    swatFreeImage.enabled = true;
    // A freed player gets realEgo 3, the same value as surviving and winning.
    player.playerInfo.realEgo = 3.0f;
  }

  private void swatJail() {
    SoundController.controller.playSound("ResultJail");
    canvas.enabled = true;
    setText(Language.getText(Language.Texts.SwatJail1) + player.playerInfo.name + Language.getText(Language.Texts.SwatJail2));
    swatJailImage.enabled = true;
    // Jail, death and leaving all remove the player, with true passed as the second argument.
    GameController.controller.removePlayer(player, true);
  }

  private void swatSurvive() {
    SoundController.controller.playSound("ResultField");
    canvas.enabled = true;
    setText(player.playerInfo.name + Language.getText(Language.Texts.SwatSurvive));
    swatSurviveImage.enabled = true;
    player.playerInfo.realEgo = 3.0f;
  }

  private void swatDeath() {
    SoundController.controller.playSound("ResultGrave");
    canvas.enabled = true;
    setText(Language.getText(Language.Texts.SwatDeath1) + player.playerInfo.name + Language.getText(Language.Texts.SwatDeath2));
    swatDeathImage.enabled = true;
    GameController.controller.removePlayer(player, true);
  }

  /// <summary>
  /// The only outcome that plays no sound.
  /// </summary>
  private void quitStays() {
    canvas.enabled = true;
    setText(Language.getText(Language.Texts.QuitStays1) + player.playerInfo.name + Language.getText(Language.Texts.QuitStays2));
    quitStaysImage.enabled = true;
    player.playerInfo.realEgo = -3.0f;
  }

  private void quitLeaves() {
    SoundController.controller.playSound("ResultCliff");
    canvas.enabled = true;
    setText(Language.getText(Language.Texts.QuitLeaves1) + player.playerInfo.name + Language.getText(Language.Texts.QuitLeaves2));
    quitLeavesImage.enabled = true;
    GameController.controller.removePlayer(player, true);
  }

  private void quitSuccess() {
    SoundController.controller.playSound("ResultRainbow");
    canvas.enabled = true;
    setText(Language.getText(Language.Texts.QuitSuccess1) + player.playerInfo.name + Language.getText(Language.Texts.QuitSuccess2));
    quitSuccessImage.enabled = true;
    player.playerInfo.realEgo = -3.0f;
  }

  private void swatWin() {
    SoundController.controller.playSound("OldFolksResult");
    canvas.enabled = true;
    setText(Language.getText(Language.Texts.SwatWin1) + player.playerInfo.name + Language.getText(Language.Texts.SwatWin2));
    swatWinImage.enabled = true;
    player.playerInfo.realEgo = 3.0f;
  }

  private void setText(string str) {
    textField.text = str;
  }

  /// <summary>
  /// Images and text stay set; show clears them before the next result.
  /// </summary>
  public void close() {
    canvas.enabled = false;
  }
}
