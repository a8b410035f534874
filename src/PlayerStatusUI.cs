/*
 * Builds a roster panel with one entry per player in GameController.players, showing portrait,
 * name, four skill values, counts of won medals and trophies, and lifetime earnings. show rebuilds
 * the entries and enables the canvas; close hides it and destroys them, so each opening reflects
 * current data.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class PlayerStatusUI : MonoBehaviour
{
    public Canvas canvas;
    public Transform contentHolder;

    //data
    private List<GameObject> entries = new List<GameObject>();

    //state
    public bool isOpen;

	/// <summary>
	/// Destroys the previous entries first, so calling it again never duplicates rows.
	/// </summary>
	private void generateView()
	{
		//clear
		foreach (GameObject go in entries)
		{
			Destroy(go);
		}
		entries.Clear();
		foreach (KeyValuePair<string, GameObject> pair in GameController.players)
		{
			var player = pair.Value.GetComponent<Player>();

			// Entries come from a Resources prefab and must have the child names looked up below,
			// or Find returns null and the assignment throws.
			var entry = Instantiate(Resources.Load("UI/PlayerStatusEntry"), contentHolder, false) as GameObject;
			var backgroundName = Utils.getPortraitBackgroundSpriteName(player.body);
			var headName = Utils.getPortraitSpriteName(player.head);

			entry.transform.Find("Portrait").GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(backgroundName);
			entry.transform.Find("Portrait").transform.Find("Head").GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(headName);

			entry.transform.Find("FPSSkillText").GetComponent<Text>().text = player.playerInfo.skills[Utils.GameType.FPS].ToString();
			entry.transform.Find("RTSSkillText").GetComponent<Text>().text = player.playerInfo.skills[Utils.GameType.RTS].ToString();
			entry.transform.Find("MOBASkillText").GetComponent<Text>().text = player.playerInfo.skills[Utils.GameType.MOBA].ToString();
			entry.transform.Find("FGSkillText").GetComponent<Text>().text = player.playerInfo.skills[Utils.GameType.FG].ToString();

			entry.transform.Find("PlayerName").GetComponent<Text>().text = player.playerInfo.name;

			int medals = 0;
			int trophies = 0;

			// Counts only entries set to true: {A: true, B: false, C: true} gives 2.
			foreach(KeyValuePair<Contest.ContestID, bool> _pair in player.playerInfo.medals)
			{
				if(_pair.Value)
				{
					medals++;
				}
			}

			foreach(KeyValuePair<Contest.ContestID, bool> _pair in player.playerInfo.trophies)
			{
				if(_pair.Value)
				{
					trophies++;
				}
			}

			entry.transform.Find("TrophiesText").GetComponent<Text>().text = trophies.ToString();
			entry.transform.Find("MedalsText").GetComponent<Text>().text = medals.ToString();
			// F0 drops decimals, so 1234.6 shows as 1235.
			entry.transform.Find("EarningsText").GetComponent<Text>().text = player.playerInfo.lifeTimeEarnings.ToString("F0");

			entries.Add(entry); 

			
		}


	}

    public void show()
    {
        isOpen = true;

		// The tutorial step fires only the first time the roster is opened in this game.
		if(!Game.current.hasOpenedPlayerRoster)
		{
			Tutorial.controller.firstPlayerRosterOpen();
			Game.current.hasOpenedPlayerRoster = true;
		}

		generateView();
        canvas.enabled = true;
    }

    public void close()
    {
        isOpen = false;
        canvas.enabled = false;
		foreach (GameObject go in entries)
		{
			Destroy(go);
		}
		entries.Clear();
    }
}
