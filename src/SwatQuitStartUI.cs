/*
 * Opens the start prompt for a raid or quit event, showing the player's standing head and body, a
 * message and the matching icon and arrow. Awake keeps the first instance alive across scene loads
 * as the static controller and destroys any later duplicate. isOpen tracks whether the prompt is
 * showing and is cleared by close.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwatQuitStartUI : MonoBehaviour {
  public static SwatQuitStartUI controller;

  public Canvas canvas;
  public Image swatImage;
  public Image quitImage;
  public Image headImage;
  public Image bodyImage;

  public Text textField;

  public GameObject straightArrowLeft;
  public GameObject straightArrowRight;

  public bool isOpen = false;

  private void Awake() {
    if(controller == null) {
      DontDestroyOnLoad(gameObject);
      controller = this;
    }
    else {
      Destroy(gameObject);
    }
  }

  public void show(Player player, string str, bool swat = false) {
    isOpen = true;

    // Raid prompts show the right arrow and quit prompts the left arrow, each with its own alert
    // sound.
    if(swat) {
      SoundController.controller.playSound("SWATAlert");
      straightArrowLeft.SetActive(false);
      straightArrowRight.SetActive(true);
    }
    else {
      SoundController.controller.playSound("BegAlert");
      straightArrowLeft.SetActive(true);
      straightArrowRight.SetActive(false);
    }

    string headPath = Utils.getHeadSpriteSheetName(player.playerInfo.head, Player.AnimationState.Standing);
    // Only the first sprite of each standing sheet is used; if Resources finds no sprites at that
    // path, indexing 0 throws.
    Sprite[] sprites = Resources.LoadAll<Sprite>("npcs/" + headPath);
    headImage.sprite = sprites[0];

    string bodyPath = Utils.getBodySpriteSheetName(player.playerInfo.body, Player.AnimationState.Standing);
    sprites = Resources.LoadAll<Sprite>("npcs/" + bodyPath);
    bodyImage.sprite = sprites[0];

    if(swat) {
      quitImage.enabled = false;
      swatImage.enabled = true;
    }
    else {
      quitImage.enabled = true;
      swatImage.enabled = false;
    }

    textField.text = str;
    canvas.enabled = true;
  }

  public void close() {
    SoundController.controller.playSound("MenuClose");
    isOpen = false;
    canvas.enabled = false;
  }
}
