/*
 * A map station that, when used, sets the player's current game type and asks SkillHandler for a
 * skill check with this station's modifier. It switches among four highlight images on collide and
 * exit, and drives its animator through a State integer.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Class for training stations on the map.
/// </summary>
public class TrainingStation : SlotObject
{
	public SpriteRenderer banner;
	public Image whiteHighlight;
	public Image greenHighlight;
	public Image redHighlight;
	public Image blackHighlight;
	
	/// <summary>
	/// Modifier passed to the skill gain check; what it does is decided in SkillHandler.
	/// </summary>
	public float skillMod;
	public Utils.GameType gameType;
	
	private AudioSource sound;
	
	/// <summary> Run on scene start. </summary>
	void Start ()
	{
	
	}
	
	/// <summary> Run once per frame. </summary>
	void Update ()
	{
	}
	
	public override void exitObject()
	{
		disableHighlights();	
	}
	
	public override void collide()
	{
		highlightGreen();
	}
	
	public override void use(Player player)
	{
		player.currentGame = gameType;
		SkillHandler.controller.checkSkillGain(player, gameType, skillMod);
	}
	
	/// <summary>
	/// Each highlight method sets all four images, so at most one is shown at a time.
	/// </summary>
	public override void highlightGreen()
	{
		greenHighlight.enabled = true;
		redHighlight.enabled = false;
		blackHighlight.enabled = false;
		whiteHighlight.enabled = false;
	}
	
	public override void highlightRed()
	{
		greenHighlight.enabled = false;
		redHighlight.enabled = true;
		blackHighlight.enabled = false;
		whiteHighlight.enabled = false;
		
	}
	
	public override void disableHighlights()
	{
		greenHighlight.enabled = false;
		redHighlight.enabled = false;
		blackHighlight.enabled = false;
		whiteHighlight.enabled = false;
		
	}
	
	public override void deactivateAnimation()
	{
		// Sets the animator's State integer to 0; activateAnimation sets it to 1.
		animation.GetComponent<Animator>().SetInteger("State", 0);
	}
	
	public override void activateAnimation()
	{
		animation.GetComponent<Animator>().SetInteger("State", 1);
	}
}
