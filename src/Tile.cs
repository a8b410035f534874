/*
 * Represents one grid tile that can hold an object and switches between white, red, green or no
 * highlight, each method leaving at most one highlight active. When a collider tagged Room first
 * overlaps it, the tile becomes a room tile: it moves to the Tile layer, records the room and
 * shifts up. If the object it holds has this tile as its primary tile, that object is placed
 * through ObjectDragHandler. The upgrade button shows on hover only over a DeskSet and opens the
 * color chooser.
 */
using UnityEngine;

public class Tile : MonoBehaviour {
  public GameObject objectInSlot;
  public int index;
  public Room room = null;

  public Canvas canvas;

  public GameObject whiteHighlight;
  public GameObject redHighlight;
  public GameObject greenHighlight;

  public bool roomTile = false;

  public GameObject playerAtTile;

  public GameObject upgradeButton;
  public GameObject upgradeCanvas;

  public UnityEngine.UI.Text text;

  // Use this for initialization
  void Start () {
	}
	
	void FixedUpdate () {
  }

  public void showUpgrade() {
    UIController.controller.showChooseColor(this);
  }

  public void mouseOver() {
    // An empty tile or one holding anything other than a DeskSet leaves the button hidden.
    if(objectInSlot != null) {
      if(objectInSlot.GetComponent<DeskSet>() == null) {
        return;
      }
      upgradeButton.SetActive(true);
    }
  }

  public void mouseExit() {
    upgradeButton.SetActive(false);
  }

  public void highlightWhite() {
    whiteHighlight.SetActive(true);
    redHighlight.SetActive(false);
    greenHighlight.SetActive(false);
  }

  public void highlightGreen() {
    whiteHighlight.SetActive(false);
    redHighlight.SetActive(false);
    greenHighlight.SetActive(true);
  }

  public void highlightRed() {
    whiteHighlight.SetActive(false);
    redHighlight.SetActive(true);
    greenHighlight.SetActive(false);
  }

  public void disableHighlights() {
    whiteHighlight.SetActive(false);
    redHighlight.SetActive(false);
    greenHighlight.SetActive(false);
  }

  public void disableHitBox() {
    GetComponent<BoxCollider2D>().enabled = false;
  }

  void OnTriggerEnter2D (Collider2D coll) {
    // The roomTile check makes this conversion happen once per tile, even if further Room
    // colliders enter.
    if(roomTile == false && coll.gameObject.tag == "Room") {
      roomTile = true;

      gameObject.layer = LayerMask.NameToLayer("Tile");

      room = coll.gameObject.GetComponent<Room>();

      // The tile moves up 4 units in its local space, once, on conversion.
      transform.Translate(0, 4, 0);

      // Multi-tile objects are placed only from their primary tile, so they are placed once rather
      // than once per covered tile.
      if(objectInSlot != null && objectInSlot.GetComponent<SlotObject>().primaryTile == index) {
        ObjectDragHandler.controller.placeObjectOnTile(this, objectInSlot.GetComponent<SlotObject>(), objectInSlot.GetComponent<SlotObject>().tilesUsedByObject);
        objectInSlot.GetComponent<SlotObject>().isOutside = false;
      }
    }
  }
}
