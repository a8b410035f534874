/*
 * Shows the failure panel for a contest and plays either the automated or the championship fail
 * sound, with the gleam animation restarted from its first frame. isAuto remembers which kind of
 * loss it was, so close can stop both fail sounds and tell WinFailUI which loss panel to close.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoseUI : MonoBehaviour {

	public WinFailUI winFailUI;

	public GameObject gleam;
	public Image contestBG;
	public Text contestName;
	public Text fameLossText;

	private bool isAuto;

	public void show (Contest contest, bool auto)
	{
		if (auto) {
			SoundController.controller.playSound ("AutomatedTournamentFail");
		} else {
			SoundController.controller.playSound ("ChampionshipFail");
		}

		isAuto = auto;

		contestBG.sprite = SpriteLoader.loader.getSprite(contest.contestLocationSprite + "-s");
		contestName.text = contest.contestLocationSprite.ToUpper ();
		fameLossText.text = contest.fameLoss.ToString ();
		

		gleam.GetComponent<Animator> ().enabled = true;
		gleam.GetComponent<Image>().enabled = true;
		gleam.GetComponent<Animator> ().Play ("FailGleam",-1,0f);
	}

	public void close ()
	{

		SoundController.controller.playSound ("MenuClose");
		SoundController.controller.stopSound ("ChampionshipFail");
		SoundController.controller.stopSound ("AutomatedTournamentFail");
		
		winFailUI.closeLose (isAuto);
	}
}
