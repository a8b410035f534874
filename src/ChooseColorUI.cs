using UnityEngine;
using UnityEngine.UI;

// This is used when you clcik on a computer and their is the option 'Choose Color'
public class ChooseColorUI : MonoBehaviour
{
	public enum Tab {
		Monitors,
		Computers,
		Mice,
		Chairs,
		Desks,
		Games
	}

	public static ChooseColorUI controller;
	public GameObject pcMonitorColors;
	public GameObject chairColors;
	public GameObject objectHolder;

	// Current desk set
	private DeskSet currentSet;
	// Reference to the sprite gameobject that is each item
	private GameObject currentDesk;
	private GameObject currentMonitor;
	private GameObject currentComputer;
	private GameObject currentChair;

	// This is the shopitem that is currently being dragged. ie when you clikc on a monitor under 'current desk set' on the left hand side.
	// We set it to lastsibling so it always draws on top
	private GameObject selectedShopItem;

	// COROLLARY to selectedShopItem above, this the 'current desk set' item. We apply the color
	private GameObject selectedItem;
	public bool isOpen = false;

	// Use this for initialization
	void Awake ()
	{
		if (controller == null) {
			controller = this;
		} else {
			Destroy (this.gameObject);
		}
	}

	/// <summary>
	/// _color is a Utils.Colors value cast from an int passed by the UI button.
	/// </summary>
	public void setItemColor (int _color) {
		Utils.Colors assetColor = (Utils.Colors)_color;
		string assetColorString = Utils.getSpriteStringForColor (assetColor);
        string monitorSuffix = string.Empty;
        // Monitor sprite names end in "_0" for colour variants, so only the monitor gets the
        // suffix.
        if (selectedShopItem == currentMonitor) {
            monitorSuffix = "_0";
        }
		// The base name is built with the Default colour and the colour suffix appended, so the
		// scene sprite and the UI cell share one name.
		selectedItem.GetComponent<SpriteRenderer> ().sprite = SpriteLoader.loader.getSprite (Utils.getSpriteName (selectedShopItem.GetComponent<ShopItem> ().itemID, Utils.Colors.Default) + assetColorString + monitorSuffix);
		selectedShopItem.GetComponent<Image> ().sprite = SpriteLoader.loader.getSprite (Utils.getSpriteName (selectedShopItem.GetComponent<ShopItem> ().itemID, Utils.Colors.Default) + assetColorString + monitorSuffix);
		// The chosen colour is stored on the item itself, so it stays with the desk item after the
		// window closes.
		selectedItem.GetComponent<Item> ().color = assetColor;
	}

	// Render the cells to represent the current desk set
	void renderCurrentSet ()
	{
		string deskName = currentSet.desk.GetComponent<Item> ().uiPrefabName;
		string monitorName = currentSet.monitor.GetComponent<Item> ().uiPrefabName;
		string computerName = currentSet.computer.GetComponent<Item> ().uiPrefabName;
		string chairName = currentSet.chair.GetComponent<Item> ().uiPrefabName;
		// The cells of the set shown before are removed first.
		Destroy (currentDesk);
		Destroy (currentMonitor);
		Destroy (currentComputer);
		Destroy (currentChair);
		currentDesk = Instantiate (Resources.Load ("UI/" + deskName), objectHolder.transform, false) as GameObject;
		currentMonitor = Instantiate (Resources.Load ("UI/" + monitorName), objectHolder.transform, false) as GameObject;
		currentComputer = Instantiate (Resources.Load ("UI/" + computerName), objectHolder.transform, false) as GameObject;
		currentChair = Instantiate (Resources.Load ("UI/" + chairName), objectHolder.transform, false) as GameObject;
        // The chair is drawn last so it sits in front of the desk parts in the preview.
        currentChair.transform.SetAsLastSibling ();
		currentDesk.GetComponent<Image> ().enabled = true;
		currentMonitor.GetComponent<Image> ().enabled = true;
		currentComputer.GetComponent<Image> ().enabled = true;
		currentChair.GetComponent<Image> ().enabled = true;
	}

	void selectItem (GameObject item, GameObject shopItem) {
		SoundController.controller.playSound ("MenuSelect");
		selectedItem = item;
		selectedShopItem = shopItem;
		// The selected cell is moved to the front so it draws over the overlapping cells.
		shopItem.transform.SetAsLastSibling ();
	}

	public void selectMonitor () {
		pcMonitorColors.SetActive (true);
		chairColors.SetActive (false);
		// show() calls this last, so renderCurrentSet must have created currentMonitor beforehand.
		selectItem (currentSet.monitor, currentMonitor);
	}

	public void selectComputer () {
		pcMonitorColors.SetActive (true);
		chairColors.SetActive (false);
		selectItem (currentSet.computer, currentComputer);
	}

	public void selectChair () {
		pcMonitorColors.SetActive (false);
		chairColors.SetActive (true);
		selectItem (currentSet.chair, currentChair);
	}

	public void show(DeskSet _set) {
		isOpen = true;
		currentSet = _set;
		renderCurrentSet ();
		selectMonitor ();
		GetComponent<Canvas> ().enabled = true;
	}

	public void hide() {
		isOpen = false;
		GetComponent<Canvas> ().enabled = false;
	}




}
