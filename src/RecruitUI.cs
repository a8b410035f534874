/*
 * Manages the pool of hireable candidates and the recruit panel. A timer kept on Game.current adds
 * a generated candidate every 120 seconds, and each new candidate drops the oldest once the pool
 * exceeds the size allowed by the scout level. candidates maps each portrait object to its
 * PlayerInfo, while candidateList keeps the same objects in age order, so the two must always be
 * changed together. Clicking a portrait fills the detail panel. hireCandidate spends money, turns
 * the selection into a player, builds its bottom-bar portrait and replaces the hired candidate.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class RecruitUI : MonoBehaviour {

    public static RecruitUI controller;

    public Canvas canvas;
    public GameObject scoutStarHolder;
    /// <summary>
    /// One star per scout level; show enables the first scoutLevel of them.
    /// </summary>
    public Image[] scoutIdStars = new Image[8];
    public Text hireCostText;
    public GameObject candidateHolder;
    public Image candidateHeadImage;
    public Image candidateBodyImage;
    public GameObject hireButton;
    public Text FpsSkillText;
    public Text MobaSkillText;
    public Text FgSkillText;
    public Text RtsSkillText;
    public Text FpsSkillCapText;
    public Text RtsSkillCapText;
    public Text MobaSkillCapText;
    public Text FgSkillCapText;
    public Text playerName;
    public GameObject hireButtonRed;

    /// <summary>
    /// Maps each portrait object to its candidate data; every key is also in candidateList.
    /// </summary>
    public Dictionary<GameObject, PlayerInfo> candidates = new Dictionary<GameObject, PlayerInfo>();
    /// <summary>
    /// The same portraits ordered by age, with index 0 the oldest and the first to be dropped.
    /// </summary>
    private List<GameObject> candidateList = new List<GameObject>();
    /// <summary>
    /// The currently shown candidate, or null when none is selected.
    /// </summary>
    private GameObject selectedCandidateObj;

    public Text timerText;
    public Transform playersBottomBar;
    public bool isOpen;

    /// <summary>
    /// Seconds between automatic new candidates, compared against Game.current.candidateTimer.
    /// </summary>
    float _timeBetweenCandidates = 120f;

    void Awake() {
        //Check if instance already exists
        if (controller == null)
            //if not, set instance to this
            controller = this;

        //If instance already exists:
        else
            //Then destroy this. This enforces our singleton pattern.
            Destroy(gameObject);
    }

    void FixedUpdate() {
        // Countdown shown as m:ss. Example: a timer of 45.7 gives (int)74.3 = 74, so 1 minute and
        // 14 seconds, shown as 1:14. With 65 seconds left it shows 1:05, because single-digit
        // seconds get a leading zero.
        int timeLeft = (int)(_timeBetweenCandidates - Game.current.candidateTimer);

        int minutes = (int)Mathf.Floor(timeLeft / 60);
        int seconds = timeLeft - minutes * 60;
        string secondsText = seconds.ToString();
        if (seconds <= 9) {
            secondsText = "0" + seconds.ToString();
        }

        timerText.text = minutes.ToString() + ":" + secondsText;

    }

    void Update() {
        // The timer stops only when the game is paused and this panel is closed, so it keeps
        // running during a pause while the panel is open.
        if (GameController.controller.gamePaused && !canvas.enabled) {
            return;
        }

        Game.current.candidateTimer += Time.deltaTime;

        if (Game.current.candidateTimer >= _timeBetweenCandidates) {
            // Reset before spawning, so the next candidate is a full interval away.
            Game.current.candidateTimer = 0;
            newCandidate();
        }
    }

    public void spawnInitialCandidates() {
        // Fills the pool up to the size allowed by the current scout level.
        for (int i = 0; i < Utils.getNumCandidates(Game.current.scoutLevel); i++) {
            newCandidate();
        }
    }

    /// <summary>
    /// Restores saved candidates in their saved order; any entries past the cap push out earlier
    /// ones.
    /// </summary>
    public void loadCandidates(List<PlayerInfo> loadedCandidates) {
        foreach (PlayerInfo candidate in loadedCandidates) {
            newCandidateFromSave(candidate);
        }
    }

    public void boostCandidates() {
        // Count is read once, so the loop adds exactly as many candidates as there were. With a
        // full pool each addition drops the oldest, so a pool of 3 at a cap of 3 is fully
        // replaced.
        int n = candidateList.Count;
        for (int i = 0; i < n; i++) {
            newCandidate();
        }
    }

    /// <summary>
    /// Creates a random candidate with its portrait and click handler, appends it as the newest and
    /// trims the oldest if the pool is over the cap.
    /// </summary>
    void newCandidate() {
        PlayerInfo generated = new PlayerInfo();
        generated.generate(false);
        GameObject candidateObj = Instantiate(Resources.Load("UI/CandidatePortrait"), candidateHolder.transform, false) as GameObject;
        string backgroundToDraw = Utils.getPortraitBackgroundSpriteName(generated.body);
        string spriteToDraw = Utils.getPortraitSpriteName(generated.head);
        candidateObj.GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(backgroundToDraw);
        candidateObj.transform.Find("Head").GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(spriteToDraw);

        EventTrigger trigger = candidateObj.transform.Find("Shadow").GetComponent<EventTrigger>();
        EventTrigger.Entry clickEntry = new EventTrigger.Entry();
        clickEntry.eventID = EventTriggerType.PointerClick;
        // The listener captures this portrait object, so a click selects the portrait it was added
        // to.
        clickEntry.callback.AddListener((eventData) => { clickCandidate(candidateObj); });
        trigger.triggers.Add(clickEntry);

        candidates[candidateObj] = generated;
        candidateList.Add(candidateObj);

        // When over the cap, the oldest is dropped and its personality goes back to
        // Game.current.unspawnedPersonalities. If it was the selection, the selection moves to the
        // new oldest.
        if (candidateList.Count > Utils.getNumCandidates(Game.current.scoutLevel)) {
            bool wasSelected = false;
            // Checked before removal, because afterwards index 0 refers to a different portrait.
            if (selectedCandidateObj == candidateList[0]) {
                wasSelected = true;
            }
            Game.current.unspawnedPersonalities.Add(candidates[candidateList[0]].personality);
            candidates.Remove(candidateList[0]);
            Destroy(candidateList[0]);
            candidateList.RemoveAt(0);
            if (wasSelected) {
                clickCandidate(candidateList[0]);
            }
        }
    }

    /// <summary>
    /// Same construction as newCandidate but from saved data; here trimming neither returns the
    /// personality nor reselects.
    /// </summary>
    void newCandidateFromSave(PlayerInfo candidate) {
        GameObject candidateObj = Instantiate(Resources.Load("UI/CandidatePortrait"), candidateHolder.transform, false) as GameObject;
        string backgroundToDraw = Utils.getPortraitBackgroundSpriteName(candidate.body);
        string spriteToDraw = Utils.getPortraitSpriteName(candidate.head);
        candidateObj.GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(backgroundToDraw);
        candidateObj.transform.Find("Head").GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(spriteToDraw);

        EventTrigger trigger = candidateObj.transform.Find("Shadow").GetComponent<EventTrigger>();
        EventTrigger.Entry clickEntry = new EventTrigger.Entry();
        clickEntry.eventID = EventTriggerType.PointerClick;
        clickEntry.callback.AddListener((eventData) => { clickCandidate(candidateObj); });
        trigger.triggers.Add(clickEntry);

        candidates[candidateObj] = candidate;
        candidateList.Add(candidateObj);

        if (candidateList.Count > Utils.getNumCandidates(Game.current.scoutLevel)) {
            candidates.Remove(candidateList[0]);
            Destroy(candidateList[0]);
            candidateList.RemoveAt(0);
        }
    }

    /// <summary>
    /// Swaps the shadow so only the selected portrait has it hidden, then fills the detail panel.
    /// </summary>
    void clickCandidate(GameObject candidateObj) {
        if (selectedCandidateObj != null) {
            selectedCandidateObj.transform.Find("Shadow").GetComponent<Image>().enabled = true;
        }
        SoundController.controller.playSound("MenuSelect");
        selectedCandidateObj = candidateObj;
        selectedCandidateObj.transform.Find("Shadow").GetComponent<Image>().enabled = false;

        PlayerInfo generated = candidates[selectedCandidateObj];

        string head = Utils.getHeadSpriteSheetName(candidates[selectedCandidateObj].head, Player.AnimationState.Standing);
        // Loads the standing sprite sheet from Resources under npcs and shows its first frame.
        Sprite[] sprites = Resources.LoadAll<Sprite>("npcs/" + head);
        candidateHeadImage.sprite = sprites[0];

        string body = Utils.getBodySpriteSheetName(candidates[selectedCandidateObj].body, Player.AnimationState.Standing);
        sprites = Resources.LoadAll<Sprite>("npcs/" + body);
        candidateBodyImage.sprite = sprites[0];

        candidateBodyImage.enabled = true;
        candidateHeadImage.enabled = true;

        FpsSkillText.text = generated.skills[Utils.GameType.FPS].ToString();
        MobaSkillText.text = generated.skills[Utils.GameType.MOBA].ToString();
        RtsSkillText.text = generated.skills[Utils.GameType.RTS].ToString();
        FgSkillText.text = generated.skills[Utils.GameType.FG].ToString();

        FpsSkillCapText.text = generated.skillCaps[Utils.GameType.FPS].ToString();
        RtsSkillCapText.text = generated.skillCaps[Utils.GameType.RTS].ToString();
        MobaSkillCapText.text = generated.skillCaps[Utils.GameType.MOBA].ToString();
        FgSkillCapText.text = generated.skillCaps[Utils.GameType.FG].ToString();

        hireCostText.text = generated.costToHire.ToString();
        playerName.text = generated.name;

        // Shows the normal hire button only when the money covers the cost and the red variant
        // otherwise; hireCandidate checks the money again.
        if (Game.current.money >= generated.costToHire) {
            hireButton.SetActive(true);
            hireButtonRed.SetActive(false);
        }
        else {
            hireButton.SetActive(false);
            hireButtonRed.SetActive(true);
        }
    }

    public void hireCandidate() {
        if (selectedCandidateObj == null) {
            return;
        }

        // Reading the cost here relies on selectedCandidateObj being a key in candidates.
        int cost = candidates[selectedCandidateObj].costToHire;

        if (Game.current.money >= cost) {
            SoundController.controller.playSound("Hire");
            GameController.spawnFloatingMoney(transform.position, -cost);
            Bank.bank.takeMoney(cost);

            // addBottomPortrait looks the player up in GameController.players by name, so it must
            // run after newPlayer. It also reads candidates, so it must run before the entry is
            // removed.
            GameObject newPlayer = GameController.newPlayer(candidates[selectedCandidateObj]);
            addBottomPortrait(candidates[selectedCandidateObj]);
            candidates.Remove(selectedCandidateObj);
            candidateList.Remove(selectedCandidateObj);
            Destroy(selectedCandidateObj);
            // Selection is cleared before newCandidate, so if that call trims the pool it finds
            // nothing selected.
            selectedCandidateObj = null;
            newCandidate();
            newPlayer.GetComponent<Player>().placeOnPortrait();
            UIController.controller.hideRecruitUI();
            HudController.controller.updateHUD();

            if (Tutorial.enabled) {
                Tutorial.controller.hiredPlayer();
            }
        }
        else {
            SoundController.controller.playSound("NotEnoughCash");
        }
    }

    /// <summary>
    /// Builds the bottom-bar portrait for a hired player and links its bars and overlays to the
    /// Player. Pressing the portrait opens the player panel and dragging it starts a drag. A null
    /// input does nothing.
    /// </summary>
    public void addBottomPortrait(PlayerInfo playerInfo) {
        if (playerInfo == null) {
            return;
        }
        GameObject newPortrait = Instantiate(Resources.Load("UI/Portrait"), playersBottomBar, false) as GameObject;
        string backgroundToDraw = Utils.getPortraitBackgroundSpriteName(playerInfo.body);
        string spriteToDraw = Utils.getPortraitSpriteName(playerInfo.head);
        newPortrait.GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(backgroundToDraw);
        newPortrait.transform.Find("Head").GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(spriteToDraw);

        // Keeps the Button child last, so new portraits appear before it.
        playersBottomBar.Find("Button").SetAsLastSibling();

        // The player must already exist in GameController.players under this name.
        Player player = GameController.players[playerInfo.name].GetComponent<Player>();

        newPortrait.GetComponent<Portrait>().player = player;
        player.portrait = newPortrait;
        player.energyBar = newPortrait.transform.Find("EnergyBar").transform.Find("Fill").GetComponent<Image>();
        player.egoBar = newPortrait.transform.Find("EgoBar").GetComponent<Image>();
        player.egoBarLeft = newPortrait.transform.Find("EgoBar").transform.Find("FillLeft").GetComponent<Image>();
        player.egoBarRight = newPortrait.transform.Find("EgoBar").transform.Find("FillRight").GetComponent<Image>();
        player.energyBarEffect = newPortrait.transform.Find("EnergyBar").transform.Find("EnergyBarEffect").gameObject;
        player.awayTimeText = newPortrait.transform.Find("OverlayAway").transform.Find("Text").GetComponent<Text>();
        player.portraitHighlight = newPortrait.transform.Find("GreenHighlight").gameObject;

        EventTrigger trigger = newPortrait.GetComponent<EventTrigger>();
        EventTrigger.Entry pointerDownEntry = new EventTrigger.Entry();
        pointerDownEntry.eventID = EventTriggerType.PointerDown;
        pointerDownEntry.callback = new EventTrigger.TriggerEvent();
        pointerDownEntry.callback.AddListener((eventData) => { UIController.controller.showPlayerUI(player); });

        EventTrigger.Entry dragEntry = new EventTrigger.Entry();
        dragEntry.eventID = EventTriggerType.Drag;
        dragEntry.callback = new EventTrigger.TriggerEvent();
        dragEntry.callback.AddListener((eventData) => { NewDragHandler.controller.startPlayerDrag(player.gameObject, false); });
        trigger.triggers.Add(pointerDownEntry);
        trigger.triggers.Add(dragEntry);

        HudController.controller.addPortrait(newPortrait);
    }

    public void dragTest(Player player) {
    }

    /// <summary>
    /// Removes every bottom-bar portrait while keeping the Button child.
    /// </summary>
    public void clearPortraits() {
        foreach (Transform t in playersBottomBar) {
            if (t.gameObject.name != "Button") {
                Destroy(t.gameObject);
            }
        }
    }

    public void show() {
        isOpen = true;
        // Hidden until a candidate is clicked, which then chooses between the normal and red hire
        // buttons.
        hireButton.SetActive(false);
        // Example: scoutLevel 3 with 8 stars enables stars 0 to 2 and disables 3 to 7.
        int scoutLevel = Game.current.scoutLevel;
        for (int i = 0; i < scoutLevel; i++) {
            scoutIdStars[i].enabled = true;
        }
        for (int i = scoutLevel; i < scoutIdStars.Length; i++) {
            scoutIdStars[i].enabled = false;
        }
        //If candidates exist, click the first
        if (candidateList.Count > 0) {
            clickCandidate(candidateList[0]);
        }
        else {
            // With an empty pool, the panel shows dashes and no figure.
            FpsSkillText.text = "-";
            MobaSkillText.text = "-";
            RtsSkillText.text = "-";
            FgSkillText.text = "-";
            FpsSkillCapText.text = "-";
            RtsSkillCapText.text = "-";
            MobaSkillCapText.text = "-";
            FgSkillCapText.text = "-";
            candidateBodyImage.enabled = false;
            candidateHeadImage.enabled = false;
        }
        canvas.enabled = true;
        if (Tutorial.enabled) {
            Tutorial.controller.hireUIOpened();
        }
    }

    public void hide() {
        isOpen = false;
        canvas.enabled = false;
    }
}
