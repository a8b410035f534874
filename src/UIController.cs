/*
 * Acts as a single coordinator for the game's UI panels. Most show methods close whatever is open
 * through hideAllUI, dim the background with this object's Image, open one panel and set
 * uiOrDragActive, and the matching close methods undo those steps. Update turns Escape or a right
 * click into closing the open panels, and Escape with nothing open brings up the pause menu.
 * Opening and closing panels also drives GameController's gamePaused and autoContestsPaused flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour {
	/// <summary>
	/// Set by the first instance to wake, and any later instance destroys its GameObject. Nothing
	/// here calls DontDestroyOnLoad, so the instance lives only as long as its scene.
	/// </summary>
	public static UIController controller;
    public PlayerUI playerUI;
    public HouseUI houseUI;
    public NewItemShop itemShopUI;
    public ChooseColorUI chooseColorUI;
    public RecruitUI recruitUI;
    public OptionsMenu optionsMenu;
    public SWATUI swatUI;
	public QuitterUI quitterUI;
    public SwatQuitOutcomeUI swatQuitOutcomeUI;
    public HouseExpandUI houseExpandUI;
    public ContestReminderUI contestReminderUI;
    public ChampionshipUnlockedUI championshipUnlockedUI;
    public PlayerStatusUI playerStatusUI;
    public AchievementsUI achievementsUI;
	public PauseMenu pauseMenu;
    public ContestEntryUI contestEntryUI;
    public ContestLockedUI contestLockedUI;

    /// <summary>
    /// Set by the show methods and cleared by the close methods and hideAllUI. While it is set,
    /// showHouseUI, showItemShop and showChooseColor return without opening. WinFailUI also sets
    /// it.
    /// </summary>
    public bool uiOrDragActive = false;

    /// <summary>
    /// The pause state that showOptionsMenu records before pausing. hideAllUI writes it back to
    /// gamePaused on every call, so any show method that runs hideAllUI first resets the pause to
    /// this value, and it stays false until the options menu has been opened.
    /// </summary>
    private bool gameWasPaused = false;
    

    void Awake()
    {
        if (controller == null)
        {
            controller = this;
        }
        else
        {
            Destroy(this.gameObject);
        };
    }

    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
        // A right click counts as a deselect: it closes open panels the same way as Escape but
        // never opens the pause menu.
        bool rightDeselectBtn = false;
        if (Input.GetMouseButtonDown(1)) {
           rightDeselectBtn = true;
        }

        //Esc key will close any open UI screens, or bring up the menu if no screens are open
        if (Input.GetKeyDown(KeyCode.Escape) || rightDeselectBtn)
        {
			// Records whether this press closed a panel, so a single Escape press either closes
			// panels or opens the pause menu, never both.
			bool somethingWasOpen = false;

            //Close any open UI screens
            if (playerUI.isOpen)
            {
				somethingWasOpen = true;
                hidePlayerUI();
            }
            if (chooseColorUI.isOpen)
            {
				somethingWasOpen = true;
                hideChooseColor();
            }
            if (houseExpandUI.isOpen)
            {
				somethingWasOpen = true;
                closeHouseExpandUI();
            }
            if (playerStatusUI.isOpen)
            {
				somethingWasOpen = true;
                closePlayerStatusUI();
            }
            if (achievementsUI.isOpen)
            {
                somethingWasOpen = true;
                closeAchievementsUI();
            }
            if (houseUI.isOpen)
            {
				somethingWasOpen = true;
                hideHouseUI();
            }
            if(itemShopUI.isOpen)
            {
				somethingWasOpen = true;
                hideItemShop();
            }
            // The contest entry and locked screens are closed by calling the panels directly, not
            // through a close method of this class.
            if(contestEntryUI.isOpen)
            {
                somethingWasOpen = true;
                contestEntryUI.close(true);
            }
            if(contestLockedUI.isOpen)
            {
                somethingWasOpen = true;
                contestLockedUI.close();
            }
            if (recruitUI.isOpen)
            {
                somethingWasOpen = true;
                hideRecruitUI();
            }
    

            //Close the options menu if it was open
            if (optionsMenu.isOpen)
            {
                closeOptionsMenu();
            }
            // The pause menu toggles: Escape closes it when it is open, and otherwise opens it
            // only if no panel was closed on this press and the button was Escape.
            if (pauseMenu.isOpen)
            {
                //Close the menu if it was open
                closePauseMenu();
            }
            else
            {
        		//Don't show the pause menu if right mouse was pressed
        	   if(!somethingWasOpen && !rightDeselectBtn)
        	   {
        		  showPauseMenu();
        	   }
            }
        }
    }

    void darkenBackground()
    {
        // The dimmed background is the Image on this same GameObject, so dimming and undimming
        // only switch that component on or off.
        GetComponent<Image>().enabled = true;
    }

    void unDarkenBackground()
    {
        GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Hides or closes every panel except the pause, SWAT, quitter, outcome, contest entry and
    /// contest locked screens. It calls the panels directly, so it plays no sound and ignores the
    /// tutorial locks that hidePlayerUI and hideRecruitUI check.
    /// </summary>
    public void hideAllUI()
    {
        uiOrDragActive = false;
        unDarkenBackground();
        playerUI.hide();
        chooseColorUI.hide();
        houseExpandUI.close();
        contestReminderUI.close();
        championshipUnlockedUI.close();
        playerStatusUI.close();
        achievementsUI.close();
        houseUI.hide();
        itemShopUI.hide();
        optionsMenu.hide();

        GameController.controller.gamePaused = gameWasPaused;
        recruitUI.hide();
    }

    //Player UI methods
    public void showPlayerUI(Player player)
    {
        hideAllUI();
        SoundController.controller.playSound("MenuOpen");
        playerUI.show(player);
    }

    public void hidePlayerUI()
    {
        // While the tutorial locks the player panel, close requests return without a sound and the
        // panel stays open.
        if (Tutorial.enabled && Tutorial.disablePlayerUIClose)
        {
            return;
        }
        SoundController.controller.playSound("MenuClose");
        playerUI.hide();
    }

    //House UI methods
    public void showHouseUI(Room room)
    {
        // Returns while uiOrDragActive is set, so it never replaces a panel that is already open.
        if (uiOrDragActive)
        {
            return;
        }
        SoundController.controller.playSound("MenuOpen");
        hideAllUI();
        darkenBackground();
        houseUI.show(room);
        uiOrDragActive = true;
    }

    public void hideHouseUI()
    {
        SoundController.controller.playSound("MenuClose");
        unDarkenBackground();
        houseUI.hide();
        uiOrDragActive = false;
    }

    //ItemShop methods
    public void showItemShop()
    {
        if (uiOrDragActive)
        {
            return;
        }
        SoundController.controller.playSound("MenuOpen");
        hideAllUI();
        darkenBackground();
        itemShopUI.show();
        uiOrDragActive = true;
    }

    public void hideItemShop()
    {
        SoundController.controller.playSound("MenuClose");
        unDarkenBackground();
        itemShopUI.hide();
        uiOrDragActive = false;
    }
    
    //ChooseColor UI methods
    public void showChooseColor(Tile tile)
    {
        if (uiOrDragActive)
        {
            return;
        }
        SoundController.controller.playSound("MenuOpen");
        // No panel opens, and play is not paused, when the tile's slot is empty.
        if (tile.objectInSlot != null)
        {
            DeskSet deskSet = tile.objectInSlot.GetComponent<DeskSet>();
            hideAllUI();
            // Pausing comes after hideAllUI because hideAllUI overwrites gamePaused with
            // gameWasPaused.
            GameController.controller.gamePaused = true;
            darkenBackground();
            chooseColorUI.show(deskSet);
            uiOrDragActive = true;
        }
    }

    public void hideChooseColor()
    {
        SoundController.controller.playSound("MenuClose");
        // Unpauses without checking gameWasPaused, so a pause that was active before this panel
        // opened is lifted as well.
        GameController.controller.gamePaused = false;
        unDarkenBackground();
        chooseColorUI.hide();
        uiOrDragActive = false;
    }

    //Recruitment methods
    public void showRecruitUI()
    {
		SoundController.controller.playSound("MenuOpen");
        // The tenant cap is two per room. For example, with 3 rooms the cap is 6, so 6 or more
        // players bring up the house-expand offer instead of recruiting.
        int numRooms = GameController.controller.house.rooms.Count;
        int maxTenants = numRooms*2;

        // Unlike showHouseUI, this opener does not check uiOrDragActive and does not pause the
        // game.
        if (GameController.players.Count >= maxTenants)
        {
            //Show house expand UI
            hideAllUI();
            darkenBackground();
            houseExpandUI.showRoomExpand();
            uiOrDragActive = true;
        }
        else
        {
            //Show recruit UI
            hideAllUI();
            darkenBackground();
            recruitUI.show();
            uiOrDragActive = true;
        }
    }
    public void hideRecruitUI()
    {
        // While the tutorial locks the hire panel, close requests return and leave it open.
        if (Tutorial.enabled && Tutorial.disableHireUIClose)
        {
            return;
        }
        SoundController.controller.playSound("MenuClose");
        unDarkenBackground();
        recruitUI.hide();
        uiOrDragActive = false;
    }

    //Options UI methods
    public void showOptionsMenu()
    {
		// A second request while the menu is open returns here, so gameWasPaused is not
		// overwritten with the pause this method set itself.
		if(optionsMenu.isOpen){
			return;
		}
        // Without a GameController, only the menu is shown, and pausing, dimming and pausing auto
        // contests are skipped.
        if (GameController.controller != null)
		{   
            // Recorded before hideAllUI runs, because hideAllUI writes the old gameWasPaused into
            // gamePaused and would otherwise lose a pause that was already active.
            gameWasPaused = GameController.controller.gamePaused;
            hideAllUI();
            GameController.controller.gamePaused = true;
            darkenBackground();
            GameController.controller.autoContestsPaused = true;
    	}
        optionsMenu.show();
        uiOrDragActive = true;                                          
    }

    public void closeOptionsMenu()
    {
        if (GameController.controller != null)
		{
            // Keeps the game paused if it was paused when the menu opened: gameWasPaused true
            // means gamePaused stays true after the close.
            if(!gameWasPaused)
            {
                GameController.controller.gamePaused = false;
            }
            // Automatic contests resume whatever the earlier state was.
            GameController.controller.autoContestsPaused = false;
            unDarkenBackground();
        }
        optionsMenu.close();
        uiOrDragActive = false;
    }

	// Pause UI Functions
	public void showPauseMenu()
	{
		if(pauseMenu.isOpen){
			return;
		}
		if (GameController.controller != null)
		{
            // hideAllUI runs before gamePaused is set to true, so the restore it performs cannot
            // cancel this pause.
            hideAllUI();
            GameController.controller.gamePaused = true;
            darkenBackground();
            GameController.controller.autoContestsPaused = true;
        }
        
        pauseMenu.show();
        uiOrDragActive = true;  
    }
    public void closePauseMenu()
	{
        if (GameController.controller != null)
		{
            // Unpauses without checking gameWasPaused, unlike closeOptionsMenu.
            GameController.controller.gamePaused = false;
            GameController.controller.autoContestsPaused = false;
            unDarkenBackground();
        }
        
        pauseMenu.close();
        uiOrDragActive = false;
        
    }



	/*--------------------DRAMA UI METHODS---------------------*/
    //SWAT team methods
    public void startSWAT(Player player)
    {
        SoundController.controller.playSound("MenuOpen");
        // Pauses and dims like the pause menu but leaves autoContestsPaused unchanged. The SWAT
        // panel still starts when there is no GameController.
        if (GameController.controller != null)
        {
            hideAllUI();
            GameController.controller.gamePaused = true;
            darkenBackground();
        }
        swatUI.start(player);
        uiOrDragActive = true;
    }

    public void closSWATUI()
    {
        SoundController.controller.playSound("MenuClose");
        if (GameController.controller != null)
        {
            GameController.controller.gamePaused = false;
        
            unDarkenBackground();
        }
        swatUI.close();
        uiOrDragActive = false;
    }

    //Quitter methods
    public void startQuitter(Player player)
    {
        SoundController.controller.playSound("MenuOpen");
        if (GameController.controller != null)
        {
            hideAllUI();
            GameController.controller.gamePaused = true;
            darkenBackground();
        }
        quitterUI.start(player);
        uiOrDragActive = true;
    }

    public void closeQuitterUI()
    {
        SoundController.controller.playSound("MenuClose");
        if (GameController.controller != null)
        {
            GameController.controller.gamePaused = false;
        
            unDarkenBackground();
        }
        quitterUI.close();
        uiOrDragActive = false;
    }

    //Outcome methods
    public void closeOutcomeUI()
    {
        // Closes the outcome panel with the same unpause and undim steps as the SWAT and quitter
        // closers.
        SoundController.controller.playSound("MenuClose");
        if (GameController.controller != null)
        {
            GameController.controller.gamePaused = false;
        
            unDarkenBackground();
        }
        swatQuitOutcomeUI.close();
        uiOrDragActive = false;
    }


    /*--------------------KID UI METHODS---------------------*/
    public void showPlayerStatusUI()
    {
        SoundController.controller.playSound("MenuOpen");
        // The status and achievements openers never set gamePaused to true themselves, and their
        // closers leave gamePaused as it is. Only the hideAllUI call can change the pause, by
        // restoring gameWasPaused.
        if (GameController.controller != null)
        {
            hideAllUI();
            darkenBackground();
        }
        uiOrDragActive = true;
        playerStatusUI.show();
    }

    public void closePlayerStatusUI()
    {
        SoundController.controller.playSound("MenuClose");
        if (GameController.controller != null)
        {
            unDarkenBackground();
        }
        playerStatusUI.close();
        uiOrDragActive = false;
    }

    public void showAchievementsUI()
    {
        SoundController.controller.playSound("MenuOpen");
        if (GameController.controller != null)
        {
            hideAllUI();
            darkenBackground();
        }
        uiOrDragActive = true;
        achievementsUI.show();
    }

    public void closeAchievementsUI()
    {
        SoundController.controller.playSound("MenuClose");
        if (GameController.controller != null)
        {        
            unDarkenBackground();
        }
        achievementsUI.close();
        uiOrDragActive = false;
    }
    
    /*------------------- HOUSE DEVELOPMENT ---------------------*/

    public void showExpandHouseUI(Room room, HouseExpandUI.RoomType roomType)
    {
        // No open sound plays here, unlike most other openers.
        if (GameController.controller != null)
        {
            hideAllUI();
            GameController.controller.gamePaused = true;
            darkenBackground();
        }
        uiOrDragActive = true;
        houseExpandUI.show(room, roomType);
    }

    public void closeHouseExpandUI()
    {
        SoundController.controller.playSound("MenuClose");
        if (GameController.controller != null)
        {
            GameController.controller.gamePaused = false;
        
            unDarkenBackground();
        }
        houseExpandUI.close();
        uiOrDragActive = false;
    }

    /*------------------- CONTEST REMINDERS ---------------------*/
    
    public void showContestReminderUI()
    {
        SoundController.controller.playSound("MenuOpen");
        if (GameController.controller != null)
        {
            hideAllUI();
            GameController.controller.gamePaused = true;
            darkenBackground();
        }
        contestReminderUI.show();
        uiOrDragActive = true;
    }

    public void closeContestReminderUI()
    {
        SoundController.controller.playSound("MenuClose");
        if (GameController.controller != null)
        {
            GameController.controller.gamePaused = false;
        
            unDarkenBackground();
        }
        contestReminderUI.close();
        uiOrDragActive = false;
    }
    /*------------------- CHAMPIONSHIP ---------------------*/
    
    public void showChampionshipUnlockedUI(Contest contest)
    {
        // The starter island championship never shows the unlocked panel: the method returns
        // before any sound, hiding or pausing.
        if(contest.contestID == Contest.ContestID.StarterIslandChamp)
        {return;}
        SoundController.controller.playSound("MenuOpen");
        if (GameController.controller != null)
        {
            hideAllUI();
            GameController.controller.gamePaused = true;
            darkenBackground();
        }
        championshipUnlockedUI.show(contest);
        uiOrDragActive = true;
    }

    public void closeChampionshipUnlockedUI()
    {
        SoundController.controller.playSound("MenuClose");
        if (GameController.controller != null)
        {
            GameController.controller.gamePaused = false;
        
            unDarkenBackground();
        }
        championshipUnlockedUI.close();
        uiOrDragActive = false;
    }

}
