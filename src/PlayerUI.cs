/*
 * Single-instance panel for the selected player. show fills the fixed parts (portrait, name,
 * streaming state, skill locks, highlight arrow) and enables the canvas; updatePlayerInfo
 * refreshes energy, ego, skills, caps and streaming. updatePlayerInfo does nothing unless the
 * canvas is on and the player is the one shown, so show must enable the canvas first, and calls
 * for other players are ignored. hide removes the player's highlights and disables the canvas but
 * keeps the player reference.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerUI : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to wake; later instances destroy their own GameObject.
    /// </summary>
    public static PlayerUI controller;

    //components
    public Canvas canvas;
    public Image baseImage;
    public Image baseExtendedImage;
	public Image portrait;

    public Text playerNameText;

    public GameObject energyBar;
    public GameObject energyBarEffect;
    public Image egoBarRight;
    public Image egoBarLeft;

    public Image streamingOnImage;
    public Image streamingOffImage;
    public Image streamingOnIcon;
    public Image streamingOffIcon;

    public Text fpsSkillText;
    public Text rtsSkillText;
    public Text mobaSkillText;
    public Text fgSkillText;

    public Text fpsSkillCapText;
    public Text rtsSkillCapText;
    public Text mobaSkillCapText;
    public Text fgSkillCapText;

    public Image rtsPanelLock;
    public Image mobaPanelLock;
    public Image fgPanelLock;

    public Text energyText;
    public Text egoNegativeText;
    public Text egoPositiveText;

    //data
    Player currentPlayer;

    //state
    public bool isOpen;

    /// <summary>
    /// Tracks whether the energy bar is in its animated zero-energy state, so the effect is started
    /// and reset only on a change.
    /// </summary>
    private bool showingEnergyDyingEffect = false;

    void Awake()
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

    public void show(Player player)
    {

        currentPlayer = player;

        isOpen = true;

        //decide which one to show based on streaming
        if (player.isStreaming)
        {
            streamingOffImage.enabled = false;
            streamingOnImage.enabled = true;
            streamingOffIcon.enabled = false;
            streamingOnIcon.enabled = true;
        }
        else
        {
            streamingOffImage.enabled = true;
            streamingOnImage.enabled = false;
            streamingOffIcon.enabled = true;
            streamingOnIcon.enabled = false;
        }
		HudController.controller.setCurrentPortrait(player.portrait);
		//Load textures
		var backgroundName = Utils.getPortraitBackgroundSpriteName(player.playerInfo.body);
		var headName = Utils.getPortraitSpriteName(player.playerInfo.head);
		portrait.GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(backgroundName);
		portrait.transform.Find("Head").GetComponent<Image>().sprite = SpriteLoader.loader.getSprite(headName);

		player.highlightArrow.SetActive(true);
		// The portrait highlight is shown only while playerInfo.inPortrait is false.
		if(!player.playerInfo.inPortrait)
		{
			player.portraitHighlight.SetActive(true);
		}
		if(player.playerInfo.skillLocked[Utils.GameType.RTS])
		{
			rtsPanelLock.enabled = true;
		}
		else
		{
			rtsPanelLock.enabled = false;
		}
		if(player.playerInfo.skillLocked[Utils.GameType.MOBA])
		{
			mobaPanelLock.enabled = true;
		}
		else
		{
			mobaPanelLock.enabled = false;
		}
		if(player.playerInfo.skillLocked[Utils.GameType.FG])
		{
			fgPanelLock.enabled = true;
		}
		else
		{
			fgPanelLock.enabled = false;
		}
		playerNameText.text = player.playerInfo.name;
        canvas.enabled = true;
		// Must follow canvas.enabled = true, as updatePlayerInfo returns early on a disabled
		// canvas.
		updatePlayerInfo(player);
    }

    public void updatePlayerInfo(Player player)
    {

        // Ignores updates while hidden or for any player other than the one shown.
        if (!canvas.enabled || currentPlayer == null || currentPlayer.gameObject != player.gameObject)
        {
            return;
        }
		if(!player.playerInfo.inPortrait)
		{
			player.portraitHighlight.SetActive(true);
		}
		else
		{
			player.portraitHighlight.SetActive(false);
		}
        // Fraction of energy left, used as the bar's fill amount.
        var percentageRemaining = player.playerInfo.energy / player.playerInfo.maxEnergy;


        //none or low energy effect
        if (player.playerInfo.energy <= 0 && !showingEnergyDyingEffect)
        {
            startEnergyDyingEffect();
        }
        else if (player.playerInfo.energy > 0 && showingEnergyDyingEffect)
        {
            resetEnergyEffect();
        }


        if (showingEnergyDyingEffect)
        {
            // The effect image is kept full while it plays.
            energyBarEffect.GetComponent<Image>().fillAmount = 1;
        }

        energyBar.GetComponent<Image>().fillAmount = percentageRemaining;
        energyText.text = player.playerInfo.energy.ToString();

        //show the right bar and set the amount
        //EgoBar
        if (player.playerInfo.realEgo > 0)
        {
            egoBarLeft.enabled = false;
            egoBarRight.enabled = true;

            // Fill starts at half and grows by 0.05 per ego point: realEgo 5 fills 0.75 and 10
            // fills the bar.
            egoBarRight.fillAmount = player.playerInfo.realEgo / 20f + 0.5f;

            // Text appears only from 1 up, rounded with a plus sign: 2.6 shows +3.
            if (player.playerInfo.realEgo >= 1)
            {
                //show text
                var roundedEgo = Mathf.Round(player.playerInfo.realEgo);
                egoPositiveText.text = "+" + roundedEgo.ToString();
                egoPositiveText.enabled = true;
                egoNegativeText.enabled = false;
            }
            else
            {
                // Between 0 and 1 both texts are cleared, so no number is shown.
                egoPositiveText.text = string.Empty;
                egoNegativeText.text = string.Empty;
                egoPositiveText.enabled = false;
            }
        }
		//negative and not 0
        else if (player.playerInfo.realEgo < 0)
        {

            egoBarRight.enabled = false;
            egoBarLeft.enabled = true;

            // Mirrors the positive case on the left bar using the magnitude: -5 fills 0.75.
            egoBarLeft.fillAmount = Mathf.Abs(player.playerInfo.realEgo) / 20f + 0.5f;

            if (player.playerInfo.realEgo <= -1)
            {
                //show text
                var roundedEgo = Mathf.Round(player.playerInfo.realEgo);
                // The minus sign comes from the value itself: -2.4 shows -2.
                egoNegativeText.text = roundedEgo.ToString();
                egoNegativeText.enabled = true;
                egoPositiveText.enabled = false;
            }
            else
            {
                egoPositiveText.text = string.Empty;
                egoNegativeText.text = string.Empty;
                egoNegativeText.enabled = false;
            }


        }
        else
        {
            // At exactly zero both bars and both texts are hidden.
            egoPositiveText.text = string.Empty;
            egoNegativeText.text = string.Empty;
			egoNegativeText.enabled = false;
			egoPositiveText.enabled = false;
			egoBarLeft.enabled = false;
			egoBarRight.enabled = false;
        }

        //skill
        fpsSkillText.text = player.playerInfo.skills[Utils.GameType.FPS].ToString();
        rtsSkillText.text = player.playerInfo.skills[Utils.GameType.RTS].ToString();
        mobaSkillText.text = player.playerInfo.skills[Utils.GameType.MOBA].ToString();
        fgSkillText.text = player.playerInfo.skills[Utils.GameType.FG].ToString();

        //skill cap
        fpsSkillCapText.text = player.playerInfo.skillCaps[Utils.GameType.FPS].ToString();
        rtsSkillCapText.text = player.playerInfo.skillCaps[Utils.GameType.RTS].ToString();
        mobaSkillCapText.text = player.playerInfo.skillCaps[Utils.GameType.MOBA].ToString();
        fgSkillCapText.text = player.playerInfo.skillCaps[Utils.GameType.FG].ToString();

        //streaming
        if (player.isStreaming)
        {
            streamingOnImage.enabled = true;
            streamingOffImage.enabled = false;
            streamingOffIcon.enabled = false;
            streamingOnIcon.enabled = true;
        }
        else
        {
            streamingOnImage.enabled = false;
            streamingOffImage.enabled = true;
            streamingOffIcon.enabled = true;
            streamingOnIcon.enabled = false;
        }


    }


    /// <summary>
    /// Hides the normal bar, shows the effect image and restarts its animator's ChooseEffect state
    /// from the beginning with Effect set to 0.
    /// </summary>
    void startEnergyDyingEffect()
    {

        showingEnergyDyingEffect = true;

        energyBar.GetComponent<Image>().enabled = false;
        energyBarEffect.GetComponent<Image>().enabled = true;



        energyBarEffect.GetComponent<Animator>().enabled = true;
        energyBarEffect.GetComponent<Animator>().SetInteger("Effect", 0);
        energyBarEffect.GetComponent<Animator>().Play("ChooseEffect", -1, 0);


    }

    /// <summary>
    /// Undoes startEnergyDyingEffect, hiding the effect image and stopping its animator.
    /// </summary>
    public void resetEnergyEffect()
    {

        showingEnergyDyingEffect = false;

        energyBarEffect.GetComponent<Image>().enabled = false;
        energyBarEffect.GetComponent<Animator>().enabled = false;

        energyBar.GetComponent<Image>().enabled = true;
    }

    private void skillCapHover(Image skillCap, string spriteName, Utils.GameType gameType)
    {
        skillCap.sprite = SpriteLoader.loader.getSprite(spriteName);

        // Shows skill over cap for the shown player, for example 12/20; it reads currentPlayer, so
        // a player must have been shown first.
        ToolTip.controller.showToolTip(currentPlayer.playerInfo.skills[gameType].ToString() + "/" + currentPlayer.playerInfo.skillCaps[gameType].ToString(), 35, 8);
    }

    private void skillCapHoverExit(Image skillCap, string spriteName)
    {
        // Restores the given sprite and hides the tooltip.
        skillCap.sprite = SpriteLoader.loader.getSprite(spriteName);

        ToolTip.controller.hideToolTip();
    }

    public void hide()
    {
        // currentPlayer is kept after hiding; only its highlights are turned off.
        if (currentPlayer != null)
        {
            currentPlayer.highlightArrow.SetActive(false);
            currentPlayer.portraitHighlight.SetActive(false);
        }

        isOpen = false;
        canvas.enabled = false;
    }
}
