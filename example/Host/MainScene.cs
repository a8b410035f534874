/*
 * Builds the game's main scene in code and puts the game's static state back to its start values
 * before each load. Load restores the static fields recorded on the first call, resets the engine
 * and hands Build and Arrange to Engine.LoadScene. Build creates every scene object through Root,
 * Add, Panel and Page, fills the fields the components read, and wires buttons and event triggers
 * to their handlers. ContestEntry and WorldMap fill the two largest panels. Arrange then finds two
 * panels through Engine.FindInScene and moves their parts into their holders, so it depends on the
 * objects Build created.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The main scene, as the engine would load it: one object per scene component that the game's
/// code expects, with the scene values that the jobs need. References to engine objects that are
/// not set here are left to the engine stand-in's blank placeholders.
/// </summary>
public static class MainScene
{
    /// <summary>
    /// Start values of the writable static fields of the game's assembly. The first RestoreStatics
    /// call fills this and each later call reads it. Dictionaries are held as lists of entries, and
    /// lists other than arrays as lists of their items.
    /// </summary>
    static Dictionary<FieldInfo, object> initialStatics;

    /// <summary>Loads the scene afresh (the game's static state back to its start values).</summary>
    public static void Load()
    {
        // Statics are restored before Build runs, so the components it creates start from the
        // recorded values. On the very first load this call only records them.
        RestoreStatics();
        Engine.Reset();
        Engine.LoadScene(Build, Arrange);
    }

    /// <summary>A scene object: its art is missing, so it is a blank object.</summary>
    static GameObject Root(string name, Transform parent = null) =>
        (GameObject)Engine.Blank(typeof(GameObject), name, parent != null ? parent.gameObject : null);

    /// <summary>
    /// Creates a blank object, under parent when one is given, and adds one T to it. It returns
    /// that component, not the object.
    /// </summary>
    static T Add<T>(string name, Transform parent = null) where T : Component => Root(name, parent).AddComponent<T>();

    /// <summary>A UI panel: its own Canvas (the component's `canvas` where it has one), shown or hidden at start.</summary>
    static T Panel<T>(string name, bool shown = false, Transform parent = null) where T : Component
    {
        // The Canvas goes on the panel's own object. The shown flag sets the Canvas's enabled
        // flag, not whether the object is active.
        var g = Root(name, parent);
        var canvas = g.AddComponent<Canvas>();
        canvas.enabled = shown;
        var c = g.AddComponent<T>();
        // Every public instance field of type Canvas gets a value. For a panel type with fields
        // canvas and info, canvas gets the object's own Canvas, and info gets a new hidden child
        // Canvas named "info".
        foreach (var f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.FieldType == typeof(Canvas)))
        {
            if (f.Name == "canvas") { f.SetValue(c, canvas); continue; }
            // The panel's other canvases (its pages) start hidden too.
            var page = Add<Canvas>(f.Name, g.transform);
            page.enabled = false;
            f.SetValue(c, page);
        }
        // Callers reach the panel's object through the returned component's gameObject or
        // transform.
        return c;
    }

    /// <summary>
    /// Builds the scene from top to bottom. The components added here are what Engine.FindInScene
    /// later returns, both to Scene and to Program's call and text commands.
    /// </summary>
    static void Build()
    {
        var camera = Root("Main Camera");
        // The MainCamera tag lets Camera.main find this object. Program's mouse command uses it to
        // turn a world point into a screen point.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>();
        camera.AddComponent<PixelPerfectCamera>();
        camera.AddComponent<CameraController>();

        // The loader looks for sprites, fonts and sounds in one directory each.
        var loader = Add<SpriteLoader>("SpriteLoader");
        loader.spriteDirectories.Add("Sprites");
        loader.fontDirectories.Add("Fonts");
        loader.soundDirectories.Add("Sounds");
        Add<SoundController>("SoundController");
        Add<SteamManager>("SteamManager");
        Add<SteamController>("SteamController");
        var irc = Add<TwitchIrc>("TwitchIrc");
        irc.Server = Environment.GetEnvironmentVariable("CHAT_SERVER") ?? "127.0.0.1";
        irc.Port = int.TryParse(Environment.GetEnvironmentVariable("CHAT_PORT"), out var port) ? port : 6667;

        var game = Root("Game");
        // Game starts inactive, so everything built under it stays off until something activates
        // it.
        game.SetActive(false);
        var ground = Root("Ground", game.transform);
        var house = Add<HouseController>("House", game.transform);
        // The room is instantiated from the Resources prefab House/Room1 and placed at (-2.5,
        // -87.5). That is the centre of the middle column on the lowest floor of the night tiles
        // built below.
        var room = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("House/Room1"), house.transform, false);
        room.transform.position = new Vector3(-2.5f, -87.5f, 0);
        house.rooms.Add(room.GetComponent<Room>());
        var gameController = Add<GameController>("GameController");
        gameController.ground = ground;
        gameController.house = house;
        Add<SkillHandler>("SkillHandler");
        Add<MiniGameController>("MiniGameController");
        var tournament = Panel<TournamentController>("TournamentController");
        // Five positions along y = 60, with x at -160, -80, 0, 80 and 160.
        for (int i = 0; i < 5; i++) tournament.miniGamePositions.Add(new Vector3(-160 + 80 * i, 60, 0));
        var finalFight = Panel<FinalFight>("FinalFight");
        // Sixteen rigs along the house.
        finalFight.rigs = new List<Transform>();
        for (int i = 0; i < 16; i++)
        {
            var rig = Root("rig" + (i + 1), finalFight.transform).transform;
            // x steps by 36 from -270 (rig1) to 270 (rig16). y is -40 for rig1, rig3 and the other
            // odd-numbered rigs, and 30 for the even ones, because i % 2 alternates between 0 and
            // 1.
            rig.position = new Vector3(-270 + 36 * i, -40 + 70 * (i % 2), 0);
            finalFight.rigs.Add(rig);
        }
        Add<CursorController>("CursorController");

        var title = Panel<TitleScreen>("TitleScreen", shown: true);
        title.version = "1.0";
        // The title screen keeps a reference to the inactive Game object.
        title.game = game;
        title.tutorialToggle = Root("TutorialToggle", title.transform);
        // The tutorial toggle starts hidden.
        title.tutorialToggle.SetActive(false);
        var load = Panel<LoadUI>("LoadUI");
        for (int i = 0; i < 3; i++)
        {
            // Each lambda captures its own copy of the index. If they captured i, every slot would
            // pass 3, the loop's final value.
            int slot = i;
            var slotObject = Root("Slot" + (i + 1), load.transform);
            // slots keeps the three objects in order, so slots[n] is the object whose triggers
            // pass n.
            load.slots.Add(slotObject);
            var trigger = slotObject.AddComponent<UnityEngine.EventSystems.EventTrigger>();
            On(trigger, UnityEngine.EventSystems.EventTriggerType.PointerEnter, () => load.mouseHover(slot));
            On(trigger, UnityEngine.EventSystems.EventTriggerType.PointerClick, () => load.mouseClickSave(slot));
            On(trigger, UnityEngine.EventSystems.EventTriggerType.PointerExit, () => load.mouseHoverExit(slot));
        }
        load.loadButton = Root("loadButton", load.transform);
        // The load button calls clickActionButton when clicked.
        load.loadButton.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(load.clickActionButton);
        Panel<LoadingScreen>("LoadingScreen");

        // What runs only while a game is on lies under the Game object, which the title screen activates.
        var hud = Panel<HudController>("HUD", shown: true, parent: game.transform);
        hud.fpsCounter = Root("fpsCounter", hud.transform);
        // The FPS counter starts inactive, with its FPSCounter component already on it.
        hud.fpsCounter.SetActive(false);
        hud.fpsCounter.AddComponent<FPSCounter>();
        // The team's portraits along the bottom of the screen, side by side.
        var bottomBar = Add<UnityEngine.UI.HorizontalLayoutGroup>("playersBottomBar", hud.transform);
        (bottomBar.transform.position, bottomBar.spacing) = (new Vector3(-270, -160, 0), 30);
        // Calendar, UIController and Bank have their canvases enabled, but they lie under Game, so
        // they stay inactive until Game is activated.
        Panel<Calendar>("Calendar", shown: true, parent: game.transform);
        Panel<UIController>("UIController", shown: true, parent: game.transform);
        Panel<Bank>("Bank", shown: true, parent: game.transform);
        // NightHandler gets nine tiles, one for each floor and column.
        var night = Add<NightHandler>("NightHandler", game.transform);
        // A night overlay over each place of the house's 3 x 3 rooms.
        for (int floor = 0; floor < 3; floor++)
            for (int column = 0; column < 3; column++)
            {
                var tile = Add<NightTile>("NightTile", night.transform);
                // Column 0, 1 and 2 give x of -209.5, -2.5 and 204.5 (steps of 207). Floor 0, 1
                // and 2 give y of -87.5, -14.5 and 58.5 (steps of 73). nightTiles is filled floor
                // by floor, so a tile's index is floor * 3 + column.
                tile.transform.position = new Vector3(-209.5f + 207 * column, -87.5f + 73 * floor, 0);
                // Each tile is on the Ignore Raycast layer and carries a 200 by 50 trigger box.
                tile.gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
                var box = tile.gameObject.AddComponent<BoxCollider2D>();
                (box.size, box.isTrigger) = (new Vector2(200, 50), true);
                night.nightTiles.Add(tile);
            }
        var tutorial = Panel<Tutorial>("Tutorial");
        tutorial.toolTip = Root("toolTip", tutorial.transform);
        // The tooltip text is a child of the tooltip object, so it shows and hides with it.
        tutorial.toolTipText = Add<UnityEngine.UI.Text>("toolTipText", tutorial.toolTip.transform);
        // The tutorial's sequences: the events that the tutorial handles, in the order the enum
        // lists them; CafeStart, WaitForGameToLoad and SwitchToWorldMapScene hand on to the next list.
        tutorial.introScene = Events("PlayIntroCinematicScene CafeShow CafeStart");
        // Events throws while the scene is being built if a name is not a TutorialEvent member, so
        // a misspelled name stops the load.
        tutorial.cafeIntro = Events("CafeMiniGamesAppear WaitForMiniGames NubbyDialogue1 StartGame WaitForGameToLoad");
        tutorial.houseScene = Events("NubbyDialogue2 PlayerEarnsMoney NubbyDialogue3 PointAtEgoMeter NubbyDialogue4 PointToTrainingStation " +
            "PlayerOnTrainingStation NubbyDialogue5 PointAtEnergyBar NubbyDialogue6 PlayerInBed NubbyDialogue7 NubbyDialogue8 PointAtPlayerUIStats " +
            "NubbyDialogue9 DisableAcceptChallenge Show1XChallenge ToolTipOnChallenge1 NubbyDialogue10 EnableAcceptChallenge EnableObjectDrag " +
            "WaitForDronePlaced ToolTipOnChallenge2 NubbyDialogue11 WaitForChallengeWin NubbyDialogue12 PointAtScoutClock " +
            "NubbyDialogue13 WaitForRecruitOpen PointToScoutLevel WaitForHirePlayer WaitForPlacePlayer NubbyDialogue14 WaitFor50Fame " +
            "PointToWorldMapIcon SwitchToWorldMapScene");
        tutorial.worldMapScene = Events("WaitForWorldMapOpen ToolTipWorldMap1 WaitForContestOpen ToolTipContestOpen WaitForChoosePlayerOpen " +
            "WaitForContestPlayerPick ToolTipContest2 WaitForContestEnd PointAtRegionalChampionship HideAndFadeTutorial");
        // The story's cutscenes after each championship, then the Kim fight's two endings.
        for (int i = 1; i <= 6; i++)
            typeof(Tutorial).GetField("kimScene" + i).SetValue(tutorial, Events("PlayKimCinematicScene" + i + " HideAndFadeTutorial CheckBonusUI"));
        // The seventh and eighth scenes end with StartKimPhase2 and StartFinalFight instead of
        // CheckBonusUI.
        tutorial.kimScene7 = Events("PlayCinematicSceneWinNKTeam HideAndFadeTutorial StartKimPhase2");
        tutorial.kimScene8 = Events("PlayCinematicSceneWinKim HideAndFadeTutorial StartFinalFight");
        // The net cafe's three mini-game alerts.
        tutorial.cafe = Root("cafe", tutorial.transform);
        // The cafe starts hidden, and so does each of its alerts.
        tutorial.cafe.SetActive(false);
        tutorial.miniGameAlerts = new List<GameObject>();
        for (int i = 0; i < 3; i++)
        {
            // As with the load slots, each button captures its own index.
            int index = i;
            var alert = Root("miniGameAlert" + (i + 1), tutorial.cafe.transform);
            // The alerts sit at x = -150, 0 and 150 within the cafe.
            alert.transform.position = new Vector3(-150 + 150 * i, 0, 0);
            alert.SetActive(false);
            // Alert n calls startMiniGame(n), and miniGameAlerts[n] is that alert.
            alert.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(() => tutorial.startMiniGame(index));
            tutorial.miniGameAlerts.Add(alert);
        }
        // The button that skips the half-way scene once the final fight has been played.
        tutorial.skipButton = Root("skipButton", tutorial.transform);
        // The skip button starts hidden and calls skipCinematics when clicked.
        tutorial.skipButton.SetActive(false);
        tutorial.skipButton.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(tutorial.skipCinematics);
        // The pictures of the half-way scene (the houseHalfWayCinematics that Tutorial registers).
        tutorial.houseCinematicSceneHalfway = "KimCinematic73 KimCinematic74 KimCinematic75 KimCinematic76 KimCinematic77 KimCinematic78_1 BlackCinematic KimCinematic79 KimCinematic80 WhiteCinematic KimCinematic81_1 KimCinematic82"
            .Split(' ').Select(Enum.Parse<Tutorial.CinematicID>).ToList();
        // These lists follow the same pattern: a cinematic, HideAndFadeTutorial, then what the
        // story does next.
        tutorial.finalFightScene1 = Events("PlayCinematicSceneHouseHalfway HideAndFadeTutorial NubbyDialogue16_1 ActivateSuperNubby startFinalFightPhase2");
        tutorial.missileSceneWin = Events("PlayCinematicSceneHouseWin HideAndFadeTutorial GoToCharredHouse ShowCredits");
        tutorial.missileSceneLose = Events("PlayCinematicSceneHouseLose HideAndFadeTutorial ShowGameOver");
        // These are the one-shot tooltip sequences for the first opening of the item shop, the
        // player roster and the achievements.
        tutorial.firstItemShopOpenScene = Events("ToolTipItemShop ToolTipTrashCan");
        tutorial.firstPlayerRosterOpenScene = Events("ToolTipPlayerRoster");
        tutorial.firstAchievementsOpenScene = Events("ToolTipAchievements");
        Panel<DialogueController>("DialogueController", shown: true);
        // WorldMap fills the map panel that Panel creates here.
        WorldMap(Panel<WorldMapController>("WorldMap"));
        Panel<ChallengeUI>("ChallengeUI", shown: true, parent: game.transform);
        var trash = Panel<Trash>("Trash", shown: true, parent: game.transform);
        // The object goes on layer number n of "Trash", and trashLayer holds its mask bit, 1 << n.
        // NameToLayer gives the number and GetMask gives the mask.
        trash.gameObject.layer = LayerMask.NameToLayer("Trash");
        trash.trashLayer = LayerMask.GetMask("Trash");
        // The trash sits at (290, -160) with a 30 by 30 box, so it can be hit on its layer.
        trash.transform.position = new Vector3(290, -160, 0);
        trash.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(30, 30);

        Panel<PlayerUI>("PlayerUI");
        Panel<HouseUI>("HouseUI");
        Panel<NewItemShop>("ItemShop");
        Panel<ItemShop>("OldItemShop");
        Panel<ChooseColorUI>("ChooseColorUI");
        // RecruitUI gets the same bottom-bar transform that the HUD holds.
        Panel<RecruitUI>("RecruitUI", parent: game.transform).playersBottomBar = bottomBar.transform;
        var options = Panel<OptionsMenu>("OptionsMenu");
        options.lanDropdown = Add<UnityEngine.UI.Dropdown>("lanDropdown", options.transform);
        // The languages that have texts (Spanish has none); the index is the enum value.
        options.lanDropdown.AddOptions(Enum.GetNames(typeof(Language.Languages)).Where(l => l != nameof(Language.Languages.Spanish)).ToList());
        // setLanguage receives the chosen index.
        options.lanDropdown.onValueChanged.AddListener(options.setLanguage);
        options.resDropdown = Add<UnityEngine.UI.Dropdown>("resDropdown", options.transform);
        // The sizes that every display has; OptionsMenu adds the larger ones that this one supports.
        options.resDropdown.AddOptions(new List<string> { "640x360", "1280x720" });
        // setResolution takes no argument, so the new index is dropped.
        options.resDropdown.onValueChanged.AddListener(_ => options.setResolution());
        // The save status panel, hidden until a save is made from the menu.
        options.saveLoadObj = Root("saveLoadObj", options.transform);
        // The save status object starts hidden, and its button calls hideSaveLoadObj.
        options.saveLoadObj.SetActive(false);
        options.saveLoadText = Add<UnityEngine.UI.Text>("saveLoadText", options.saveLoadObj.transform);
        options.saveLoadButton = Root("saveLoadButton", options.saveLoadObj.transform);
        options.saveLoadButton.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(options.hideSaveLoadObj);
        Panel<PauseMenu>("PauseMenu");
        // SWATUI and QuitterUI get the same vignette range, 0.2 to 0.6, changing by 0.01.
        var swat = Panel<SWATUI>("SWATUI");
        (swat.vignetteMin, swat.vignetteMax, swat.vignetteSpeed) = (0.2f, 0.6f, 0.01f);
        var quitter = Panel<QuitterUI>("QuitterUI");
        (quitter.vignetteMin, quitter.vignetteMax, quitter.vignetteSpeed) = (0.2f, 0.6f, 0.01f);
        Panel<SwatQuitStartUI>("SwatQuitStartUI");
        Panel<SwatQuitOutcomeUI>("SwatQuitOutcomeUI");
        var medTrial = Panel<MedTrialUI>("MedTrialUI");
        // Three injury texts and three trial texts, kept in matching order.
        medTrial.injuryTexts.AddRange(new[] { Language.Texts.Injury1, Language.Texts.Injury2, Language.Texts.Injury3 });
        medTrial.trialTexts.AddRange(new[] { Language.Texts.Trial1, Language.Texts.Trial2, Language.Texts.Trial3 });
        medTrial.chanceSlider = Add<UnityEngine.UI.Slider>("chanceSlider", medTrial.transform);
        // updateChance takes no argument, so it is expected to read the slider itself.
        medTrial.chanceSlider.onValueChanged.AddListener(_ => medTrial.updateChance());
        Panel<HouseExpandUI>("HouseExpandUI", shown: true);
        // Both screens get a yes button and a no button, wired to the methods with those names.
        var reminder = Panel<ContestReminderUI>("ContestReminderUI", parent: game.transform);
        var unlocked = Panel<ChampionshipUnlockedUI>("ChampionshipUnlockedUI");
        // The answers of these two screens: open the world map, or not now.
        Root("yesButton", reminder.transform).AddComponent<UnityEngine.UI.Button>().onClick.AddListener(reminder.yesButton);
        Root("noButton", reminder.transform).AddComponent<UnityEngine.UI.Button>().onClick.AddListener(reminder.noButton);
        Root("yesButton", unlocked.transform).AddComponent<UnityEngine.UI.Button>().onClick.AddListener(unlocked.yesButton);
        Root("noButton", unlocked.transform).AddComponent<UnityEngine.UI.Button>().onClick.AddListener(unlocked.noButton);
        Panel<PlayerStatusUI>("PlayerStatusUI");
        Panel<AchievementsUI>("AchievementsUI");
        ContestEntry(Panel<ContestEntryUI>("ContestEntryUI", shown: true));
        // The holder starts hidden. Arrange later moves the panel's other parts into it.
        var locked = Panel<ContestLockedUI>("ContestLockedUI", shown: true);
        locked.holder = Root("holder", locked.transform);
        locked.holder.SetActive(false);
        Panel<ChoosePlayerUI>("ChoosePlayerUI");
        var winFail = Panel<WinFailUI>("WinFailUI", shown: true);
        // Page returns the page's object, so each stars list is reached through GetComponent on
        // that object.
        winFail.autoWinUI = Page<AutoWinUI>(winFail, "AutoWinUI");
        winFail.manualWinUI = Page<ManualWinUI>(winFail, "ManualWinUI");
        winFail.loseUI = Page<LoseUI>(winFail, "LoseUI");
        // Each win page gets three Image children, star1 to star3.
        Images(winFail.autoWinUI.GetComponent<AutoWinUI>().stars, 3, winFail.autoWinUI);
        Images(winFail.manualWinUI.GetComponent<ManualWinUI>().stars, 3, winFail.manualWinUI);
        Panel<BonusUI>("BonusUI");
        Panel<ScoutBonusUI>("ScoutBonusUI");
        Panel<RegionUnlockUI>("RegionUnlockUI");
        Panel<MiniGameExplain>("MiniGameExplain");
        Panel<MissileUI>("MissileUI");
        Panel<EndGameUI>("EndGameUI");
        Panel<AlertUI>("AlertUI");
        Panel<GenericPopup>("GenericPopup");
        Panel<ToolTip>("ToolTip");
        var balance = Panel<BalanceUI>("BalanceUI");
        // The skill speed in whole percent.
        balance.skillIncreaseSlider = Add<UnityEngine.UI.Slider>("skillIncreaseSlider", balance.transform);
        (balance.skillIncreaseSlider.minValue, balance.skillIncreaseSlider.maxValue, balance.skillIncreaseSlider.wholeNumbers) = (1, 1000, true);
        // The listener drops the slider's value, and updateSkillIncreaseSlider takes no argument.
        balance.skillIncreaseSlider.onValueChanged.AddListener(_ => balance.updateSkillIncreaseSlider());
        balance.skillIncreaseField = Add<UnityEngine.UI.InputField>("skillIncreaseField", balance.transform);
        // The field is read when its editing ends, not on every keystroke.
        balance.skillIncreaseField.onEndEdit.AddListener(_ => balance.updateSkillIncrease());
        var sounds = Panel<SoundEditor>("SoundEditor");
        sounds.dropdown = Add<UnityEngine.UI.Dropdown>("dropdown", sounds.transform);
        // The sound editor's dropdown, slider and input field each pass their value straight to
        // their handler.
        sounds.dropdown.onValueChanged.AddListener(sounds.soundChange);
        sounds.slider = Add<UnityEngine.UI.Slider>("slider", sounds.transform);
        sounds.slider.onValueChanged.AddListener(sounds.updateSlider);
        sounds.inputField = Add<UnityEngine.UI.InputField>("inputField", sounds.transform);
        sounds.inputField.onEndEdit.AddListener(sounds.updateInputField);
        var cinematics = Panel<CinematicEditor>("CinematicEditor");
        cinematics.cinematicDropdown = Add<UnityEngine.UI.Dropdown>("cinematicDropdown", cinematics.transform);
        cinematics.cinematicDropdown.onValueChanged.AddListener(cinematics.cinematicChange);
        cinematics.soundDropdown = Add<UnityEngine.UI.Dropdown>("soundDropdown", cinematics.transform);
        // "NO SOUND" is option 0, so the first listed sound has index 1.
        cinematics.soundDropdown.options.Add(new UnityEngine.UI.Dropdown.OptionData("NO SOUND"));
        cinematics.soundDropdown.onValueChanged.AddListener(cinematics.soundChange);
        cinematics.durationInput = Add<UnityEngine.UI.InputField>("durationInput", cinematics.transform);
        cinematics.durationInput.onEndEdit.AddListener(cinematics.durationChange);
        cinematics.textInput = Add<UnityEngine.UI.InputField>("textInput", cinematics.transform);
        cinematics.textInput.onEndEdit.AddListener(cinematics.textChange);
        Panel<Twitch>("Twitch");
        Panel<TwitchTempTest>("TwitchTempTest");

        // The drag handlers act on a click after the UI has had it (a right click that opens a
        // player's panel is not closed again by the UI's right-click close).
        // The item drag handler goes first, so the click that picks an item up does not also drop it.
        Add<ObjectDragHandler>("ObjectDragHandler").TileLayer = LayerMask.GetMask("Tile");
        // This handler gets masks for three layers, while ObjectDragHandler gets only the Tile
        // mask.
        var drag = Add<NewDragHandler>("NewDragHandler");
        drag.PlayerLayer = LayerMask.GetMask("Player");
        drag.TileLayer = LayerMask.GetMask("Tile");
        drag.SlotObjectLayer = LayerMask.GetMask("SlotObject");
    }

    /// <summary>Panels that open by showing a holder: their parts lie inside it.</summary>
    static void Arrange()
    {
        // Pairs each panel with its holder, as set by ContestEntry and the ContestLockedUI block
        // in Build. Every other direct child is moved into the holder, keeping its local position.
        foreach (var (panel, holder) in new (Component, GameObject)[] {
            (Scene<ContestEntryUI>(), Scene<ContestEntryUI>().holder), (Scene<ContestLockedUI>(), Scene<ContestLockedUI>().holder) })
            foreach (Transform part in panel.transform)
                if (part.gameObject != holder) part.SetParent(holder.transform, false);
    }

    /// <summary>
    /// Casts what Engine.FindInScene returns for T.
    /// </summary>
    static T Scene<T>() where T : Component => (T)Engine.FindInScene(typeof(T));

    /// <summary>
    /// Adds count Image children to parent, named star1 onward, and appends each to list in order.
    /// </summary>
    static void Images(List<UnityEngine.UI.Image> list, int count, GameObject parent)
    {
        for (int i = 0; i < count; i++) list.Add(Add<UnityEngine.UI.Image>("star" + (i + 1), parent.transform));
    }

    /// <summary>A page of a panel: a hidden child with its own component.</summary>
    static GameObject Page<T>(Component panel, string name) where T : Component
    {
        // The page starts inactive. Its component is added to the page object, not to the panel.
        var page = Root(name, panel.transform);
        page.SetActive(false);
        page.AddComponent<T>();
        return page;
    }

    /// <summary>The contest entry: five player slots with their skill readouts, three stars.</summary>
    static void ContestEntry(ContestEntryUI entry)
    {
        // Every part below is created inside the hidden holder.
        entry.holder = Root("holder", entry.transform);
        entry.holder.SetActive(false);
        for (int i = 0; i < 5; i++)
        {
            int slot = i;
            var button = Root("PlayerSlot" + (i + 1), entry.holder.transform);
            var trigger = button.AddComponent<UnityEngine.EventSystems.EventTrigger>();
            On(trigger, UnityEngine.EventSystems.EventTriggerType.PointerEnter, () => entry.hoverButton(slot));
            // The click entry is built here instead of through On because pointerClick takes the
            // event data, which On's wrapper drops. Every slot calls the same method.
            var click = new UnityEngine.EventSystems.EventTrigger.Entry { eventID = UnityEngine.EventSystems.EventTriggerType.PointerClick };
            click.callback.AddListener(entry.pointerClick);
            trigger.triggers.Add(click);
            // playerButtons, statImages and statTexts get one entry per slot in the same order, so
            // index n in each list belongs to PlayerSlot n + 1.
            entry.playerButtons.Add(button);
            entry.statImages.Add(Add<UnityEngine.UI.Image>("StatImage" + (i + 1), entry.holder.transform));
            entry.statTexts.Add(Add<UnityEngine.UI.Text>("StatText" + (i + 1), entry.holder.transform));
        }
        for (int i = 0; i < 3; i++)
        {
            // Three stars, each with its own text, in matching order.
            entry.stars.Add(Root("Star" + (i + 1), entry.holder.transform));
            entry.starTexts.Add(Add<UnityEngine.UI.Text>("StarText" + (i + 1), entry.holder.transform));
        }
    }

    /// <summary>
    /// The world map: a location button for each contest that has one, the cities of each region
    /// in a group that shows when the region unlocks, the starter island open from the start.
    /// </summary>
    static void WorldMap(WorldMapController worldMap)
    {
        // The map holder starts hidden, and the map transform inside it carries the map art.
        worldMap.mapHolder = Root("mapHolder", worldMap.transform);
        worldMap.mapHolder.SetActive(false);
        worldMap.map = Root("map", worldMap.mapHolder.transform).transform;
        // The map art's size, which bounds scrolling and panning.
        worldMap.mapImage = Add<UnityEngine.UI.Image>("mapImage", worldMap.map);
        ((RectTransform)worldMap.mapImage.transform).sizeDelta = new Vector2(1200, 700);
        // Each tuple gives a group name and the first and last ContestID it covers. Kim covers one
        // id, because its first and last are both KimFinal.
        var regions = new[] { ("Africa", "Johannesburg", "Cairo"), ("Australia", "Tehran", "Sydney"), ("Europe", "Kyiv", "Paris"),
            ("America", "Houston", "NewYorkCity"), ("Asia", "Beijing", "Tokyo"), ("Kim", "KimFinal", "KimFinal"),
            ("StarterIsland", "StarterIslandChamp", "StarterIslandAuto") };
        var lists = new List<List<GameObject>>();
        foreach (var (region, first, last) in regions)
        {
            var group = Root(region, worldMap.map);
            // Only the StarterIsland group starts active.
            group.SetActive(region == "StarterIsland");
            // Each region's list holds only its group object. The location buttons go into the one
            // flat locationButtons list.
            lists.Add(new List<GameObject> { group });
            // Steps through the enum's numeric values from first to last, inclusive. Africa gets
            // Johannesburg, Cairo and any id whose value lies between them. If first's value were
            // above last's, the region would get no buttons.
            for (var id = Enum.Parse<Contest.ContestID>(first); id <= Enum.Parse<Contest.ContestID>(last); id++)
            {
                var button = Root(id.ToString(), group.transform);
                button.AddComponent<UnityEngine.UI.Button>();
                // Each button knows its contest through contestID.
                button.AddComponent<LocationButton>().contestID = id;
                var location = button.GetComponent<LocationButton>();
                (location.star1, location.star2, location.star3) = (Root("star1", button.transform), Root("star2", button.transform), Root("star3", button.transform));
                // All three stars start hidden.
                foreach (var star in new[] { location.star1, location.star2, location.star3 }) star.SetActive(false);
                worldMap.locationButtons.Add(button);
            }
        }
        (worldMap.region1Buttons, worldMap.region2Buttons, worldMap.region3Buttons, worldMap.region4Buttons, worldMap.region5Buttons) =
            (lists[0], lists[1], lists[2], lists[3], lists[4]);
    }

    /// <summary>
    /// Splits on single spaces and parses each name as a TutorialEvent. An unknown name, or the
    /// empty string that a double space produces, throws ArgumentException.
    /// </summary>
    static List<Tutorial.TutorialEvent> Events(string names) =>
        names.Split(' ').Select(Enum.Parse<Tutorial.TutorialEvent>).ToList();

    /// <summary>An EventTrigger entry, as the scene's event triggers call the panels.</summary>
    static void On(UnityEngine.EventSystems.EventTrigger trigger, UnityEngine.EventSystems.EventTriggerType id, Action action)
    {
        // The entry calls action and ignores the event data it is given.
        var entry = new UnityEngine.EventSystems.EventTrigger.Entry { eventID = id };
        entry.callback.AddListener(_ => action());
        trigger.triggers.Add(entry);
    }

    /// <summary>
    /// Covers both public and non-public static fields.
    /// </summary>
    const BindingFlags StaticFields = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// Puts the game's static fields back to the values they had before the first scene load, so
    /// each load starts as a new run of the program would.
    /// </summary>
    static void RestoreStatics()
    {
        // Scans every type in the assembly that holds GameController. Generic type definitions are
        // skipped because their statics cannot be read without type arguments. DeclaredOnly lists
        // each field once, under the type that declares it. Const fields, readonly fields and
        // fields whose names contain "<" are left out.
        var fields = typeof(GameController).Assembly.GetTypes()
            .Where(t => !t.IsGenericTypeDefinition)
            .SelectMany(t => t.GetFields(StaticFields | BindingFlags.DeclaredOnly))
            .Where(f => !f.IsLiteral && !f.IsInitOnly && !f.Name.Contains("<"));
        // The first call only records values. Because Load calls this before the first Build, the
        // recorded values are the program's start values.
        if (initialStatics == null)
        {
            initialStatics = new Dictionary<FieldInfo, object>();
            foreach (var f in fields)
            {
                var v = f.GetValue(null);
                // Dictionaries and non-array lists are saved as snapshots of their contents at
                // this moment. Anything else, arrays included, is saved as the value itself.
                initialStatics[f] = v is IDictionary d ? d.Keys.Cast<object>().Select(k => new DictionaryEntry(k, d[k])).ToList() : v is IList l && !(v is Array) ? l.Cast<object>().ToList() : v;
            }
            return;
        }
        foreach (var (f, saved) in initialStatics)
        {
            var v = f.GetValue(null);
            // A dictionary or list is emptied and refilled in place, so other holders of the same
            // collection see the start contents; a list that grew from [a] to [a, b, c] goes back
            // to [a]. Anything else is assigned the saved value, including a field that was null
            // when it was recorded.
            if (v is IDictionary d && saved is List<DictionaryEntry> entries) { d.Clear(); foreach (var e in entries) d[e.Key] = e.Value; }
            else if (v is IList l && !(v is Array) && saved is List<object> items) { l.Clear(); foreach (var i in items) l.Add(i); }
            else f.SetValue(null, saved);
        }
    }
}
