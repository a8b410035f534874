/*
 * Lists the roster for one contest slot so the user can pick a player. show records the slot index
 * and game type, shows that type's icon, builds one row per eligible player and preselects the
 * first row. Clicks and hovers on rows route back to selectPlayer and the hover methods, and
 * chooseSelectedPlayer hands the pick to contestEntryUI. An energy cutoff of 40 is checked in
 * three places: it colours the bar red, switches selection to low-energy animations and blocks
 * confirming. close destroys the rows and empties the three collections, which must stay in step
 * with each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ChoosePlayerUI : MonoBehaviour
{
    public ContestEntryUI contestEntryUI;
    public Canvas canvas;
    public Transform playerHolder;

    public Image FPSImage;
    public Image RTSImage;
    public Image MOBAImage;
    public Image FGImage;

    /// <summary>
    /// entries and players are parallel lists filled in the same order, so entries[0] belongs to
    /// players[0]. playerEntries maps the same pairs and is what sortBy reorders.
    /// </summary>
    private List<GameObject> entries = new List<GameObject>();
    private List<Player> players = new List<Player>();
    private List<Player> alreadySelectedPlayers = new List<Player>();
    private Dictionary<Player, GameObject> playerEntries = new Dictionary<Player, GameObject>();

    private Player selectedPlayer = null;
    private GameObject selectedEntry = null;
    private Utils.GameType currentGameType;
    /// <summary>
    /// Slot in the contest entry that the chosen player fills; it is passed back to
    /// contestEntryUI.addPlayer.
    /// </summary>
    private int playerIndex = 0;
    /// <summary>
    /// Stops show from building a second set of rows while the list is already open.
    /// </summary>
    private bool isOpen = false;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Builds rows from GameController.players, skipping players already placed in another slot or
    /// in a tournament. Each row is added to all three collections.
    /// </summary>
    void generateView()
    {
        foreach (KeyValuePair<string, GameObject> entry in GameController.players)
        {
            // Don't include players that have already been selected
            if (alreadySelectedPlayers.Contains(entry.Value.GetComponent<Player>()) || entry.Value.GetComponent<Player>().inTournament)
            {
                continue;
            }
            // cPlayer and cEntry are declared inside the loop, so each listener below captures its
            // own row rather than the last one.
            Player cPlayer = entry.Value.GetComponent<Player>();
            GameObject cEntry = Instantiate(Resources.Load("UI/ChoosePlayerEntry"), playerHolder, false) as GameObject;
            EventTrigger trigger = cEntry.GetComponent<EventTrigger>();
            EventTrigger.Entry entryMouseClick = new EventTrigger.Entry();
            entryMouseClick.eventID = EventTriggerType.PointerClick;
            entryMouseClick.callback = new EventTrigger.TriggerEvent();
            // The two-argument call binds to the overload without the optional flag, so a click
            // plays the select sound.
            entryMouseClick.callback.AddListener((eventData) => { selectPlayer(cEntry, cPlayer); });
            EventTrigger.Entry entryMouseOver = new EventTrigger.Entry();
            entryMouseOver.eventID = EventTriggerType.PointerEnter;
            entryMouseOver.callback = new EventTrigger.TriggerEvent();
            entryMouseOver.callback.AddListener((eventData) => { playerHover(cEntry); });
            EventTrigger.Entry entryMouseExit = new EventTrigger.Entry();
            entryMouseExit.eventID = EventTriggerType.PointerExit;
            entryMouseExit.callback = new EventTrigger.TriggerEvent();
            entryMouseExit.callback.AddListener((eventData) => { playerHoverExit(cEntry); });
            trigger.triggers.Add(entryMouseClick);
            trigger.triggers.Add(entryMouseOver);
            trigger.triggers.Add(entryMouseExit);
            // Removing the dark overlay for the contest's game type makes that skill column stand
            // out.
            switch (currentGameType)
            {
                case Utils.GameType.FPS:
                    cEntry.transform.Find("FPSDarkOverlay").GetComponent<Image>().enabled = false;
                    break;
                case Utils.GameType.RTS:
                    cEntry.transform.Find("RTSDarkOverlay").GetComponent<Image>().enabled = false;
                    break;
                case Utils.GameType.MOBA:
                    cEntry.transform.Find("MOBADarkOverlay").GetComponent<Image>().enabled = false;
                    break;
                case Utils.GameType.FG:
                    cEntry.transform.Find("FGDarkOverlay").GetComponent<Image>().enabled = false;
                    break;
            }
            string bodySprite = Utils.getPortraitBackgroundSpriteName(cPlayer.body);
            string headSprite = Utils.getPortraitSpriteName(cPlayer.head);
            cEntry.transform.Find("Portrait").GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(bodySprite);
            cEntry.transform.Find("Portrait").transform.Find("Head").GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(headSprite);
            cEntry.transform.Find("FPSSkillText").GetComponent<Text>().text = cPlayer.playerInfo.skills[Utils.GameType.FPS].ToString();
            cEntry.transform.Find("RTSSkillText").GetComponent<Text>().text = cPlayer.playerInfo.skills[Utils.GameType.RTS].ToString();
            cEntry.transform.Find("MOBASkillText").GetComponent<Text>().text = cPlayer.playerInfo.skills[Utils.GameType.MOBA].ToString();
            cEntry.transform.Find("FGSkillText").GetComponent<Text>().text = cPlayer.playerInfo.skills[Utils.GameType.FG].ToString();
            cEntry.transform.Find("PlayerName").GetComponent<Text>().text = cPlayer.playerInfo.name;
            // Bar colour follows the 40 energy cutoff, and the fill is the energy fraction: 30 of
            // 100 shows red at 0.3.
            if (cPlayer.playerInfo.energy < 40.0f)
            {
                cEntry.transform.Find("BlueFill").GetComponent<Image>().enabled = false;
                cEntry.transform.Find("RedFill").GetComponent<Image>().enabled = true;
                cEntry.transform.Find("RedFill").GetComponent<Image>().fillAmount = cPlayer.playerInfo.energy / cPlayer.playerInfo.maxEnergy;
            }
            else
            {
                cEntry.transform.Find("BlueFill").GetComponent<Image>().enabled = true;
                cEntry.transform.Find("BlueFill").GetComponent<Image>().fillAmount = cPlayer.playerInfo.energy / cPlayer.playerInfo.maxEnergy;
            }
            entries.Add(cEntry);
            players.Add(cPlayer);
            playerEntries[cPlayer] = cEntry;
        }
    }

    /// <summary>
    /// Lets the click listener play the sound, while show's preselection calls the three-argument
    /// form silently.
    /// </summary>
    public void selectPlayer(GameObject entry, Player player)
    {
        selectPlayer(entry, player, true);
    }

    public void sortByFps()
    {
        sortBy(Utils.GameType.FPS);
    }

    public void sortByFG()
    {
        sortBy(Utils.GameType.FG);
    }

    public void sortByMoba()
    {
        sortBy(Utils.GameType.MOBA);
    }

    public void sortByRTS()
    {
        sortBy(Utils.GameType.RTS);
    }

    /// <summary>
    /// Sorts the pairs by ascending skill, then moves each row to the top in that order, so the
    /// last one moved, the highest, ends first. Skills 3, 7, 5 display as 7, 5, 3. Ties keep no
    /// guaranteed order because List.Sort is unstable.
    /// </summary>
    public void sortBy(Utils.GameType gameType)
    {
        List<KeyValuePair<Player, GameObject>> playerList = playerEntries.ToList();
        playerList.Sort(
            delegate (KeyValuePair<Player, GameObject> pair1,
                KeyValuePair<Player, GameObject> pair2)
            {
                return pair1.Key.playerInfo.skills[gameType].CompareTo(pair2.Key.playerInfo.skills[gameType]);
            }
        );
        foreach (var entry in playerList)
        {
            entry.Value.transform.SetSiblingIndex(0);
        }
    }

    public void selectPlayer(GameObject entry, Player player, bool sound = false)
    {
        if (sound)
        {
            SoundController.controller.playSound("MenuSelect");
        }
        // Clears every highlight on the previous entry.
        if (selectedEntry != null)
        {
            selectedEntry.transform.Find("SleepyAnimation").gameObject.SetActive(false);
            selectedEntry.transform.Find("LowEnergyHighlightedAnimation").GetComponent<Image>().enabled = false;
            selectedEntry.transform.Find("LowEnergyHighlightedAnimation").GetComponent<Animator>().enabled = false;
            selectedEntry.transform.Find("Highlight").GetComponent<Image>().enabled = false;
            selectedEntry.transform.Find("LowEnergyAnimation").GetComponent<Image>().enabled = false;
            selectedEntry.transform.Find("LowEnergyAnimation").GetComponent<Animator>().enabled = false;
        }
        // A low-energy pick swaps the plain highlight, which hover may have turned on, for the
        // low-energy and sleepy animations. The previous row's animations are cleared first, so
        // only one row carries selection animations.
        if (player.playerInfo.energy < 40.0f)
        {
            entry.transform.Find("Highlight").GetComponent<Image>().enabled = false;
            entry.transform.Find("LowEnergyHighlightedAnimation").GetComponent<Image>().enabled = true;
            entry.transform.Find("LowEnergyHighlightedAnimation").GetComponent<Animator>().enabled = true;
            entry.transform.Find("SleepyAnimation").gameObject.SetActive(true);
            entry.transform.Find("LowEnergyAnimation").GetComponent<Image>().enabled = true;
            entry.transform.Find("LowEnergyAnimation").GetComponent<Animator>().enabled = true;
        }
        else
        {
            entry.transform.Find("Highlight").GetComponent<Image>().enabled = true;
        }
        selectedEntry = entry;
        selectedPlayer = player;
    }


    public void playerHover(GameObject entry)
    {
        // The selected row is left alone, so moving the pointer off it does not remove its
        // selection highlight.
        if (entry != selectedEntry)
        {
            entry.transform.Find("Highlight").GetComponent<Image>().enabled = true;
        }
    }

    public void playerHoverExit(GameObject entry)
    {
        if (entry != selectedEntry)
        {
            entry.transform.Find("Highlight").GetComponent<Image>().enabled = false;
        }
    }

    public void chooseSelectedPlayer()
    {
        // Confirming a player under 40 energy is ignored, and the window stays open.
        if (selectedPlayer != null && selectedPlayer.playerInfo.energy >= 40.0f)
        {
            contestEntryUI.addPlayer(playerIndex, selectedPlayer);
            close();
        }
    }

    public void show(int index, List<Player> _alreadySelectedPlayers, Utils.GameType gameType)
    {
        if (isOpen)
        {
            return;
        }
        SoundController.controller.playSound("MenuOpen");
        if (Tutorial.enabled)
        {
            Tutorial.controller.choosePlayerOpened();
        }
        selectedPlayer = null;
        currentGameType = gameType;
        // The caller's list is stored by reference, not copied; generateView reads it to hide
        // players taken by other slots.
        alreadySelectedPlayers = _alreadySelectedPlayers;
        isOpen = true;
        playerIndex = index;
        // Only the icon for the contest's game type stays visible.
        switch (currentGameType)
        {
            case Utils.GameType.FPS:
                FPSImage.enabled = true;
                RTSImage.enabled = false;
                MOBAImage.enabled = false;
                FGImage.enabled = false;
                break;
            case Utils.GameType.RTS:
                FPSImage.enabled = false;
                RTSImage.enabled = true;
                MOBAImage.enabled = false;
                FGImage.enabled = false;
                break;
            case Utils.GameType.MOBA:
                FPSImage.enabled = false;
                RTSImage.enabled = false;
                MOBAImage.enabled = true;
                FGImage.enabled = false;
                break;
            case Utils.GameType.FG:
                FPSImage.enabled = false;
                RTSImage.enabled = false;
                MOBAImage.enabled = false;
                FGImage.enabled = true;
                break;
        }
        generateView();
        canvas.enabled = true;
        // With no eligible players nothing is preselected, selectedPlayer stays null and
        // confirming does nothing.
        if (entries.Count > 0)
        {
            selectPlayer(entries[0], players[0], false);
        }
    }

    /// <summary>
    /// Rows are destroyed rather than hidden, so the next show builds them again from current
    /// player data.
    /// </summary>
    public void close()
    {
        foreach (GameObject entry in entries)
        {
            Destroy(entry);
        }
        SoundController.controller.playSound("MenuClose");
        entries.Clear();
        playerEntries.Clear();
        players.Clear();
        canvas.enabled = false;
        isOpen = false;
    }
}
