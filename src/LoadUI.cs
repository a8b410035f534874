/*
 * Drives the three-slot save menu in two modes: choosing a slot for a new game, or loading an
 * existing save. show reads each slot's SaveInfo into saveInfoList in slot order, fills the slot
 * texts, picks a starting selection and enables the canvas. Hover and click methods then highlight
 * slots by swapping the alpha of the slot image and its Shadow child. The action button either
 * starts a new game in the selected slot, asking for confirmation through AlertUI when that slot
 * already holds a save, or loads the selected save. While that confirmation is open,
 * waitingOnConfirm freezes hover and selection.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LoadUI : MonoBehaviour {

	public Canvas canvas;
	public Text titleText;
	public TitleScreen titleScreen;
	public List<GameObject> slots = new List<GameObject> ();
	public GameObject loadButton;
	private bool chooseSlot;
	private int selectedSaveIndex = -1;
	private List<SaveLoad.SaveInfo> saveInfoList = new List<SaveLoad.SaveInfo> ();
	private readonly object syncLock = new object();

	private bool waitingOnConfirm = false;

	public void show (bool _chooseSlot = false) {

		SoundController.controller.playSound ("MenuOpen");

		// Cleared first because checkSave appends. saveInfoList index matches slot index only if
		// the three calls below run in order 0, 1, 2.
		saveInfoList.Clear ();
		waitingOnConfirm = false;

		chooseSlot = _chooseSlot;
		
		checkSave (0);
		checkSave (1);
		checkSave (2);


		if (chooseSlot) {
			
			titleText.text = "CHOOSE A SAVE SLOT";
			
			bool noAutoLoad = false;

			for (int i = 0; i < slots.Count; i++) {

				slots [i].transform.Find ("EmptyFile").GetComponent<Image> ().enabled = false;

				// The first empty slot is preselected, since a new game can go there without
				// overwriting anything; later empty slots only show the new-file image.
				if (!saveInfoList[i].exists && !noAutoLoad) {
					mouseClickSave (i, false);
					slots [i].transform.Find ("NewFileImage").GetComponent<Image> ().enabled = true;
					noAutoLoad = true;
				} else if (!saveInfoList[i].exists) {
					slots [i].transform.Find ("NewFileImage").GetComponent<Image> ().enabled = true;
				} else {
					slots [i].transform.Find ("NewFileImage").GetComponent<Image> ().enabled = false;
				}

			}

			// When every slot holds a save, slot 0 is preselected.
			if (!noAutoLoad) {
				mouseClickSave (0, false);
			}


		} else {
			
			titleText.text = "LOAD GAME";
			
			bool noAutoLoad = false;

			for (int i = 0; i < slots.Count; i++) {
				
				slots [i].transform.Find ("NewFileImage").GetComponent<Image> ().enabled = false;

				// In load mode the first slot with a save is preselected and empty slots show the
				// empty-file image; with no saves at all, no slot is preselected here.
				if (saveInfoList [i].exists && !noAutoLoad) {
					mouseClickSave (i, false);
					noAutoLoad = true;
				} else if (!saveInfoList[i].exists) {
					slots [i].transform.Find ("EmptyFile").GetComponent<Image> ().enabled = true;
				} else {
					slots [i].transform.Find ("EmptyFile").GetComponent<Image> ().enabled = false;
				}
				
			}
			
		}
		
		
		canvas.enabled = true;
	}

	public void hide () {
		waitingOnConfirm = false;
		AlertUI.controller.hide ();
		selectedSaveIndex = -1;
		canvas.enabled = false;
	}
	
	public void close () {
		
		SoundController.controller.playSound ("MenuClose");
		
		waitingOnConfirm = false;

		AlertUI.controller.close ();
		selectedSaveIndex = -1;
		canvas.enabled = false;
	}
	
	private void checkSave (int saveIndex) {

		SaveLoad.SaveInfo saveInfo = SaveLoad.LoadSaveInfo (saveIndex);

		if (saveInfo.exists) {

			string playTime = "0";

			if (saveInfo.gameTime > 0) {
				// Turns gameTime seconds into h:mm with minutes rounded down, e.g. 3725 gives
				// hours 1 and min (3725-3600)/60 = 2, shown as 1:02.
				int hours = (int)(saveInfo.gameTime / 3600f);
				int min = (int)((saveInfo.gameTime-(hours*3600)) / 60f);
				playTime = hours.ToString () + ":" + min.ToString ("00");
			}

			slots [saveIndex].transform.Find ("TimeText").GetComponent<Text>().text = playTime;
			slots [saveIndex].transform.Find ("TrophiesText").GetComponent<Text>().text = saveInfo.trophies.ToString ();
			slots [saveIndex].transform.Find ("MedalsText").GetComponent<Text>().text = saveInfo.medals.ToString ();


		} else {
			slots [saveIndex].transform.Find ("TimeText").GetComponent<Text>().text = string.Empty;
			slots [saveIndex].transform.Find ("TrophiesText").GetComponent<Text>().text = string.Empty;
			slots [saveIndex].transform.Find ("MedalsText").GetComponent<Text>().text = string.Empty;
		}

		// Resets each slot to the unhighlighted look: the slot image is transparent and the shadow
		// is opaque.
		slots [saveIndex].GetComponent<Image>().color = new Color (1,1,1,0);
		slots [saveIndex].transform.Find ("Shadow").GetComponent<Image>().color = new Color (1,1,1,1);

		saveInfoList.Add (saveInfo);

	}

	public void mouseHover (int saveIndex) {

		if (waitingOnConfirm) {
			return;
		}

		// In load mode only slots that hold a save can be highlighted; in choose mode any slot can
		// be.
		if (chooseSlot || (!chooseSlot && saveInfoList[saveIndex].exists)) {
			slots [saveIndex].GetComponent<Image>().color = new Color (1,1,1,1);
			slots [saveIndex].transform.Find ("Shadow").GetComponent<Image>().color = new Color (1,1,1,0);
		}

	}
	
	public void mouseHoverExit (int saveIndex) {
		// The selected slot keeps its highlight when the pointer leaves.
		if (saveIndex == selectedSaveIndex || waitingOnConfirm) {
			return;
		}

		slots [saveIndex].GetComponent<Image>().color = new Color (1,1,1,0);
		slots [saveIndex].transform.Find ("Shadow").GetComponent<Image>().color = new Color (1,1,1,1);
	}

	/// <summary>
	/// A call with only an index binds to this overload, which forwards with sound on; show passes
	/// false to select silently.
	/// </summary>
	public void mouseClickSave (int saveIndex) {
		mouseClickSave (saveIndex, true);
	}

	public void mouseClickSave (int saveIndex, bool sound = true) {

		if (waitingOnConfirm) {
			return;
		}

		if (sound) {
			SoundController.controller.playSound ("MenuSelect");
		}

		// Clears the previous selection's highlight before mouseHover highlights the new slot.
		if (selectedSaveIndex >= 0) {

			slots [selectedSaveIndex].GetComponent<Image>().color = new Color (1,1,1,0);
			slots [selectedSaveIndex].transform.Find ("Shadow").GetComponent<Image>().color = new Color (1,1,1,1);

		}

		selectedSaveIndex = saveIndex;
	
		mouseHover (saveIndex);

	}

	/// <summary>
	/// With nothing selected, selectedSaveIndex is -1 and the button does nothing.
	/// </summary>
	public void clickActionButton () {
		if (selectedSaveIndex < 0)
			return;

		if (chooseSlot) {

			// Overwriting an existing save needs confirmation. AlertUI calls confirmCallback with
			// the answer, and waitingOnConfirm blocks other input until then.
			if (saveInfoList[selectedSaveIndex].exists) {

				waitingOnConfirm = true;
				AlertUI.controller.showConfirm ("This will overwrite Slot " + (selectedSaveIndex + 1) + ", are you sure?", confirmCallback);

			} else {
				confirmCallback ();
			}


		} else {

			if (!saveInfoList[selectedSaveIndex].exists) {
				return;
			}

			titleScreen.loadGame (selectedSaveIndex);

			UIController.controller.closeOptionsMenu ();
		}
	}

	/// <summary>
	/// Stores the slot in SaveLoad.loadedIndex before the new game starts. Passing false only ends
	/// the wait and leaves the menu open.
	/// </summary>
	public void confirmCallback (bool overwrite = true) {

		waitingOnConfirm = false;

		if (overwrite) {
			SaveLoad.loadedIndex = selectedSaveIndex;
			titleScreen.startNewGame (true);
			close ();
		}
	}

}
