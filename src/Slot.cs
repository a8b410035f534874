/*
 * Forwards highlight requests to the SlotObject on the object held in this slot, so objectInSlot
 * must be set before any call.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slot : MonoBehaviour {
  public GameObject objectInSlot;

  public void highlightGreen() {
    objectInSlot.GetComponent<SlotObject>().highlightGreen();
  }

  public void highlightRed() {
    objectInSlot.GetComponent<SlotObject>().highlightRed();
  }

  public void disableHighlights() {
    objectInSlot.GetComponent<SlotObject>().disableHighlights();
  }

}
