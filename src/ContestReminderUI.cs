/*
 * Singleton that counts unpaused play time. After 300 seconds without the world map, a UI drag or
 * the reminder being open, it asks UIController to show a prompt to visit the world map. show sets
 * Game.current.shownWorldMapReminder, and while that flag stays set Update does nothing. The yes
 * and no buttons close the prompt and restart the count; yes also opens the map.
 */
using UnityEngine;
using UnityEngine.UI;


public class ContestReminderUI : MonoBehaviour
{
    public Canvas canvas;
    public WorldMapController worldMap;

    public static ContestReminderUI controller;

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

    private float _openTimer = 0f;

    private float timeToOpen = 300f; // 5 minute timer

    public void Update()
    {
        // && binds before ||, so counting stops when the tutorial disables the reminder, or once
        // the reminder has been shown, whether or not the tutorial is running.
        if (Tutorial.enabled && Tutorial.contestReminderDisabled || Game.current.shownWorldMapReminder)
        {
            return;
        }

        if (!GameController.controller.gamePaused && (!worldMap.isOpen && !UIController.controller.uiOrDragActive && !canvas.enabled))
        {
            _openTimer += Time.deltaTime;

            if (_openTimer >= timeToOpen)
            {
                UIController.controller.showContestReminderUI();
                _openTimer = 0f;
            }
        }
    }

    public void reset()
    {
        _openTimer = 0f;
    }

    public void yesButton()
    {
        UIController.controller.closeContestReminderUI();
        GameController.controller.showWorldMap();
        _openTimer = 0f;
    }

    public void noButton()
    {
        UIController.controller.closeContestReminderUI();
        _openTimer = 0f;
    }

    public void show(){
		canvas.enabled = true;
		Game.current.shownWorldMapReminder = true;
	}
	
	public void close(){
		canvas.enabled = false;
	}
	
}
