/*
 * Builds and runs an item shop UI with six sections: rigs, beds and four kinds of training
 * station. Each call to show() resets the detail panel and any selection. It then rebuilds every
 * section through generateItems, which loads one UI prefab per name in a full list and wires click
 * and hover events only onto names that are also available. Clicking an item puts a clone of it in
 * a preview slot and fills the title, price and text lines. Buying spawns the item's world prefab
 * and passes it to ObjectDragHandler. The hover handlers read the selected item and shadow fields
 * so the current selection stays highlighted.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class NewItemShop : MonoBehaviour {

    /// <summary>
    /// Singleton instance set by Awake; a second NewItemShop destroys its own GameObject.
    /// </summary>
    public static NewItemShop controller;

    public Transform rigsHolder;
    public Transform bedsHolder;
    public Transform fpsTrainingHolder;
    public Transform rtsTrainingHolder;
    public Transform mobaTrainingHolder;
    public Transform fgcTrainingHolder;
    public GameObject objectHolder;
    public Text objTitle;

    public Image computersShadow;
    public Image bedsShadow;
    public Image fpsShadow;
    public Image rtsShadow;
    public Image mobaShadow;
    public Image fgcShadow;
    public Text priceText;

    public List<Text> objTexts = new List<Text>();
    public GameObject buyButton;
    public GameObject buyButtonRed;

    public List<GameObject> availableRigs = new List<GameObject>();
    public List<GameObject> availableBeds = new List<GameObject>();
    public List<GameObject> availableFpsStations = new List<GameObject>();
    public List<GameObject> availableRtsStations = new List<GameObject>();
    public List<GameObject> availableMobaStations = new List<GameObject>();
    public List<GameObject> availableFgcStations = new List<GameObject>();
    List<GameObject> crap = new List<GameObject>();

    /// <summary>
    /// Current selection. It is null until an item is clicked and is reset to null by show().
    /// hoverExitItem and mouseHoverExitSection compare against this field and selectedShadow so
    /// they leave the selection's highlight in place.
    /// </summary>
    public GameObject selectedItem;
    public Image selectedShadow;

    /// <summary>
    /// Clone of the selected item shown under objectHolder; each new selection and each show()
    /// destroys it.
    /// </summary>
    public GameObject objInSlot;

    // items
    List<string> allRigs;
    List<string> allBeds;
    List<string> allFpsStations;
    List<string> allRtsStations;
    List<string> allMobaStations;
    List<string> allFgcStations;

    /// <summary>
    /// Set only by show() and hide().
    /// </summary>
    public bool isOpen = false;

    void Awake() {
        if (controller == null)
        {
            controller = this;
        }
        else {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Rebuilds one section. It first destroys holder's children and the previous entries of
    /// currentList. It then creates one instance of "UI/&lt;name&gt;" under holder for every name
    /// in all, in that order. Names missing from items become invisible placeholders (background
    /// alpha 0, child "Image" disabled) with no events. Only available names get click, enter and
    /// exit handlers and are added to currentList. Example: all = [A, B, C] and items = [B] gives
    /// three children, of which only B reacts and only B is in currentList.
    /// </summary>
    public void generateItems(List<GameObject> currentList, Transform holder, Image shadow, List<string> items, List<string> all) {

        foreach (Transform child in holder) {
            Destroy(child.gameObject);
        }

        foreach (GameObject crapObj in currentList) {
            Destroy(crapObj);
        }
        // Destroy is deferred to the end of the frame, so the list is cleared here to drop
        // references to objects that are about to be destroyed.
        currentList.Clear();


        foreach (string name in all) {
            // worldPositionStays false keeps the prefab's local layout under holder. If the
            // resource does not exist, Resources.Load returns null and Instantiate throws.
            GameObject obj = Instantiate(Resources.Load("UI/" + name), holder, false) as GameObject;
            if (!items.Contains(name)) {
                obj.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
                obj.transform.Find("Image").GetComponent<Image>().enabled = false;
            } else {
                // The prefab must carry an EventTrigger. The three lambdas capture this
                // iteration's obj and the section's shadow, so each entry acts on its own
                // instance.
                EventTrigger trigger = obj.GetComponent<EventTrigger>();

                EventTrigger.Entry clickEntry = new EventTrigger.Entry();
                clickEntry.eventID = EventTriggerType.PointerClick;
                clickEntry.callback = new EventTrigger.TriggerEvent();
                clickEntry.callback.AddListener((eventData) => { selectItem(obj, shadow); });

                EventTrigger.Entry enterEntry = new EventTrigger.Entry();
                enterEntry.eventID = EventTriggerType.PointerEnter;
                enterEntry.callback = new EventTrigger.TriggerEvent();
                enterEntry.callback.AddListener((eventData) => { hoverItem(obj, shadow); });

                EventTrigger.Entry exitEntry = new EventTrigger.Entry();
                exitEntry.eventID = EventTriggerType.PointerExit;
                exitEntry.callback = new EventTrigger.TriggerEvent();
                exitEntry.callback.AddListener((eventData) => { hoverExitItem(obj, shadow); });

                trigger.triggers.Add(clickEntry);
                trigger.triggers.Add(enterEntry);
                trigger.triggers.Add(exitEntry);

                currentList.Add(obj);
            }
        }
    }

    /// <summary>
    /// Makes obj the selection. It first restores the previous selection's sprite and shadow, then
    /// replaces the preview clone. shadow is the section's shadow: it is cleared to alpha 0 and
    /// remembered so that leaving the section does not restore it.
    /// </summary>
    public void selectItem(GameObject obj, Image shadow) {

        if (selectedItem != null) {
            unSelectItem(selectedItem, selectedShadow);
        }

        SoundController.controller.playSound("MenuSelect");

        Destroy(objInSlot);

        selectedShadow = shadow;
        selectedShadow.color = new Color(1f, 1f, 1f, 0f);
        obj.GetComponent<Image>().sprite = SpriteLoader.loader.getSprite("item-shop-blank-highlighted");

        // The clone is made after the highlighted sprite is set, so the preview shows the
        // highlighted look. The anchors are centred and the clone is moved onto objectHolder's
        // position.
        objInSlot = Instantiate(obj, objectHolder.transform,false);
        objInSlot.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
        objInSlot.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
        objInSlot.transform.position = objectHolder.transform.position;

        objTitle.text = obj.GetComponent<ShopItem>().name.ToUpper();
        priceText.text = Utils.getItemIdBuyPrice(obj.GetComponent<ShopItem>().itemID).ToString();
        // Each fixed text slot shows the matching entry of ShopItem.texts, and slots past its
        // count are hidden. Example: four slots and two texts enable slots 0–1 and disable 2–3.
        for (int i = 0; i < objTexts.Count; i++)
        {
            if (i < obj.GetComponent<ShopItem>().texts.Count)
            {
                objTexts[i].text = obj.GetComponent<ShopItem>().texts[i].ToUpper();
                objTexts[i].enabled = true;
            }
            else {
                objTexts[i].enabled = false;
            }
        }

        // Money equal to the price counts as affordable and shows the normal buy button. Only
        // money strictly below the price shows the red one.
        if (Game.current.money < Utils.getItemIdBuyPrice(obj.GetComponent<ShopItem>().itemID))
        {
            buyButtonRed.SetActive(true);
            buyButton.SetActive(false);
        }
        else {
            buyButtonRed.SetActive(false);
            buyButton.SetActive(true);
        }

        // Assigned last so the unSelectItem call at the top acts on the previous item.
        selectedItem = obj;
    }

    /// <summary>
    /// Only restores visuals; selectedItem and selectedShadow are left for the caller to overwrite.
    /// </summary>
    public void unSelectItem(GameObject obj, Image shadow) {
        shadow.color = new Color(1f, 1f, 1f, 1f);
        obj.GetComponent<Image>().sprite = SpriteLoader.loader.getSprite("item-shop-blank");
    }

    /// <summary>
    /// Same look as a selection but changes no state; hoverExitItem undoes it.
    /// </summary>
    public void hoverItem(GameObject obj, Image shadow)
    {
        shadow.color = new Color(1f, 1f, 1f, 0f);
        obj.GetComponent<Image>().sprite = SpriteLoader.loader.getSprite("item-shop-blank-highlighted");
    }

    /// <summary>
    /// Reverts only the parts that do not belong to the current selection, so a selected item or
    /// section keeps its highlight after the pointer leaves.
    /// </summary>
    public void hoverExitItem(GameObject obj, Image shadow) {

        if (selectedShadow != shadow) {
            shadow.color = new Color(1f, 1f, 1f, 1f);
        }

        if (selectedItem != obj)
        {
            obj.GetComponent<Image>().sprite = SpriteLoader.loader.getSprite("item-shop-blank");
        }

    }

    public void mouseHoverOverSection(Image shadow) {
        shadow.color = new Color(1f, 1f, 1f, 0f);
    }

    /// <summary>
    /// The selected section's shadow stays cleared when the pointer leaves it.
    /// </summary>
    public void mouseHoverExitSection(Image shadow) {

        if (shadow == selectedShadow)
            return;

        shadow.color = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// Does nothing without a selection. Money is checked against the price again here. Only the
    /// four training station IDs play a purchase sound; other items play none at this point.
    /// </summary>
    public void buyItem() {

        if (selectedItem == null)
            return;

        int itemPrice = Utils.getItemIdBuyPrice(selectedItem.GetComponent<ShopItem>().itemID);
        string realWorldPrefabName = selectedItem.GetComponent<ShopItem>().realWorldPrefabName;

        if (Game.current.money >= itemPrice)
        {
           

            if (selectedItem.GetComponent<ShopItem>().itemID == Item.ItemId.TrainingStationFPS) {
                SoundController.controller.playSound("BuyStationFPS");
            }
            else if (selectedItem.GetComponent<ShopItem>().itemID == Item.ItemId.TrainingStationFG)
            {
                SoundController.controller.playSound("BuyStationFighting");
            }
            else if (selectedItem.GetComponent<ShopItem>().itemID == Item.ItemId.TrainingStationRTS)
            {
                SoundController.controller.playSound("BuyStationRTS");
            }
            else if (selectedItem.GetComponent<ShopItem>().itemID == Item.ItemId.TrainingStationMOBA)
            {
                SoundController.controller.playSound("BuyStationMOBA");
            }

            // The shop is hidden and NewDragHandler disabled before the world object is spawned at
            // the origin and handed to ObjectDragHandler.startDrag along with the price.
            UIController.controller.hideItemShop();
            NewDragHandler.isEnabled = false;
            GameObject obj = Instantiate(Resources.Load("Items/" + realWorldPrefabName), new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;

            ObjectDragHandler.controller.startDrag(obj, true, itemPrice, true);
        }
        else {
            SoundController.controller.playSound("NotEnoughCash");
        }
    }

    /// <summary>
    /// The first open triggers the tutorial step once, tracked by the saved hasOpenedItemShop flag.
    /// Every open resets the panel to an empty state: red buy button, price "0", text lines hidden
    /// and no selection. All sections are then rebuilt so availability reflects the current game.
    /// </summary>
    public void show() {
        if (!Game.current.hasOpenedItemShop) {
            Tutorial.controller.firstItemShopOpen();
            Game.current.hasOpenedItemShop = true;
        }
        isOpen = true;

        buyButton.SetActive(false);
        buyButtonRed.SetActive(true);

        Destroy(objInSlot);

        priceText.text = "0";

        for (int i = 0; i < objTexts.Count; i++) {
            objTexts[i].enabled = false;
        }

        // Restores the old selection's section shadow, which lives outside the rebuilt items,
        // before the references are cleared.
        if (selectedItem != null) {
            unSelectItem(selectedItem, selectedShadow);
        }
        selectedShadow = null;
        selectedItem = null;

        allRigs = Utils.getAllFullSetNames();
        allBeds = Utils.getAllBedsNames();
        allFpsStations = Utils.getAllFPSStationsNames();
        allRtsStations = Utils.getAllRTSStationsNames();
        allMobaStations = Utils.getAllMOBAStationsNames();
        allFgcStations = Utils.getAllFGCStationsNames();
        generateItems(availableRigs, rigsHolder, computersShadow, Utils.getAvailableFullSetNames(), allRigs);
        generateItems(availableBeds, bedsHolder, bedsShadow, Utils.getAvailableBedsNames(), allBeds);
        generateItems(availableFpsStations, fpsTrainingHolder, fpsShadow, Utils.getAvailableFPSStationsNames(), allFpsStations);
        generateItems(availableRtsStations, rtsTrainingHolder, rtsShadow, Utils.getAvailableRTSStationsNames(), allRtsStations);
        generateItems(availableMobaStations, mobaTrainingHolder, mobaShadow, Utils.getAvailableMOBAStationsNames(), allMobaStations);
        generateItems(availableFgcStations, fgcTrainingHolder, fgcShadow, Utils.getAvailableFGStationsNames(), allFgcStations);


        // The canvas is enabled only after all sections are rebuilt.
        GetComponent<Canvas>().enabled = true;
    }

    /// <summary>
    /// Only hides the canvas; built items and the preview stay until the next show().
    /// </summary>
    public void hide() {
        isOpen = false;
        GetComponent<Canvas>().enabled = false;
    }
}
