/*
 * Builds and runs the achievements panel: show() rebuilds one clickable tile per entry in
 * Game.current.achievements, then selects the first tile so the large image and description are
 * filled before the canvas appears. Unlocked awards get their own sprite with the lock overlay
 * hidden; locked ones keep the prefab sprite and lock. Clicking a tile moves the highlight and
 * shows that award's image and description.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class AchievementsUI : MonoBehaviour
{
    /// <summary>
    /// Parallel lists kept in the same order by generateView, so entries[i] is the tile for
    /// achievements[i]; show() relies on this to pair index 0.
    /// </summary>
    List<GameObject> entries = new List<GameObject>();
    List<Achievements.Award> achievements = new List<Achievements.Award>();
    public Canvas canvas;
    public Transform contentHolder;
    public Image selectedImage;
    public Text descriptionText;
    /// <summary>
    /// The tile whose Highlight overlay is on, so the next click can turn it off.
    /// </summary>
    GameObject selectedEntry;
    public bool isOpen;

		private void generateView()
		{
			// Old tiles are destroyed first so reopening does not stack duplicates.
			foreach (GameObject entry in entries)
			{
				Destroy(entry);
			}
			achievements.Clear();
			entries.Clear();
			foreach (KeyValuePair<Achievements.Award, bool> achievement in Game.current.achievements)
			{
				// entry is declared inside the loop, so each listener below captures its own tile
				// and award, not the last one built.
				GameObject entry = Instantiate(Resources.Load("UI/AchievementEntry"), contentHolder, false) as GameObject;
				EventTrigger eventTrigger = entry.GetComponent<EventTrigger>();
				EventTrigger.Entry onClickEntry = new EventTrigger.Entry(); onClickEntry.eventID = EventTriggerType.PointerClick; onClickEntry.callback = new EventTrigger.TriggerEvent();
				onClickEntry.callback.AddListener((eventData) => { clickedAward(entry, achievement.Key); });
				EventTrigger.Entry onHoverEntry = new EventTrigger.Entry(); onHoverEntry.eventID = EventTriggerType.PointerEnter; onHoverEntry.callback = new EventTrigger.TriggerEvent();
				onHoverEntry.callback.AddListener((eventData) => { hoverAward(entry, achievement.Key); });
				EventTrigger.Entry onExitHoverEntry = new EventTrigger.Entry(); onExitHoverEntry.eventID = EventTriggerType.PointerExit; onExitHoverEntry.callback = new EventTrigger.TriggerEvent();
				onExitHoverEntry.callback.AddListener((eventData) => { hoverExitAward(entry, achievement.Key); });
				eventTrigger.triggers.Add(onClickEntry);
				eventTrigger.triggers.Add(onHoverEntry);
				eventTrigger.triggers.Add(onExitHoverEntry);
				if (achievement.Value)
				{
					entry.transform.Find("Locked").GetComponent<Image>().enabled = false;
					entry.GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(Achievements.getAchievementSprite(achievement.Key));
				}
				entries.Add(entry);
				achievements.Add(achievement.Key);
			}
		}

    public void clickedAward(GameObject entry, Achievements.Award achievement)
    {
        if (selectedEntry != null)
        {
            selectedEntry.transform.Find("Highlight").GetComponent<Image>().enabled = false;
        }
        entry.transform.Find("Highlight").GetComponent<Image>().enabled = true;
        // A locked award shows the lock overlay's sprite in the large image; its description is
        // still shown.
        if (Game.current.achievements[achievement])
        {
            selectedImage.sprite = entry.GetComponent<Image>().sprite;
        }
        else
        {
            selectedImage.sprite = entry.transform.Find("Locked").GetComponent<Image>().sprite;
        }
        descriptionText.text = Achievements.getAchievementDescription(achievement);
        selectedImage.enabled = true;
        selectedEntry = entry;
    }

    public void hoverAward(GameObject entry, Achievements.Award achievement)
    {

    }

    public void hoverExitAward(GameObject entry, Achievements.Award achievement)
    {

    }

    public void show()
    {
        isOpen = true;
        // hasOpenedAchievements makes the tutorial step fire only on the first open in this save.
        if (!Game.current.hasOpenedAchievements)
        {
            Tutorial.controller.firstAchievementsOpen();
            Game.current.hasOpenedAchievements = true;
        }
        generateView();
        if (entries.Count > 0)
        {
        	clickedAward(entries[0], achievements[0]);
        }
        canvas.enabled = true;
    }

    public void close()
    {
        isOpen = false;
        canvas.enabled = false;
        foreach(GameObject entry in entries)
        {
        	Destroy(entry);
        }
        entries.Clear();
    }
}
