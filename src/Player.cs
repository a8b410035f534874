/*
 * Simulates one character: timers advance skill-gain progress, drain or restore energy, drift ego,
 * pay streaming money and keep the overhead and portrait UI in step. Placing the character is a
 * two-step handshake: `playerAtObject` is assigned from outside this class, then `placedOnSlot`
 * reads it to pick a game, start streaming and choose an animation, and `removedFromSlot` undoes
 * that. Each physics step, `FixedUpdate` classifies the occupied object (desk set, training
 * station or other), calls its `use`, runs the energy tick and refreshes UI. `Update` grows
 * `skillGainTimers` and runs `checkEgo` on its own timer. Both loops do nothing until
 * `setPlayerInfo` has bound a `PlayerInfo`, which holds all persistent values.
 */
using UnityEngine;
using System.Collections.Generic;

public class Player : MonoBehaviour {

    /// <summary>
    /// `setAnimationState` maps each value except Laying to the Animator integer "State" 0 through
    /// 8 in declaration order; Laying only hides the sprites.
    /// </summary>
    public enum AnimationState {Standing, Sitting, Laying, Dangling, Falling, FG, FPS, RTS, MOBA, Drone}
    public AnimationState animationState;

    public PlayerInfo.Head head;
    public PlayerInfo.Body body;
    public GameObject bodyAnimation;
    public GameObject headAnimation;
    public GameObject sleepyAnimation;

    public PlayerInfo playerInfo;
    public Canvas playerCanvas;
    public UnityEngine.UI.Text nameText;
    public GameObject portrait;

    public GameObject expBar;
    public GameObject expFull;
    public UnityEngine.UI.Image expBarFill;
    public UnityEngine.UI.Image energyBar;
    public GameObject energyBarEffect;
    public UnityEngine.UI.Image egoBar;
    public UnityEngine.UI.Image egoBarLeft;
    public UnityEngine.UI.Image egoBarRight;

    private float egoDecreaseMod = -0.005f;

    public GameObject startStreamButton;
    public GameObject stopStreamButton;
    public bool inPortrait;

    /// <summary>
    /// Slot object the character currently occupies, or null. It is never assigned in this class
    /// but is read by `placedOnSlot`, `FixedUpdate`, `checkEnergy`, `checkEgo` and
    /// `giveStreamMoney`.
    /// </summary>
    public SlotObject playerAtObject;

    /// <summary>
    /// Seconds between energy ticks in `checkEnergy`.
    /// </summary>
    private float timeBetweenEnergyDepletes = 1.0f;
    /// <summary>
    /// Time.time at which the next energy tick is due.
    /// </summary>
    private float energyDepleteTime;
    /// <summary>
    /// Amount added to energy per tick: -1 when draining, or the slot's regen plus the room's regen
    /// when resting.
    /// </summary>
    private float energyChange = -1f;

    private float timeBetweenEgoDepletes = 20.0f;
    private float egoDepleteTime;

    /// <summary>
    /// Seconds between `checkEgo` calls, counted by `_egoCheckTimer` in `Update`.
    /// </summary>
    public float _timeBeteenEgoChecks = 1;

    /// <summary>
    /// Base seconds between stream payouts, shortened or lengthened by ego in
    /// `setTimeBeforeNextStreamPayout`.
    /// </summary>
    private float baseTimeBetweenStreamPayout = 3;
    private float streamPayoutTime;
    private float nextStreamPayout;
    public bool isStreaming;

    /// <summary>
    /// Written by `checkEgo` as a value from -0.2 to 0.2 proportional to ego.
    /// </summary>
    public float egoSkillGainMod;

    public Utils.GameType currentGame;

    private float nextMiniGameTime;
    /// <summary>
    /// True only while the occupied object is a `DeskSet`. `FixedUpdate` clears it and sets it
    /// again every step, and `startStreaming`/`stopStreaming` do nothing while it is false.
    /// </summary>
    private bool isPlaying;
    public GameObject miniGameAlert;

    /// <summary>
    /// False only in the Falling state; `OnCollisionEnter2D` sets it back on landing.
    /// </summary>
    public bool onGround;
    public bool inMiniGame;
    public bool inTournament;
    public GameObject placedOnTile;
    public float _egoCheckTimer;

    /// <summary>
    /// Refreshed every physics step from the room of the tile the character stands on; it keeps its
    /// last value off room tiles.
    /// </summary>
    public float roomSkillMod;
    public float roomEnergyDepleteMod;

    /// <summary>
    /// Guards `startEnergyDyingEffect` so it runs once until `resetEnergyEffect` clears it.
    /// </summary>
    private bool showingEnergyDyingEffect;

    public GameObject highlightArrow;
    public GameObject portraitHighlight;
    public UnityEngine.UI.Text awayTimeText;
	// Use this for initialization
	void Start () {
        // The first energy tick happens one tick interval after the component starts.
        energyDepleteTime = Time.time + timeBetweenEnergyDepletes;
	}

    /// <summary>
    /// Binds the persistent data and refills energy to max. `Update` and `FixedUpdate` return early
    /// until this has been called.
    /// </summary>
    public void setPlayerInfo(PlayerInfo _playerInfo)
    {
        playerInfo = _playerInfo;
        playerInfo.energy = playerInfo.maxEnergy;
        head = playerInfo.head;
        body = playerInfo.body;
    }

    /// <summary>
    /// Adds `num` only while the skill is below its cap, so one call can overshoot. Example: skill
    /// 98, cap 100, num 5 gives 103. The gain timer is reset only when a gain happens.
    /// </summary>
    public void increaseSkill(Utils.GameType gameType, int num)
    {
        if (playerInfo.skills[gameType] < playerInfo.skillCaps[gameType])
        {
            playerInfo.skills[gameType] += num;
            GameController.showSkillGain(transform.position, gameType);
            playerInfo.skillGainTimers[gameType] = 0;
            
        }
        //check skill max
        switch (gameType)
        {
            case Utils.GameType.FPS:
                // Each award is registered once the skill reaches 100, whatever the cap. The
                // `achievements` check keeps it from being registered twice. Game types without a
                // case award nothing.
                if (!Game.current.achievements[Achievements.Award.SharpShooter] && playerInfo.skills[gameType] >= 100)
                {
                    Achievements.registerAchievement(Achievements.Award.SharpShooter);
                }
                break;
            case Utils.GameType.FG:
                if (!Game.current.achievements[Achievements.Award.KnockoutKing] && playerInfo.skills[gameType] >= 100)
                {
                    Achievements.registerAchievement(Achievements.Award.KnockoutKing);
                }
                break;
            case Utils.GameType.MOBA:
                if (!Game.current.achievements[Achievements.Award.LaneGanker] && playerInfo.skills[gameType] >= 100)
                {
                    Achievements.registerAchievement(Achievements.Award.LaneGanker);
                }
                break;
            case Utils.GameType.RTS:
                if (!Game.current.achievements[Achievements.Award.FastFingers] && playerInfo.skills[gameType] >= 100)
                {
                    Achievements.registerAchievement(Achievements.Award.FastFingers);
                }
                break;
        }
        // This also runs when the skill was already capped and nothing was added, so every call at
        // or above cap replays the sound and effect.
        if (playerInfo.skills[gameType] >= playerInfo.skillCaps[gameType])
        {
            // Game types without a case below keep the FPS effect name.
            string effectName = "MaxSkillEffectFPS";
            switch (gameType)
            {
                case Utils.GameType.FPS:
                    effectName = "MaxSkillEffectFPS";
                    break;
                case Utils.GameType.FG:
                    effectName = "MaxSkillEffectFG";
                    break;
                case Utils.GameType.MOBA:
                    effectName = "MaxSkillEffectMOBA";
                    break;
                case Utils.GameType.RTS:
                    effectName = "MaxSkillEffectRTS";
                    break;
                default:
                    break;
            }

            SoundController.controller.playSound("MaxSkill");
            // Loads the prefab "UI/" plus the effect name from Resources and spawns it 20 units
            // above the character.
            Instantiate(Resources.Load("UI/" + effectName), new Vector3(transform.position.x, transform.position.y + 20f, transform.position.z), Quaternion.identity);
        }
    }

    /// <summary>
    /// Candidates are the unlocked skills other than the current game. RTS, FG and MOBA are dropped
    /// while their first station is not unlocked; FPS and other types are never filtered that way.
    /// </summary>
    private void chooseGame()
    {
        List<Utils.GameType> choices = new List<Utils.GameType>();
        foreach(KeyValuePair<Utils.GameType, bool> kvp in playerInfo.skillLocked)
        {
            if(!kvp.Value && kvp.Key != currentGame)
            {
                choices.Add(kvp.Key);
            }
        }

        if(!Game.current.unlocks[Utils.Unlocks.RtsStation1])
        {
            choices.Remove(Utils.GameType.RTS);
        }
        if (!Game.current.unlocks[Utils.Unlocks.FgStation1])
        {
            choices.Remove(Utils.GameType.FG);
        }
        if (!Game.current.unlocks[Utils.Unlocks.MobaStation1])
        {
            choices.Remove(Utils.GameType.MOBA);
        }

        // With no candidates, both `currentGame` and `nextGameChange` stay as they were. Example:
        // only FPS and FG unlocked, FPS current, FgStation1 locked. In that case `FixedUpdate`
        // retries on every step once the change time has passed.
        if(choices.Count <= 0)
        {
            return;
        }

        // The integer overload of `Random.Range` excludes its maximum, so the next switch comes 20
        // to 29 seconds later.
        playerInfo.nextGameChange = Time.time + Random.Range(20, 30);

        currentGame = choices[Random.Range(0, choices.Count)];
    }

    /// <summary>
    /// Restores the portrait widgets hidden by `placeOnPortrait` and hides Bed. It neither
    /// reparents the character nor touches OverlayAway.
    /// </summary>
    public void resetPortrait()
    {
        portrait.GetComponent<UnityEngine.UI.Image>().enabled = true;
        portrait.transform.Find("Head").GetComponent<UnityEngine.UI.Image>().enabled = true;
        portrait.transform.Find("EnergyBar").gameObject.SetActive(true);
        portrait.transform.Find("EgoBar").gameObject.SetActive(true);
        portrait.transform.Find("Highlight").gameObject.SetActive(false);
        portrait.transform.Find("Bed").GetComponent<UnityEngine.UI.Image>().enabled = false;
    }

    /// <summary>
    /// The character sprite stands in for the portrait image. It is parented and moved onto the
    /// portrait, drawn on the UI layer with the head (652) above the body (651), and the portrait's
    /// own images and bars are hidden.
    /// </summary>
    public void placeOnPortrait()
    {
        transform.SetParent(portrait.transform);
        playerInfo.inPortrait = true;
        setAnimationState(AnimationState.Standing);
        // Kinematic, so physics no longer moves it while it sits in the UI.
        GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        transform.position = new Vector3(portrait.transform.position.x, portrait.transform.position.y, portrait.transform.position.z);
        headAnimation.GetComponent<SpriteRenderer>().sortingLayerName = "UI";
        headAnimation.GetComponent<SpriteRenderer>().sortingOrder = 652;
        bodyAnimation.GetComponent<SpriteRenderer>().sortingLayerName = "UI";
        bodyAnimation.GetComponent<SpriteRenderer>().sortingOrder = 651;
        portrait.GetComponent<UnityEngine.UI.Image>().enabled = false;
        portrait.transform.Find("Head").GetComponent<UnityEngine.UI.Image>().enabled = false;
        portrait.transform.Find("Bed").GetComponent<UnityEngine.UI.Image>().enabled = false;
        portrait.transform.Find("EnergyBar").gameObject.SetActive(false);
        portrait.transform.Find("EgoBar").gameObject.SetActive(false);
        portrait.transform.Find("OverlayAway").gameObject.SetActive(false);
        portrait.transform.Find("Highlight").gameObject.SetActive(true);
    }

    /// <summary>
    /// Shows the portrait with the away overlay and time text. The Bed image is left as it was.
    /// </summary>
    public void setAway(string timeText)
    {
        portrait.GetComponent<UnityEngine.UI.Image>().enabled = true;
        updatePortraitAwayTimer(timeText);
        portrait.transform.Find("Head").GetComponent<UnityEngine.UI.Image>().enabled = true;
        portrait.transform.Find("EnergyBar").gameObject.SetActive(true);
        portrait.transform.Find("EgoBar").gameObject.SetActive(true);
        portrait.transform.Find("OverlayAway").gameObject.SetActive(true);
        portrait.transform.Find("Highlight").gameObject.SetActive(false);
    }

    public void updatePortraitAwayTimer(string timeText)
    {
        awayTimeText.text = timeText;
    }

    /// <summary>
    /// Back to the world layer, with the head (6) drawn above the body (5).
    /// </summary>
    public void stopDrag()
    {
        headAnimation.GetComponent<SpriteRenderer>().sortingLayerName = "Player";
        headAnimation.GetComponent<SpriteRenderer>().sortingOrder = 6;
        bodyAnimation.GetComponent<SpriteRenderer>().sortingLayerName = "Player";
        bodyAnimation.GetComponent<SpriteRenderer>().sortingOrder = 5;
    }

    public void startDrag()
    {
        // Both parts go to order 100 on FrontItem so the dragged character draws above placed
        // items.
        headAnimation.GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
        headAnimation.GetComponent<SpriteRenderer>().sortingOrder = 100;
        bodyAnimation.GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
        bodyAnimation.GetComponent<SpriteRenderer>().sortingOrder = 100;
    }

    /// <summary>
    /// `playerAtObject` must already be assigned, because every branch reads it.
    /// </summary>
    public void placedOnSlot()
    {
        playerInfo.atObject = true;

        expBar.SetActive(false);
        expFull.SetActive(false);

        if(playerAtObject.GetComponent<DeskSet>() != null)
        {
            chooseGame();
            // `isPlaying` must be true before `startStreaming`, which returns early otherwise and
            // would leave streaming off.
            isPlaying = true;
            // Integer range, so the first mini-game alert comes after 20 to 39 seconds.
            nextMiniGameTime = Time.time + Random.Range(20, 40);
            startStreaming();
            if (Tutorial.enabled)
            {
                Tutorial.controller.playerAtPC();
            }
            portrait.transform.Find("Bed").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }else if(playerAtObject.GetComponent<TrainingStation>())
        {
            Utils.GameType _gameType = playerAtObject.GetComponent<TrainingStation>().gameType;
            nextMiniGameTime = Time.time + Random.Range(20, 40);

            // The exp bar appears only below the cap; `FixedUpdate` keeps its fill and the full
            // indicator current afterwards.
            if (playerInfo.skills[_gameType] < playerInfo.skillCaps[_gameType])
            {
                if (!expBar.activeSelf)
                {
                    expBar.SetActive(true);
                }
            }
            if(Tutorial.enabled)
            {
                Tutorial.controller.playerOnTrainingStation();
            }
            portrait.transform.Find("Bed").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if(playerAtObject.GetComponent<Bed>())
        {
            if (Tutorial.enabled)
            {
                Tutorial.controller.playerInBed();
            }
            portrait.transform.Find("Bed").GetComponent<UnityEngine.UI.Image>().enabled = true;
        }else
        {
            portrait.transform.Find("Bed").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }


        // Slot item types without a case leave the current animation state unchanged.
        playerAtObject.GetComponent<SlotObject>().activateAnimation();
        switch (playerAtObject.GetComponent<SlotObject>().itemType)
        {
            case Item.ItemClass.Stand:
                setAnimationState(AnimationState.Standing);
                break;
            case Item.ItemClass.Sit:
                setAnimationState(AnimationState.Sitting);
                break;
            case Item.ItemClass.Lay:
                setAnimationState(AnimationState.Laying);
                break;
            case Item.ItemClass.FG:
                setAnimationState(AnimationState.FG);
                break;
            case Item.ItemClass.FPS:
                setAnimationState(AnimationState.FPS);
                break;
            case Item.ItemClass.RTS:
                setAnimationState(AnimationState.RTS);
                break;
            case Item.ItemClass.MOBA:
                setAnimationState(AnimationState.MOBA);
                break;
            case Item.ItemClass.Drone:
                setAnimationState(AnimationState.Drone);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// `stopStreaming` runs before `isPlaying` is cleared because it returns early when not
    /// playing; reversed, `isStreaming` would stay true. `playerAtObject` is not cleared here.
    /// </summary>
    public void removedFromSlot()
    {
        expBar.SetActive(false);
        expFull.SetActive(false);
        playerInfo.atObject = false;
        portrait.transform.Find("Bed").GetComponent<UnityEngine.UI.Image>().enabled = false;
        stopStreaming();
        miniGameAlert.SetActive(false);
        isPlaying = false;
    }

    public void closeMiniGameAlert()
    {
        miniGameAlert.SetActive(false);
    }

    /// <summary>
    /// If the locked skill was the current game, another is chosen. When no candidate exists,
    /// `currentGame` stays as it is.
    /// </summary>
    public void lockSkill(Utils.GameType gameType)
    {
        playerInfo.skillLocked[gameType] = true;
        //if this is the current game, change the current game
        if (gameType == currentGame)
        {
            chooseGame();
        }
    }

    /// <summary>
    /// Re-chooses only when this leaves exactly one unlocked skill. `chooseGame` still skips it if
    /// it equals `currentGame` or its station is not unlocked.
    /// </summary>
    public void unlockSkill(Utils.GameType gameType)
    {
        playerInfo.skillLocked[gameType] = false;

        int unlocked = 0;
        foreach(KeyValuePair<Utils.GameType, bool> kvp in playerInfo.skillLocked)
        {
            if(!kvp.Value)
            {
                unlocked++;
            }
        }
        if(unlocked == 1)
        {
            chooseGame();
        }
    }

    /// <summary>
    /// Streaming can only start while at a desk set; the first payout is scheduled from the current
    /// ego.
    /// </summary>
    public void startStreaming()
    {
        if (!isPlaying)
        {
            return;
        }
        setTimeBeforeNextStreamPayout();
        isStreaming = true;
    }

    public void stopStreaming()
    {
        if (!isPlaying)
        {
            return;
        }
        isStreaming = false;
    }

    /// <summary>
    /// Below 41 energy, skill timers grow at one tenth speed. Example: one second at energy 30 adds
    /// 0.1. `isPlaying` here is the value left by the last `FixedUpdate`.
    /// </summary>
    void Update()
    {
        if (playerInfo == null || GameController.controller.gamePaused)
        {
            return;
        }
        float energyTrainingMod = 1;
        if(playerInfo.energy <= 40)
        {
            energyTrainingMod = 0.1f;
        }
        if(isPlaying)
        {
            playerInfo.skillGainTimers[currentGame] += Time.deltaTime * energyTrainingMod;
        }else if (playerAtObject != null && playerAtObject.GetComponent<TrainingStation>() != null)
        {
            // At a training station, `currentGame` is overwritten with the station's type, so a
            // mini-game started there uses that type.
            currentGame = playerAtObject.GetComponent<TrainingStation>().gameType;
            playerInfo.skillGainTimers[currentGame] += Time.deltaTime * energyTrainingMod;
        }
        _egoCheckTimer += Time.deltaTime;
        if(_egoCheckTimer >= _timeBeteenEgoChecks)
        {
            checkEgo();
            // The timer resets to zero rather than subtracting the interval, so any overshoot is
            // dropped.
            _egoCheckTimer = 0;
        }
    }

    void FixedUpdate()
    {
        if (playerInfo == null || GameController.controller.gamePaused)
        {
            return;
        }
        bool isTraining = false;
        // Recomputed every step so it follows whatever object is occupied now.
        isPlaying = false;

        playerInfo.updatePosition(transform.position);
        // Only room tiles update the skill modifier.
        if (placedOnTile != null && placedOnTile.GetComponent<Tile>().roomTile)
        {
            roomSkillMod = placedOnTile.GetComponent<Tile>().room.getSkillMod();
        }

        if (playerAtObject != null)
        {
            SlotObject slotObject = playerAtObject.GetComponent<SlotObject>();

            // The desk-set branch counts as both playing and training but does not call `use`
            // here. The training-station branch updates the exp UI and then calls `use`.
            if (playerAtObject.GetComponent<DeskSet>() != null)
            {
                isPlaying = true;
                isTraining = true;
            }
            else if(isPlaying && playerInfo.skillLocked.ContainsKey(currentGame))
            {
                slotObject.use(this);
            }
            else if (playerAtObject.GetComponent<TrainingStation>())
            {
                isTraining = true;
                Utils.GameType _gameType = playerAtObject.GetComponent<TrainingStation>().gameType;
                if (playerInfo.skills[_gameType] >= playerInfo.skillCaps[_gameType])
                {
                    if (!expFull.activeSelf)
                    {
                        expFull.SetActive(true);
                    }
                }
                else
                {
                    expFull.SetActive(false);
                    if (!expBar.activeSelf)
                    {
                        expBar.SetActive(true);
                    }
                    // Fill is progress toward the next gain. Example: timer 1.5, `nextGain` 3
                    // gives 0.5.
                    float val = playerInfo.skillGainTimers[_gameType] / playerInfo.nextGain[_gameType];
                    expBarFill.fillAmount = val;
                }
                slotObject.use(this);
            }
            else if(!isPlaying)
            {
                slotObject.use(this);
            }
            // Payouts are checked only while an object is occupied, and each payout schedules the
            // next.
            if (isStreaming && Time.time > nextStreamPayout)
            {
                giveStreamMoney();
                setTimeBeforeNextStreamPayout();
            }
        }

        checkEnergy();

        updatePlayerOverhead();
        PlayerUI.controller.updatePlayerInfo(this);

        // The alert is raised only when due, not already showing and not in a mini-game; desk sets
        // and training stations both count as training.
        if(isTraining && Time.time > nextMiniGameTime && !miniGameAlert.activeSelf && !inMiniGame)
        {
            showMiniGameAlert();
        }
        // Once the switch time passes, the game rotates; `chooseGame` sets the next switch time
        // when it finds a candidate.
        if(isPlaying && Time.time > playerInfo.nextGameChange)
        {
            chooseGame();
        }
    }

    /// <summary>
    /// Ego from -10 to 10 maps to a fill of 0.5 to 1.0 on the side matching its sign. Example: ego
    /// 4 fills the right bar to 0.7, -10 fills the left bar to 1.0, and zero hides both.
    /// </summary>
    private void updatePlayerOverhead()
    {
        energyBar.fillAmount = playerInfo.energy / playerInfo.maxEnergy;
        
        if(playerInfo.realEgo > 0)
        {
            egoBarLeft.enabled = false;
            egoBarRight.enabled = true;
            egoBarRight.fillAmount = ((playerInfo.realEgo/20f) + 0.5f);
        }else if(playerInfo.realEgo < 0)
        {
            egoBarRight.enabled = false;
            egoBarLeft.enabled = true;
            egoBarLeft.fillAmount = ((Mathf.Abs(playerInfo.realEgo) / 20.0f) + 0.5f);
        }else
        {
            egoBarLeft.enabled = false;
            egoBarRight.enabled = false;
        }
    }

    private void showMiniGameAlert()
    {
        // play an alert animation and sound
        miniGameAlert.SetActive(true);
        // Layer -1 with normalized time 0 restarts the animation from the beginning even if it is
        // already playing.
        miniGameAlert.GetComponent<Animator>().Play("MiniGameAlert", -1, 0);
        SoundController.controller.playSound("MinigameAppear");
    }

    /// <summary>
    /// Hides the alert and hands the current game and this character to the mini-game controller.
    /// </summary>
    public void startMiniGame()
    {
        miniGameAlert.SetActive(false);

        MiniGameController.controller.startMiniGame(currentGame, this, transform.position, false);
    }

    /// <summary>
    /// During a tournament the alert and next alert time are left untouched.
    /// </summary>
    public void miniGameFinished()
    {
        inMiniGame = false;

        if (!inTournament)
        {
            miniGameAlert.SetActive(false);
            nextMiniGameTime = Time.time + Random.Range(20, 40);
        }
    }

    /// <summary>
    /// Scales the tick interval by the slot's energy mod, plus the room's mod at a desk or training
    /// station. With a one-second interval the result equals the summed mod. Example: slot -0.5 and
    /// room 0.2 give -0.3. `placedOnTile` must be set when at those objects.
    /// </summary>
    private float getEnergyDepleteChange(SlotObject slotObject)
    {
        float _mod = 0;
        _mod = slotObject.getEnergyMod();
        if (playerAtObject)
        {
            if (playerAtObject.GetComponent<DeskSet>() || playerAtObject.GetComponent<TrainingStation>())
            {
                _mod += placedOnTile.GetComponent<Tile>().room.getEnergyDepleteMod();
            }
        }
        if(_mod < 0)
        {
            return -(timeBetweenEnergyDepletes * Mathf.Abs(_mod));
        }else if(_mod > 0)
        {
            return (timeBetweenEnergyDepletes * _mod);
        }else
        {
            return 0;
        }

        
    }

    /// <summary>
    /// Swaps the energy bar for its animated effect.
    /// </summary>
    private void startEnergyDyingEffect()
    {
        showingEnergyDyingEffect = true;
        energyBar.GetComponent<UnityEngine.UI.Image>().enabled = false;
        energyBarEffect.GetComponent<UnityEngine.UI.Image>().enabled = true;
        energyBarEffect.GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// Shows the plain energy bar again and stops the effect.
    /// </summary>
    public void resetEnergyEffect()
    {
        showingEnergyDyingEffect = false;
        energyBarEffect.GetComponent<UnityEngine.UI.Image>().enabled = false;
        energyBarEffect.GetComponent<Animator>().enabled = false;
        energyBar.GetComponent<UnityEngine.UI.Image>().enabled = true;
    }

    /// <summary>
    /// Runs once per tick interval. Resting on a regen object adds slot plus room regen; anything
    /// else subtracts 1.
    /// </summary>
    private void checkEnergy()
    {
        if (Time.time > energyDepleteTime)
        {
            bool isRegen = false;
            if (playerAtObject != null && playerAtObject.GetComponent<SlotObject>().energyRegen > 0)
            {
                isRegen = true;
                energyChange = playerAtObject.GetComponent<SlotObject>().energyRegen;
                // Requires `placedOnTile` to have a room whenever the occupied object regenerates.
                energyChange += placedOnTile.GetComponent<Tile>().room.getEnergyRegen();
            }
            else
            {
                energyChange = -1;
            }
            
            // The sleepy and dying visuals use the energy from before this tick's change. Example:
            // draining at energy 1 shows sleepy, energy drops to 0, and the dying effect starts on
            // the next tick.
            if (!isRegen && playerInfo.energy <= 40)
            {
                sleepyAnimation.GetComponent<Animator>().enabled = true;
                sleepyAnimation.GetComponent<UnityEngine.UI.Image>().enabled = true;
                if(playerInfo.energy <= 0)
                {
                    if (!showingEnergyDyingEffect)
                    {
                        startEnergyDyingEffect();
                    }
                }
            }else
            {
                sleepyAnimation.GetComponent<Animator>().enabled = false;
                sleepyAnimation.GetComponent<UnityEngine.UI.Image>().enabled = false;
            }
            // `&&` binds tighter than `||`, so this resets whenever regenerating, or when the
            // effect is showing and energy is above zero.
            if (playerInfo.energy > 0 && showingEnergyDyingEffect || isRegen)
            {
                resetEnergyEffect();
            }

            playerInfo.energy += energyChange;

            // Clamps energy to the range 0 to `maxEnergy` after the change.
            if (playerInfo.energy < 0)
            {
                playerInfo.energy = 0;
            }
            else if (playerInfo.energy > playerInfo.maxEnergy)
            {
                playerInfo.energy = playerInfo.maxEnergy;
            }
            energyDepleteTime = Time.time + timeBetweenEnergyDepletes;

            // The tutorial override is applied after the clamp and replaces the computed energy.
            if(Tutorial.enabled && Tutorial.controller.forcePlayerEnergy)
            {
                playerInfo.energy = Tutorial.controller.forcedPlayerEnergy;
            }
        }
    }

    

    /// <summary>
    /// Once the game is beaten, ego is held at zero and the slot, tutorial and quit/SWAT steps are
    /// all skipped.
    /// </summary>
    private void checkEgo()
    {
        if (Game.current.gameBeaten)
        {
            playerInfo.realEgo = 0;
            return;
        }
        if (playerAtObject != null && playerAtObject.GetComponent<SlotObject>() != null && playerAtObject.GetComponent<SlotObject>().egoChangeMod != 0)
        {
            float _mod = 0f;
            SlotObject _slotObject = playerAtObject.GetComponent<SlotObject>();
            _mod = _slotObject.egoChangeMod;
            // Each check adds the slot's ego mod, clamps to -10..10 and truncates toward zero for
            // `ego`. Example: -3.7 gives -3.
            playerInfo.realEgo += _mod;

            if (playerInfo.realEgo > 10)
            {
                playerInfo.realEgo = 10;
            }else if(playerInfo.realEgo < -10)
            {
                playerInfo.realEgo = -10;
            }

            playerInfo.ego = (int)playerInfo.realEgo;

        }

        egoSkillGainMod = 0;
        if (playerInfo.realEgo < 0)
        {
            float absEgoVal = Mathf.Abs(playerInfo.realEgo);
            // Example: ego 5 gives 0.1 and ego -10 gives -0.2. When the tutorial forces ego below,
            // this modifier still reflects the pre-forced value.
            egoSkillGainMod = (-(absEgoVal / 10f)) * 0.2f;
        }else if (playerInfo.realEgo > 0)
        {
            egoSkillGainMod = (playerInfo.realEgo / 10f) * 0.2f;
        }

        if(Tutorial.enabled && Tutorial.controller.forcePlayerEgo)
        {
            playerInfo.realEgo = Tutorial.controller.forcedPlayerEgo;
            playerInfo.ego = (int)playerInfo.realEgo;
        }

        // Trigger SWAT Quit Virus/Valkyre
        bool showWarningIcon = false;
        if(Mathf.Abs(playerInfo.realEgo) >= 8 && !NewDragHandler.isDrag && !ObjectDragHandler.controller.isDrag)
        {
            // Percent chance per check is 25 times the amount by which |ego| exceeds 8. Example: 8
            // gives 0, 9 gives 25, 10 gives 50, compared against an integer from 0 to 99.
            float swatQuitChance = 0.25f * ((Mathf.Abs(playerInfo.realEgo) - 8f) * 100f);
            // `triggeredSwatQuit` allows one trigger per high-ego episode. Negative ego starts the
            // quitter flow; positive ego starts the SWAT flow.
            if (!triggeredSwatQuit && Random.Range(0, 100) < swatQuitChance)
            {
                if(playerInfo.realEgo < 0)
                {
                    triggeredSwatQuit = true;
                    UIController.controller.startQuitter(this);
                }else
                {
                    triggeredSwatQuit = true;
                    UIController.controller.startSWAT(this);
                }
                
            }
        }else
        {
            // The latch clears when |ego| falls below 8 or while any drag is in progress.
            triggeredSwatQuit = false;
        }
    }

    private bool triggeredSwatQuit;

    /// <summary>
    /// Negative ego lengthens and positive ego shortens the 3-second interval by up to 20%.
    /// Example: -10 gives 3.6 s, 5 gives 2.7 s, 10 gives 2.4 s.
    /// </summary>
    private void setTimeBeforeNextStreamPayout()
    {
        float _mod = 0;
        if (playerInfo.realEgo < 0)
        {
            float absEgoVal = Mathf.Abs(playerInfo.realEgo);
            // range: 0-10
            _mod = (absEgoVal / 10f) * 0.2f * baseTimeBetweenStreamPayout;
        }
        else if (playerInfo.realEgo > 0)
        {
            // range: 0-10
            _mod = -(playerInfo.realEgo / 10f) * 0.2f * baseTimeBetweenStreamPayout;
        }
        else
        {
            _mod = 0;
        }

        nextStreamPayout = Time.time + (baseTimeBetweenStreamPayout + _mod);
    }

    public void giveStreamMoney()
    {
        if(playerAtObject != null && playerAtObject.GetComponent<DeskSet>() != null)
        {
            float money = 0;
            // The float overload of `Random.Range` includes both ends; levels outside 1 to 6 pay
            // like level 1.
            switch (playerAtObject.GetComponent<DeskSet>().moneyLevel)
            {
                case 1:
                    money = UnityEngine.Random.Range(1f, 4f);
                    break;
                case 2:
                    money = UnityEngine.Random.Range(3f, 7f);
                    break;
                case 3:
                    money = UnityEngine.Random.Range(6f, 11f);
                    break;
                case 4:
                    money = UnityEngine.Random.Range(10f, 16f);
                    break;
                case 5:
                    money = UnityEngine.Random.Range(16f, 26f);
                    break;
                case 6:
                    money = UnityEngine.Random.Range(26f, 31f);
                    break;
                default:
                    money = UnityEngine.Random.Range(1f, 4f);
                    break;
            }
            
            // At zero energy the payout is cut to a tenth, and the floor of 1 below is applied
            // before the fame bonus.
            if(playerInfo.energy <= 0)
            {
                money = money / 10;
            }

            if (money < 1)
            {
                money = 1;
            }

            //calculate player fame mod
            float playerFameMod = 1;
            // Each 100 fame adds 10%. Example: level 3 rolls 8, energy 0 gives 0.8, floored to 1;
            // fame 200 multiplies by 1.2, giving 1.2.
            playerFameMod += Game.current.fame/100f * 0.1f;
            money = money * playerFameMod;

            GameController.spawnFloatingMoney(transform.position, money);
            Bank.bank.giveMoney(money);
            playerInfo.lifeTimeEarnings += money;

            if(Tutorial.enabled && Tutorial.controller.currentTutorialEvent == Tutorial.TutorialEvent.PlayerEarnsMoney)
            {
                Tutorial.controller.playerEarnsMoney();
            }
        }
        else
        {
            // Without a desk set, streaming stops until `startStreaming` is called again.
            isStreaming = false;
        }
    }

    /// <summary>
    /// Every state except Laying sets alpha back to 1, so leaving Laying makes both sprites visible
    /// again. Laying leaves the Animator's "State" unchanged.
    /// </summary>
    public void setAnimationState(AnimationState _animationState)
    {
        animationState = _animationState;
        switch (animationState)
        {
            case AnimationState.Standing:
                onGround = true;
                playerCanvas.enabled = true;
                //Character Sprites
                headAnimation.GetComponent<Animator>().SetInteger("State", 0);
                headAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                bodyAnimation.GetComponent<Animator>().SetInteger("State", 0);
                bodyAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                break;
            case AnimationState.Sitting:
                onGround = true;
                playerCanvas.enabled = true;
                //Character Sprites
                headAnimation.GetComponent<Animator>().SetInteger("State", 1);
                headAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);

                bodyAnimation.GetComponent<Animator>().SetInteger("State", 1);
                bodyAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                break;
            case AnimationState.Laying:
                onGround = true;
                playerCanvas.enabled = true;
                //Character Sprites
                //These two lines added to stop player having glitchy legs
                headAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                bodyAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

                break;
            case AnimationState.Dangling:
                onGround = true;
                // While dangling, the overhead canvas is hidden and the character snaps to the
                // mouse's world position, offset by (-3, -14.5) at z 0.
                playerCanvas.enabled = false;
                //Character Sprites
                headAnimation.GetComponent<Animator>().SetInteger("State", 2);
                headAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                bodyAnimation.GetComponent<Animator>().SetInteger("State", 2);
                bodyAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                var mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                transform.position = new Vector3(mousePos.x - 3, mousePos.y - (14.5f), 0);
                break;
            case AnimationState.Falling:
                // This is the only state that clears `onGround`, which arms the landing check in
                // `OnCollisionEnter2D`.
                onGround = false;
                playerCanvas.enabled = false;
                //Character Sprites
                headAnimation.GetComponent<Animator>().SetInteger("State", 3);
                headAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                bodyAnimation.GetComponent<Animator>().SetInteger("State", 3);
                bodyAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                break;
            case AnimationState.FG:
                onGround = true;
                playerCanvas.enabled = true;
                //Character Sprites
                headAnimation.GetComponent<Animator>().SetInteger("State", 4);
                headAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                bodyAnimation.GetComponent<Animator>().SetInteger("State", 4);
                bodyAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                break;
            case AnimationState.FPS:
                onGround = true;
                playerCanvas.enabled = true;
                //Character Sprites
                headAnimation.GetComponent<Animator>().SetInteger("State", 5);
                headAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                bodyAnimation.GetComponent<Animator>().SetInteger("State", 5);
                bodyAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                break;
            case AnimationState.RTS:
                onGround = true;
                playerCanvas.enabled = true;
                //Character Sprites
                headAnimation.GetComponent<Animator>().SetInteger("State", 6);
                headAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                bodyAnimation.GetComponent<Animator>().SetInteger("State", 6);
                bodyAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                break;
            case AnimationState.MOBA:
                onGround = true;
                playerCanvas.enabled = true;
                //Character Sprites
                headAnimation.GetComponent<Animator>().SetInteger("State", 7);
                headAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                bodyAnimation.GetComponent<Animator>().SetInteger("State", 7);
                bodyAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                break;
            case AnimationState.Drone:
                onGround = true;
                playerCanvas.enabled = true;
                //Character Sprites
                headAnimation.GetComponent<Animator>().SetInteger("State", 8);
                headAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                bodyAnimation.GetComponent<Animator>().SetInteger("State", 8);
                bodyAnimation.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Collisions are ignored unless the character is falling. Touching an object tagged Ground or
    /// Room lands it in Standing.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (!onGround)
        {
            if (collision.gameObject.tag == "Ground" || collision.gameObject.tag == "Room")
            {
                onGround = true;
                setAnimationState(AnimationState.Standing);
            }
        }
    }
}
