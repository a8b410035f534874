/*
 * Single shared dialog that shows either a Yes/No confirmation or an OK alert, and reports the
 * outcome through a stored Action<bool>. The show methods configure the buttons and text;
 * yesButton, noButton, hide and close hide the canvas and deliver the answer.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public class AlertUI : MonoBehaviour
{
	/// <summary>
	/// Set by the first instance to wake; any later instance destroys its own GameObject.
	/// </summary>
	public static AlertUI controller;
    public Canvas canvas;
    public Image confirmBase;
    public Image alertBase;
    public Text text;
    public GameObject yesButtonObj;
    public GameObject noButtonObj;
    public GameObject okButtonObj;
    private Action<bool> callback;
    /// <summary>
    /// The answer close() gives: false for a confirmation, so dismissing counts as No, and true for
    /// an alert with a callback, so dismissing counts as OK.
    /// </summary>
    private bool trueOnClose;

    private void Awake()
	{
		if (controller == null)
		{
			controller = this;
		}
		else
		{
			Destroy(gameObject);
		}
	}

    public void showConfirm(string str, Action<bool> _callback)
    {
        SoundController.controller.playSound("MenuOpen");
        confirmBase.enabled = true;
        alertBase.enabled = false;
        okButtonObj.SetActive(false);
        yesButtonObj.SetActive(true);
        noButtonObj.SetActive(true);
		callback = _callback;
        // The message is upper-cased before display, so callers can pass mixed case.
        text.text = str.ToUpper();
        trueOnClose = false;
		canvas.enabled = true;
    }

    public void showAlert(string str, Action<bool> _callback)
    {
        SoundController.controller.playSound("MenuOpen");
        confirmBase.enabled = false;
        alertBase.enabled = true;
        okButtonObj.SetActive(true);
        yesButtonObj.SetActive(false);
        noButtonObj.SetActive(false);
        text.text = str.ToUpper();
        callback = _callback;
        trueOnClose = true;
        canvas.enabled = true;
    }

    /// <summary>
    /// Shows an OK alert without touching callback or trueOnClose.
    /// </summary>
    public void showAlert(string str)
    {
        SoundController.controller.playSound("MenuOpen");
        confirmBase.enabled = false;
        alertBase.enabled = true;
        okButtonObj.SetActive(true);
        yesButtonObj.SetActive(false);
        noButtonObj.SetActive(false);
        text.text = str.ToUpper();
        canvas.enabled = true;
    }

    public void yesButton()
    {
        SoundController.controller.playSound("MenuClose");
        canvas.enabled = false;
        // The callback is cleared before it runs, so a later hide or close cannot invoke it again
        // and a dialog that it opens keeps its own callback.
        Action<bool> answer = callback;
		callback = null;
        answer(true);
    }

    public void noButton()
    {
        SoundController.controller.playSound("MenuClose");
        canvas.enabled = false;
        Action<bool> answer = callback;
		callback = null;
        answer(false);
    }

    public void hide()
    {
        // Unlike close, hide plays no sound and always answers false, and a null callback is
        // skipped.
        Action<bool> answer = callback;
        callback = null;
        canvas.enabled = false;
        if (answer != null)
        {
            answer(false);
        }
    }

    public void close()
    {
        Action<bool> answer = callback;
        callback = null;
        SoundController.controller.playSound("MenuClose");
        canvas.enabled = false;
        if (answer != null)
        {
            answer(trueOnClose);
        }
    }
}
