/*
 * Shows a single tooltip at the mouse with given text and size, using a singleton that survives
 * scene loads and destroys later duplicates. showToolTip converts the mouse position from screen
 * to world coordinates with the main camera and enables the canvas; hideToolTip only disables it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToolTip : MonoBehaviour {
  public static ToolTip controller;

  public Text text;

  private void Awake() {
    if(controller == null) {
      DontDestroyOnLoad(gameObject);
      controller = this;
    }
    else {
      Destroy(gameObject);
    }
  }

  public void showToolTip(string _text, float width, float height) {
    text.text = _text;
    setSize(width, height);
    transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    GetComponent<Canvas>().enabled = true;
  }

  public void hideToolTip() {
    GetComponent<Canvas>().enabled = false;
  }

  /// <summary>
  /// The canvas and the text get the same width and height, so the text area fills the tooltip
  /// exactly.
  /// </summary>
  private void setSize(float width, float height) {
    RectTransform rectTransform = GetComponent<Canvas>().GetComponent(typeof(RectTransform)) as RectTransform;
    rectTransform.sizeDelta = new Vector2(width, height);

    rectTransform = text.gameObject.GetComponent(typeof(RectTransform)) as RectTransform;
    rectTransform.sizeDelta = new Vector2(width, height);
  }

  // Use this for initialization
  void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
