/*
 * Runs a shop panel that survives scene loads and shows one item at a time. A show method fills
 * objectHolder with UI prefabs for one category and points currentList at that list. The arrow
 * methods then step selectedIndex through the list so that only the selected entry is active.
 * buyItem reads the selected entry's ShopItem price and prefab name, hides the shop, turns
 * NewDragHandler off and gives a newly loaded world prefab to ObjectDragHandler to place. A
 * category show method must run before the arrows or buyItem, since they index into currentList.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ItemShop : MonoBehaviour {

	public static ItemShop controller;

	public GameObject nextArrowLeft;
	public GameObject nextArrowRight;
	public GameObject objectHolder;
	public Text priceText;
	public GameObject buyButton;

	public List<GameObject> availableFullSets = new List<GameObject>();
	public List<GameObject> availableBeds = new List<GameObject>();
	public List<GameObject> availableConsumables = new List<GameObject>();

	public List<GameObject> currentList;
	private int selectedIndex;

	/// <summary>
	/// Keeps the first instance as controller and keeps it across scene loads; any later copy
	/// destroys itself.
	/// </summary>
	void Awake () {
		if (controller == null) {
			DontDestroyOnLoad (gameObject);
			controller = this;
		} else {
			Destroy (gameObject);
		}
	}

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void buyItem () {

		int price = currentList[selectedIndex].GetComponent<ShopItem>().price;
		string name = currentList[selectedIndex].GetComponent<ShopItem>().realWorldPrefabName;

		UIController.controller.hideItemShop ();

		NewDragHandler.isEnabled = false;
		
		// Loads from Resources under Items/ by the ShopItem's realWorldPrefabName, not the UI
		// prefab shown in the shop.
		GameObject item = Instantiate(Resources.Load("Items/" + name), new Vector3( 0,0,0),Quaternion.identity) as GameObject;
		ObjectDragHandler.controller.startDrag (item, true, price, true);
	}

	public void nextLeft () {

		currentList[selectedIndex].SetActive (false);
		selectedIndex--;
		// Clamps at 0, so at the first entry the current entry is hidden and then shown again.
		if (selectedIndex < 0) {
			selectedIndex = 0;
		}
		
		if (selectedIndex <= 0) {
			nextArrowLeft.SetActive (false);
		} else {
			nextArrowLeft.SetActive (true);
		}
		
		// After a step left there is an entry to the right unless the list holds one item, so the
		// right arrow comes back here.
		if (currentList.Count-1 > selectedIndex) {
			nextArrowRight.SetActive (true);
		}
		
		currentList[selectedIndex].SetActive (true);
	}

	public void nextright () {

		currentList[selectedIndex].SetActive (false);
		selectedIndex++;
		if (selectedIndex > currentList.Count-1) {
			selectedIndex = currentList.Count-1;
		}

		if (selectedIndex >= currentList.Count-1) {
			nextArrowRight.SetActive (false);
		} else {
			nextArrowRight.SetActive (true);
		}

		// Mirrors nextLeft: after any step right past entry 0 the left arrow is shown again.
		if (selectedIndex > 0) {
			nextArrowLeft.SetActive (true);
		}
		
		currentList[selectedIndex].SetActive (true);
	}

	public void showFullSets () {

		selectedIndex = 0;

		List<string> availableNames = Utils.getAvailableFullSetNames ();
		
		// Old children are cleared before the new prefabs are added; Unity defers Destroy until
		// the end of the frame.
		foreach (Transform child in objectHolder.transform) {
			GameObject.Destroy(child.gameObject);
		}

		foreach (GameObject set in availableFullSets) {
			Destroy (set);
		}
		availableFullSets.Clear ();
		
		foreach (string setName in availableNames) {
			// Each name is loaded from Resources under UI/, parented to objectHolder, and starts
			// inactive until selected.
			GameObject addItem = Instantiate(Resources.Load("UI/" + setName), objectHolder.transform, false) as GameObject;
			addItem.SetActive (false);
			availableFullSets.Add (addItem);
		}
		
				
		// Expects at least one available name; with an empty list, indexing entry 0 throws.
		availableFullSets[selectedIndex].SetActive (true);
		
		currentList = availableFullSets;
		
	}
	
	public void showBeds () {
		
		selectedIndex = 0;

		List<string> availableNames = Utils.getAvailableBedsNames ();
		
		foreach (Transform child in objectHolder.transform) {
			GameObject.Destroy(child.gameObject);
		}

		foreach (GameObject bed in availableBeds) {
			Destroy (bed);
		}
		availableBeds.Clear ();
		
		foreach (string setName in availableNames) {
			GameObject addItem = Instantiate(Resources.Load("UI/" + setName), objectHolder.transform, false) as GameObject;
			addItem.SetActive (false);
			availableBeds.Add (addItem);
		}
		
		availableBeds[selectedIndex].SetActive (true);
		
		currentList = availableBeds;
		
	}
	
	public void showConsumables () {
		
		selectedIndex = 0;

		List<string> availableNames = Utils.getAvailableConsumablesNames ();
		
		foreach (Transform child in objectHolder.transform) {
			GameObject.Destroy(child.gameObject);
		}

		foreach (GameObject con in availableConsumables) {
			Destroy (con);
		}
		availableConsumables.Clear ();
		
		foreach (string setName in availableNames) {
			GameObject addItem = Instantiate(Resources.Load("UI/" + setName), objectHolder.transform, false) as GameObject;
			addItem.SetActive (false);
			availableConsumables.Add (addItem);
		}
		
		availableConsumables[selectedIndex].SetActive (true);
		
		currentList = availableConsumables;
		
	}
	
	public void show () {

		showFullSets ();

		// The full-sets category is rebuilt first, so it is the one visible when the Canvas is
		// enabled.
		GetComponent<Canvas>().enabled = true;
	}
	
	public void hide () {
		GetComponent<Canvas>().enabled = false;
	}
}
