/*
 * Gates house expansion on trophy count. show stores the room and direction, then compares the
 * current room count with a cap of trophies + 1. The cap becomes 9 with more than 6 trophies or a
 * beaten game. If the house has reached the cap, show opens the champion canvas with the trophy
 * sprite for the current trophy count. Otherwise it calls buy directly. buy has the stored Room
 * build its neighbour, rewires neighbours through HouseController, refreshes the HUD and closes
 * the UI through UIController.
 */
using UnityEngine;
using UnityEngine.UI;

public class HouseExpandUI : MonoBehaviour {
    public Text brokeText;
    public GameObject buyButton;
    public int roomExpandCost = 0;
    public Image trophyImage;
    public enum RoomType {
        LEFT,
        RIGHT,
        ABOVE
    }
    public bool isOpen;

    public Canvas champCanvas;
    public Canvas roomsCanvas;

    private Room room;
    private RoomType roomType;

    public void show(Room _room, RoomType _roomType) {
        room = _room;
        roomType = _roomType;
        int rooms = GameController.controller.house.rooms.Count * 2;
        // Example: with 2 trophies the cap is 3. A house with 3 rooms gets the champion screen,
        // while one with 2 rooms expands immediately.
        int trophies = Game.current.trophies + 1;
        if (Game.current.trophies > 6 || Game.current.gameBeaten) {
            trophies = 9;
        }
        // show ui if not enough trophies for next house expansions
        if (GameController.controller.house.rooms.Count >= trophies) {
            SoundController.controller.playSound("MenuOpen");
            // load sprite for trophy type required
            string sprite = string.Empty;
            // The sprite follows the current trophy count for counts 0 to 5.
            if (Game.current.trophies == 0) {
                sprite = "contest-UI-big-trophy-0";
            } else if (Game.current.trophies == 1) {
                sprite = "contest-UI-big-trophy-1";
            } else if (Game.current.trophies == 2) {
                sprite = "contest-UI-big-trophy-2";
            } else if (Game.current.trophies == 3) {
                sprite = "contest-UI-big-trophy-3";
            } else if (Game.current.trophies == 4) {
                sprite = "contest-UI-big-trophy-4";
            } else if (Game.current.trophies == 5) {
                sprite = "contest-UI-big-trophy-5";
            }
            trophyImage.sprite = SpriteLoader.loader.getSprite(sprite);
            champCanvas.enabled = true;
            isOpen = true;
        } else {
            buy();
        }

    }

    public void showRoomExpand() {
        SoundController.controller.playSound("MenuOpen");
        roomsCanvas.enabled = true;
    }

    /// <summary>
    /// These three setters only store the room and direction without building anything. A later buy
    /// call acts on whatever they stored.
    /// </summary>
    public void createRoomLeft(Room _room) {
        room = _room;
        roomType = RoomType.LEFT;
    }

    public void createRoomRight(Room _room) {
        room = _room;
        roomType = RoomType.RIGHT;
    }

    public void createRoomAbove(Room _room) {
        room = _room;
        roomType = RoomType.ABOVE;
    }


    /// <summary>
    /// Depends on room and roomType having been set by show or a createRoom call. setupRooms must
    /// run after the new room exists so neighbour links include it.
    /// </summary>
    public void buy() {
        switch (roomType) {
            case RoomType.LEFT:
                room.createRoomLeft();
                break;
            case RoomType.RIGHT:
                room.createRoomRight();
                break;
            case RoomType.ABOVE:
                room.createRoomAbove();
                break;
        }
        HouseController.controller.setupRooms();
        HudController.controller.updateHUD();
        SoundController.controller.playSound("HouseExpansion");
        UIController.controller.closeHouseExpandUI();
    }

    /// <summary>
    /// Hides the buy button and shows the broke text when money is below roomExpandCost. With the
    /// default cost of 0, any non-negative balance shows the button.
    /// </summary>
    void checkMoney() {
        if (Game.current.money < roomExpandCost) {
            brokeText.enabled = true;
            buyButton.SetActive(false);
        } else {
            brokeText.enabled = false;
            buyButton.SetActive(true);
        }
    }

    /// <summary>
    /// Hides both canvases together, whichever one was open.
    /// </summary>
    public void close() {
        isOpen = false;
        champCanvas.enabled = false;
        roomsCanvas.enabled = false;
    }
}
