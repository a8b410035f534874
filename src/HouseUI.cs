/*
 * Room decoration shop with Roof, Background and Walls tabs. show stores the room and opens the
 * Roof tab. showTab clears objectHolder and rebuilds UI previews: one each for the room's equipped
 * roof, background and walls (renderCurrentSet), and one hidden preview per available item for the
 * tab. nextLeft and nextright move selectedIndex through that list. checkNewItem compares the
 * selected item's itemID with the equipped piece. A match shows the equipped preview marked
 * EQUIPPED. Otherwise it shows the price, a green highlight and the buy button. buyItem charges
 * through Bank, replaces the room's world object with a new prefab and rebuilds the previews.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HouseUI : MonoBehaviour {
    /// <summary>
    /// The first instance persists across scene loads, and later copies destroy themselves.
    /// </summary>
    public static HouseUI controller;

    public Canvas canvas;

    public GameObject nextArrowLeft;
    public GameObject nextArrowRight;

    /// <summary>
    /// Parent for every preview this UI creates. showTab destroys all of its children.
    /// </summary>
    public GameObject objectHolder;


    public Text priceText;
    public Text descriptionText;

    public GameObject buyButton;

    public enum Tab {
        Roof,
        Background,
        Walls
    }

    /// <summary>
    /// The room being decorated. Its roof, background and walls fields are the in-world objects
    /// that buyItem replaces.
    /// </summary>
    private Room currentRoom;
    /// <summary>
    /// currentRoof, currentBackground and currentWalls are UI preview copies under objectHolder,
    /// not the room's world objects.
    /// </summary>
    private GameObject currentRoof;
    private GameObject currentBackground;
    private GameObject currentWalls;

    private Tab currentTab;

    /// <summary>
    /// One preview per available item for the current tab. Only the entry at selectedIndex is
    /// active at a time.
    /// </summary>
    public List<GameObject> currentList = new List<GameObject>();

    /// <summary>
    /// Clamped to 0..Count-1 by the arrow handlers and reset to 0 whenever a tab is shown.
    /// </summary>
    private int selectedIndex;

    public bool isOpen;

    // Use this for initialization
    void Awake() {
        if (controller == null) {
            DontDestroyOnLoad(gameObject);
            controller = this;
        }
        else {
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }

    public void buyItem() {
        // This early check only plays the not-enough-cash sound. If takeMoney later returns false,
        // the purchase silently does nothing.
        if(Game.current.money < Utils.getItemIdBuyPrice(currentList[selectedIndex].GetComponent<ShopItem>().itemID)) {
            SoundController.controller.playSound("NotEnoughCash");
            return;
        }
        switch (currentTab) {
            case Tab.Roof:
                // Skips the purchase when the selected item is already the equipped roof,
                // comparing itemIDs of the two previews.
                if(currentRoof.GetComponent<ShopItem>().itemID != currentList[selectedIndex].GetComponent<ShopItem>().itemID) {
                    int price = Utils.getItemIdBuyPrice(currentList[selectedIndex].GetComponent<ShopItem>().itemID);
                    if(Bank.bank.takeMoney(price)) {
                        string prefabName = Utils.getPrefabName(currentList[selectedIndex].GetComponent<ShopItem>().itemID);
                        // The new object is parented to the room while keeping its world position,
                        // then moved onto the old roof's position so it replaces it in place.
                        GameObject roof = Instantiate(Resources.Load("Items/" + prefabName), currentRoom.transform, true) as GameObject;
                        roof.transform.position = currentRoom.roof.transform.position;
                        // Only roofs get a sprite picked by room: the item's Default-colour sprite
                        // name plus "-" plus the room's roofType. For a roofType of 1, the name
                        // ends in "-1".
                        roof.GetComponent<SpriteRenderer>().sprite = SpriteLoader.loader.getSprite(Utils.getSpriteName(currentList[selectedIndex].GetComponent<ShopItem>().itemID, Utils.Colors.Default) + "-" + currentRoom.roofType);
                        // The old object is destroyed and the room field is repointed before
                        // renderCurrentSet, which reads the room's pieces to build the previews.
                        Destroy(currentRoom.roof);
                        currentRoom.roof = roof;
                        renderCurrentSet();
                        // Runs after the previews are rebuilt, so the new equipped preview matches
                        // the selection and shows EQUIPPED without a buy button.
                        checkNewItem();
                    }
                }
                break;
            case Tab.Background:
                if (currentBackground.GetComponent<ShopItem>().itemID != currentList[selectedIndex].GetComponent<ShopItem>().itemID) {
                    int price = Utils.getItemIdBuyPrice(currentList[selectedIndex].GetComponent<ShopItem>().itemID);
                    if (Bank.bank.takeMoney(price)) {
                        string prefabName = Utils.getPrefabName(currentList[selectedIndex].GetComponent<ShopItem>().itemID);
                        GameObject background = Instantiate(Resources.Load("Items/" + prefabName), currentRoom.transform, true) as GameObject;
                        background.transform.position = currentRoom.background.transform.position;
                        Destroy(currentRoom.background);
                        currentRoom.background = background;
                        renderCurrentSet();
                        checkNewItem();
                    }
                }
                break;
            case Tab.Walls:
                if (currentWalls.GetComponent<ShopItem>().itemID != currentList[selectedIndex].GetComponent<ShopItem>().itemID) {
                    int price = Utils.getItemIdBuyPrice(currentList[selectedIndex].GetComponent<ShopItem>().itemID);
                    if (Bank.bank.takeMoney(price)) {
                        string prefabName = Utils.getPrefabName(currentList[selectedIndex].GetComponent<ShopItem>().itemID);
                        GameObject walls = Instantiate(Resources.Load("Items/" + prefabName), currentRoom.transform, true) as GameObject;
                        walls.transform.position = currentRoom.walls.transform.position;
                        Destroy(currentRoom.walls);
                        currentRoom.walls = walls;
                        renderCurrentSet();
                        checkNewItem();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Example: with 3 items and index 1, this moves to 0, hides the left arrow and shows the right
    /// arrow, since 2 &gt; 0.
    /// </summary>
    public void nextLeft() {
        SoundController.controller.playSound("MenuSelect");
        resetHighlights();

        currentList[selectedIndex].SetActive(false);
        // Pressing left at index 0 keeps the index at 0 but still runs the hide, show and
        // highlight steps.
        selectedIndex--;
        if (selectedIndex < 0) {
            selectedIndex = 0;
        }
        if (selectedIndex <= 0) {
            nextArrowLeft.SetActive(false);
        } else {
            nextArrowLeft.SetActive(true);
        }
        if (currentList.Count - 1 > selectedIndex) {
            nextArrowRight.SetActive(true);
        }
        currentList[selectedIndex].SetActive(true);

        checkNewItem();
    }

    /// <summary>
    /// Example: with 3 items and index 1, this moves to 2, hides the right arrow and shows the left
    /// arrow.
    /// </summary>
    public void nextright() {
        SoundController.controller.playSound("MenuSelect");
        resetHighlights();

        currentList[selectedIndex].SetActive(false);
        selectedIndex++;
        if (selectedIndex > currentList.Count - 1) {
            selectedIndex = currentList.Count - 1;
        }
        if (selectedIndex >= currentList.Count - 1) {
            nextArrowRight.SetActive(false);
        } else {
            nextArrowRight.SetActive(true);
        }
        if (selectedIndex > 0) {
            nextArrowLeft.SetActive(true);
        }
        currentList[selectedIndex].SetActive(true);

        checkNewItem();
    }

    void renderCurrentSet() {
        // The previews of the set shown before are removed, so only the equipped set stays.
        Destroy(currentRoof);
        Destroy(currentBackground);
        Destroy(currentWalls);
        // Each of the room's three world pieces must carry an Item component whose uiPrefabName
        // names a prefab under Resources/UI.
        string roofName = currentRoom.roof.GetComponent<Item>().uiPrefabName;
        string backgroundName = currentRoom.background.GetComponent<Item>().uiPrefabName;
        string wallsName = currentRoom.walls.GetComponent<Item>().uiPrefabName;
        currentRoof = Instantiate(Resources.Load("UI/" + roofName), objectHolder.transform, false) as GameObject;
        currentBackground = Instantiate(Resources.Load("UI/" + backgroundName), objectHolder.transform, false) as GameObject;
        currentWalls = Instantiate(Resources.Load("UI/" + wallsName), objectHolder.transform, false) as GameObject;
        // Moving the active tab's preview to the end of objectHolder's children makes it draw over
        // the other two equipped previews, because later UI siblings render on top.
        switch (currentTab) {
            case Tab.Roof:
                currentRoof.transform.SetAsLastSibling();
                break;
            case Tab.Background:
                currentBackground.transform.SetAsLastSibling();
                break;
            case Tab.Walls:
                currentWalls.transform.SetAsLastSibling();
                break;
        }

    }

    /// <summary>
    /// Turns off the highlights on the equipped preview for the Roof or Background tab, and on the
    /// selected list item, before the selection changes.
    /// </summary>
    void resetHighlights() {
        switch (currentTab) {
            case Tab.Roof:
                disableHighlights(currentRoof);
                break;
            case Tab.Background:
                disableHighlights(currentBackground);
                break;
        }
        disableHighlights(currentList[selectedIndex]);
    }

    /// <summary>
    /// Each preview prefab must have children named exactly like this with Image components, or
    /// Find returns null.
    /// </summary>
    void disableHighlights(GameObject obj) {
        obj.transform.Find("BlackHighlight").GetComponent<Image>().enabled = false;
        obj.transform.Find("WhiteHighlight").GetComponent<Image>().enabled = false;
        obj.transform.Find("GreenHighlight").GetComponent<Image>().enabled = false;
        obj.transform.Find("RedHighlight").GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Re-activates the equipped preview and clears the selected item's highlights, then picks
    /// between the equipped display and the purchasable display.
    /// </summary>
    void checkNewItem() {
        buyButton.SetActive(false);
        GameObject currentObj = null;
        switch (currentTab) {
            case Tab.Roof:
                currentObj = currentRoof;
                break;
            case Tab.Background:
                currentObj = currentBackground;
                break;
            case Tab.Walls:
                currentObj = currentWalls;
                break;
        }
        currentObj.SetActive(true);
        currentList[selectedIndex].transform.Find("BlackHighlight").GetComponent<Image>().enabled = false;
        currentList[selectedIndex].transform.Find("WhiteHighlight").GetComponent<Image>().enabled = false;
        currentList[selectedIndex].transform.Find("GreenHighlight").GetComponent<Image>().enabled = false;
        currentList[selectedIndex].transform.Find("RedHighlight").GetComponent<Image>().enabled = false;

        descriptionText.text = Utils.getDescText(currentList[selectedIndex].GetComponent<ShopItem>().itemID).ToUpper();

        // The white highlight goes on the equipped preview, not on the list item, when the
        // selection is already equipped.
        if (currentObj.GetComponent<ShopItem>().itemID == currentList[selectedIndex].GetComponent<ShopItem>().itemID) {
            currentObj.transform.Find("WhiteHighlight").GetComponent<Image>().enabled = true;
            priceText.text = "EQUIPPED";
            buyButton.SetActive(false);
        } else {
            currentList[selectedIndex].transform.Find("GreenHighlight").GetComponent<Image>().enabled = true;
            priceText.text = Utils.getItemIdBuyPrice(currentList[selectedIndex].GetComponent<ShopItem>().itemID).ToString();
            buyButton.SetActive(true);
            // Hides the equipped preview so only the candidate item is visible when a different
            // item is selected.
            currentObj.SetActive(false);
        }
    }

    /// <summary>
    /// Destroy is deferred to the end of the frame, so the old children still exist while the new
    /// previews are created.
    /// </summary>
    public void showTab(Tab tab) {
        currentTab = tab;
        selectedIndex = 0;
        foreach (Transform child in objectHolder.transform) {
            Destroy(child.gameObject);
        }
        foreach (GameObject obj in currentList) {
            Destroy(obj);
        }
        currentList.Clear();
        List<string> availableObjs = new List<string>();
        switch (currentTab) {
            case Tab.Roof:
                availableObjs = Utils.getAvailableRoofsNames();
                break;
            case Tab.Background:
                availableObjs = Utils.getAvailableBackgroundsNames();
                break;
            case Tab.Walls:
                availableObjs = Utils.getAvailableWallsNames();
                break;
        }
        // Must run before checkNewItem, which reads the equipped previews.
        renderCurrentSet();
        foreach (string objName in availableObjs) {
            // Each list preview starts hidden and is appended after the equipped previews.
            GameObject obj = Instantiate(Resources.Load("UI/" + objName), objectHolder.transform, false) as GameObject;
            obj.SetActive(false);
            obj.transform.SetAsLastSibling();
            currentList.Add(obj);
        }
        // Requires the tab's available list to be non-empty, because index 0 is read here and on
        // the next line.
        checkNewItem();
        // Activated after checkNewItem, which may have hidden the equipped preview, so the first
        // item is what shows.
        currentList[selectedIndex].SetActive(true);
        if (currentList.Count > 1) {
            nextArrowRight.SetActive(true);
        } else {
            nextArrowRight.SetActive(false);
        }
        nextArrowLeft.SetActive(false);
    }

    public void showRoofs() {
        showTab(Tab.Roof);
    }
    public void showBackgrounds() {
        showTab(Tab.Background);
    }
    public void showWalls() {
        showTab(Tab.Walls);
    }

    /// <summary>
    /// currentRoom must be set before showRoofs, because renderCurrentSet reads its pieces.
    /// </summary>
    public void show(Room _room) {
        currentRoom = _room;
        isOpen = true;
        showRoofs();
        canvas.enabled = true;
    }
    /// <summary>
    /// Only hides the canvas. Previews stay under objectHolder until the next showTab clears them.
    /// </summary>
    public void hide() {
        isOpen = false;
        canvas.enabled = false;
    }
}
