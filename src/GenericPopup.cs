/*
 * Single persistent popup that spreads a newline-separated message across a fixed list of Text
 * rows. The first instance becomes the static controller and survives scene loads, and later
 * copies destroy themselves. show fills the rows and close hides them. Each plays a menu sound and
 * keeps isOpen in step with the canvas.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GenericPopup : MonoBehaviour {
    public static GenericPopup controller;
    public Canvas canvas;
    public Text text;
    public bool isOpen;
    public List<Text> textFields = new List<Text>();

    // Use this for initialization
    void Awake() {
        if (controller == null) {
            DontDestroyOnLoad(gameObject);
            controller = this;
        }
        else {
            Destroy(gameObject);
        }
    }

    public void show(string str) {
        isOpen = true;
        // Lines beyond textFields.Count are dropped, and spare rows are blanked. Example: "A\nB"
        // with three rows gives "A", "B" and an empty third row.
        string[] text = str.Split('\n');
        SoundController.controller.playSound("MenuOpen");
        for (int i=0; i<textFields.Count;i++) {
            if (i < text.Length) {
                textFields[i].text = text[i];
            } else {
                textFields[i].text = string.Empty;
            }
        }
        canvas.enabled = true;
    }

    public void close() {
        SoundController.controller.playSound("MenuClose");
        isOpen = false;
        canvas.enabled = false;
    }
}
