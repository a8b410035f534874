/*
 * Models one room cell of the player's house on a grid of floors and columns, linked to its
 * neighbours through roomLeft, roomRight, roomAbove and roomBelow. Each frame it hit-tests the
 * pointer with Physics2D to show its house button and the canvas of a hovered slot object. The
 * createRoom methods spawn a House/Room1 prefab beside or above this room, link it, hide expand
 * buttons on shared sides and grid edges, choose left, right or center roof pieces and stilts,
 * then register the new room in HouseController.controller.rooms. Furnishing items supply stat
 * modifiers, and tile helpers query GameController.controller.tiles.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room : MonoBehaviour {

    public Canvas houseButtonCanvas;
    public UnityEngine.UI.Button houseUIButton;

    public Canvas expandHouseButtonLeftCanvas;
    public Canvas expandHouseButtonRightCanvas;
    public Canvas expandHouseButtonUpCanvas;

    public GameObject roomRightButton;
    public GameObject roomLeftbutton;
    public GameObject roomAboveButton;

    /// <summary>
    /// Neighbour links; null on any side where no room has been linked.
    /// </summary>
    public GameObject roomLeft;
    public GameObject roomRight;
    public GameObject roomAbove;

    public GameObject  roomBelow;

    /// <summary>
    /// Assigned as a raw mask, so 8 selects layer 3, not layer 8; a value set in the Inspector
    /// replaces it.
    /// </summary>
    public LayerMask RoomLayer = 8;
    /// <summary>
    /// A mask of 0 matches no layer unless one is set in the Inspector.
    /// </summary>
    public LayerMask TileLayer = 0;

    public List<GameObject> tiles = new List<GameObject>();

    public GameObject roof;
    public GameObject walls;
    public GameObject background;

    public LayerMask SlotObjectLayer;

    public GameObject stilts;

    /// <summary>
    /// Tile under the pointer as tracked by checkTileHit.
    /// </summary>
    public GameObject currentHitTile;

    /// <summary>
    /// Grid position: columns run from 0 to 2 and floors go up to 3, the limits the createRoom
    /// methods check.
    /// </summary>
    public int floor = 1;
    public int column = 1;

    public Canvas currentHitObjectCanvas;

    /// <summary>
    /// One of single, left, right or center; the roof helpers write it to match the roof sprite.
    /// </summary>
    public string roofType = "single";

    /// <summary>
    /// Prefab name of the stilts spawned by createStilts, either Stilts1 or Stilts2.
    /// </summary>
    public string stiltsName;

    // Use this for initialization
    void Start () {
        // Each lambda passes this room and a direction, so the expand UI knows where to build.
        houseUIButton.onClick.AddListener(openHouseUI);

        roomLeftbutton.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
        {
            UIController.controller.showExpandHouseUI(this, HouseExpandUI.RoomType.LEFT);
        });

        roomRightButton.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
        {
            UIController.controller.showExpandHouseUI(this, HouseExpandUI.RoomType.RIGHT);
        });

        roomAboveButton.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
        {
            UIController.controller.showExpandHouseUI(this, HouseExpandUI.RoomType.ABOVE);
        });
    }
	
	void Update ()
    {
        // Runs every frame; each Room hit-tests the pointer on its own.
        checkRoomHit();
        checkObjectCanvasHit();
    }

    void openHouseUI()
    {
        UIController.controller.showHouseUI(this);
    }

    void checkRoomHit()
    {
        // While a drag is in progress or the tutorial locks the house UI, the button is hidden and
        // no hit test runs.
        if((Tutorial.enabled && Tutorial.houseUIDisabled) || NewDragHandler.isDrag || ObjectDragHandler.controller.isDrag)
        { 
            houseButtonCanvas.enabled = false;
            return;
        }

        // Holds up to two hits; only the first reported one is read below.
        BoxCollider2D[] results = new BoxCollider2D[2];

        Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        int size = Physics2D.OverlapPointNonAlloc(touchPos, results, RoomLayer);

        if (size > 0)
        {
            BoxCollider2D collider = results[0];

            // The button shows only if the first hit collider belongs to this room's own
            // GameObject.
            if(collider.gameObject == this.gameObject)
            {
                houseButtonCanvas.enabled = true;
            }
            else
            {
                houseButtonCanvas.enabled = false;
            }
        }
        else
        {
            houseButtonCanvas.enabled = false;
        }
    }

    void checkObjectCanvasHit()
    {
        // While dragging, or while a tutorial has not yet enabled the color UI, the last shown
        // object canvas is hidden.
        if(ObjectDragHandler.controller.isDrag || (Tutorial.enabled && !Tutorial.colorUIEnabled) || NewDragHandler.isDrag || ObjectDragHandler.controller.isDrag)
        {
            if(currentHitObjectCanvas != null)
            {
                currentHitObjectCanvas.enabled = false;
            }
            return;
        }

        BoxCollider2D[] results = new BoxCollider2D[2];

        Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        int size = Physics2D.OverlapPointNonAlloc(touchPos, results, SlotObjectLayer);

        if (size > 0)
        {
            BoxCollider2D collider = results[0];

            // The slot collider's parent must carry a Tile. A slot holding an object other than a
            // DeskSet returns early and leaves the shown canvas unchanged; empty slots and desk
            // sets get their canvas.
            if (collider.transform.parent.GetComponent<Tile>().objectInSlot != null && collider.transform.parent.GetComponent<Tile>().objectInSlot.GetComponent<DeskSet>() == null)
                return;

            // Only one object canvas is shown at a time: the previous one is hidden before the new
            // one is enabled.
            if (currentHitObjectCanvas != null)
            {
                currentHitObjectCanvas.enabled = false;
            }

            collider.gameObject.GetComponent<Canvas>().enabled = true;
            currentHitObjectCanvas = collider.gameObject.GetComponent<Canvas>();
        }
        else
        {
            // When the pointer is off every slot, the last canvas is hidden but stays referenced.
            if(currentHitObjectCanvas != null)
            {
                currentHitObjectCanvas.enabled = false;
            }
        }
    }

    /// <summary>
    /// Moves hover from the previous tile to the tile under the pointer by calling mouseExit on the
    /// old one, then mouseOver on the new one.
    /// </summary>
    void checkTileHit()
    {
        BoxCollider2D[] results = new BoxCollider2D[2];

        Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        int size = Physics2D.OverlapPointNonAlloc(touchPos, results, TileLayer);

        if(size > 0)
        {
            BoxCollider2D collider = results[0];

            if(currentHitTile != null)
            {
                currentHitTile.GetComponent<Tile>().mouseExit();
            }

            collider.gameObject.GetComponent<Tile>().mouseOver();
            currentHitTile = collider.gameObject;
        }
        else
        {
            if(currentHitTile != null)
                currentHitTile.GetComponent<Tile>().mouseExit();
        }
    }

    public void removeRoof()
    {
        roof.SetActive(false);
    }

    /// <summary>
    /// Takes the target room as a parameter, so it can reshape this room or a neighbour. The sprite
    /// name is the roof item's default-color name plus a -left, -right or -center suffix, and the
    /// same pattern holds for the two helpers below.
    /// </summary>
    void setLeftRoof(Room room) 
    {
        Item item = room.roof.GetComponent<Item>();
        item.GetComponent<SpriteRenderer>().sprite = SpriteLoader.loader.getSprite(Utils.getSpriteName(item.itemID, Utils.Colors.Default) + "-left");
        room.roofType = "left";
    }

    void setRightRoof(Room room)
    {
        Item item = room.roof.GetComponent<Item>();
        item.GetComponent<SpriteRenderer>().sprite = SpriteLoader.loader.getSprite(Utils.getSpriteName(item.itemID, Utils.Colors.Default) + "-right");
        room.roofType = "right";
    }

    void setCenterRoof(Room room)
    {
        Item item = room.roof.GetComponent<Item>();
        item.GetComponent<SpriteRenderer>().sprite = SpriteLoader.loader.getSprite(Utils.getSpriteName(item.itemID, Utils.Colors.Default) + "-center");
        room.roofType = "center";
    }

    /// <summary>
    /// Sums the flat skillMod of the roof, walls and background items; each of them must carry an
    /// Item component.
    /// </summary>
    public float getSkillMod()
    {
        float mod = 0;

        mod += roof.GetComponent<Item>().skillMod;
        mod += walls.GetComponent<Item>().skillMod;
        mod += background.GetComponent<Item>().skillMod;

        return mod;
    }

    /// <summary>
    /// Sums how far each item's energyMod falls below 1. Example: 0.9, 1 and 0.8 give 0.1 + 0 + 0.2
    /// = 0.3. Items at 1 add nothing, and values above 1 lower the total.
    /// </summary>
    public float getEnergyDepleteMod()
    {
        float mod = 0;

        mod += 1 - roof.GetComponent<Item>().energyMod;
        mod += 1 - walls.GetComponent<Item>().energyMod;
        mod += 1 - background.GetComponent<Item>().energyMod;

        return mod;
    }

    /// <summary>
    /// Same form as getEnergyDepleteMod, applied to energyRegen: three regen values of 1 give 0.
    /// </summary>
    public float getEnergyRegen()
    {
        float mod = 0;

        mod += 1 - roof.GetComponent<Item>().energyRegen;
        mod += 1 - walls.GetComponent<Item>().energyRegen;
        mod += 1 - background.GetComponent<Item>().energyRegen;

        return mod;
    }

    /// <summary>
    /// Counts this room plus every room reached by following roomLeft links, then roomRight links.
    /// Example: one room to the left and two to the right give 4.
    /// </summary>
    int getHouseWidth()
    {
        int count = 1;
        GameObject current = roomLeft;
        while(current != null)
        {
            count += 1;
            current = current.GetComponent<Room>().roomLeft;
        }
        current = roomRight;
        while(current != null)
        {
            count += 1;
            current = current.GetComponent<Room>().roomRight;
        }
        return count;
    }

    /// <summary>
    /// Spawns supports under a room on floor 2 or higher, sized by the gap down to the highest room
    /// below it in the same column.
    /// </summary>
    void createStilts(GameObject roomObj) {
        Room room = roomObj.GetComponent<Room>();
        if (room.floor > 1) {
            int columnNum = room.column;
            int roomPosFloor = 0;
            // Scans the registered rooms for the highest floor under this one in its column;
            // roomPosFloor stays 0 if there is none.
            foreach (Room child in HouseController.controller.rooms)
            {
                if (child.floor == room.floor && child.column == room.column) continue;
                if (child.column == columnNum)
                {
                    if (child.floor < room.floor && child.floor > roomPosFloor)
                    {
                        roomPosFloor = child.floor;
                    }
                }
            }
            // Example: floor 3 over an empty column gives 3, so Stilts2 is placed 1.5 room heights
            // down. Floor 2 over nothing gives 2, so Stilts1 goes one height down. A room directly
            // below gives 1, and no stilts are made.
            int numStilts = room.floor - roomPosFloor;
            if (numStilts > 2)
            {
                // Parented to the House object, then moved to the room's position before the
                // downward shift.
                room.stilts = Instantiate(Resources.Load("House/Stilts2"), GameObject.Find("House").transform, true) as GameObject;
                room.stiltsName = "Stilts2";
                room.stilts.transform.position = roomObj.transform.position;
                float height = roomObj.GetComponent<SpriteRenderer>().bounds.size.y;
                room.stilts.transform.Translate(0, -height * 1.5f, 0);
                
            }
            else if (numStilts > 1)
            {
                room.stilts = Instantiate(Resources.Load("House/Stilts1"), GameObject.Find("House").transform, true) as GameObject;
                room.stiltsName = "Stilts1";
                room.stilts.transform.position = roomObj.transform.position;
                float height = roomObj.GetComponent<SpriteRenderer>().bounds.size.y;
                room.stilts.transform.Translate(0, -height, 0);
            }
        
            
        }
    }

    /// <summary>
    /// Adds a room on the left. It does nothing if one exists or if this room is at column 0. The
    /// new room joins HouseController's list only at the end, so createStilts does not see it.
    /// </summary>
    public void createRoomLeft()
    {
        if (roomLeft != null) return;
        if (column <= 0) return;
        
        roomLeft = Instantiate(Resources.Load("House/Room1"), GameObject.Find("House").transform, true) as GameObject;
        roomLeft.GetComponent<Room>().roomRight = this.gameObject;
        roomLeft.GetComponent<Room>().column = column - 1;
        roomLeft.GetComponent<Room>().floor = floor;


        // The new room is now the left end of the house, so it gets the left roof piece.
        setLeftRoof(roomLeft.GetComponent<Room>());


        // Expand buttons are hidden on the side both rooms share, at the grid edge and on the top
        // floor.
        if (roomLeft.GetComponent<Room>().column <= 0)
        {
            roomLeft.GetComponent<Room>().expandHouseButtonLeftCanvas.gameObject.SetActive(false);
        }
        roomLeft.GetComponent<Room>().expandHouseButtonRightCanvas.gameObject.SetActive(false);
        expandHouseButtonLeftCanvas.gameObject.SetActive(false);

        if (roomLeft.GetComponent<Room>().floor >= 3)
        {
            roomLeft.GetComponent<Room>().expandHouseButtonUpCanvas.gameObject.SetActive(false);
        }
        
		// Placed one sprite width to the left of this room, measured from the new room's own
		// bounds.
		roomLeft.transform.position = this.transform.position;
        float width = roomLeft.GetComponent<SpriteRenderer>().bounds.size.x;
        roomLeft.transform.Translate(-width, 0, 0);
		roomLeftbutton.SetActive(false);
        GameObject belowRoom = null;
        // If the floor below already has a room under the new one, that room loses its roof and
        // becomes the new room's roomBelow.
        if (roomBelow != null)
        {
            if (roomBelow.GetComponent<Room>().roomLeft != null)
            {
                roomBelow.GetComponent<Room>().roomLeft.GetComponent<Room>().removeRoof();
                belowRoom = roomBelow.GetComponent<Room>().roomLeft;
                roomLeft.GetComponent<Room>().roomBelow = belowRoom;
            }
        }
        createStilts(roomLeft.gameObject);
        // A room already above the new one covers its roof, and that upper room's stilts are
        // destroyed and cleared, since it now rests on the new room.
        if (roomAbove != null && roomAbove.GetComponent<Room>().roomLeft != null)
        {
            roomLeft.GetComponent<Room>().roof.SetActive(false);
            Destroy(roomAbove.GetComponent<Room>().roomLeft.GetComponent<Room>().stilts);
            roomAbove.GetComponent<Room>().roomLeft.GetComponent<Room>().stilts = null;
        }
        // The HouseController lookup also finds a room below that the link chain above did not
        // reach, and hides its roof.
        GameObject belowRoomObj = HouseController.controller.getRoomBelow(roomLeft.GetComponent<Room>());
        if (belowRoomObj && belowRoomObj.GetComponent<Room>().roof != null)
        {
            belowRoomObj.GetComponent<Room>().roof.SetActive(false);
        }
        // This room is no longer a left end: it becomes the right end if nothing is on its right,
        // otherwise a middle piece.
        if (roomRight == null)
        {
            setRightRoof(this);
        }
        else
        {
            setCenterRoof(this);
        }

        // Registering makes the new room visible to later createStilts scans.
        HouseController.controller.rooms.Add(roomLeft.GetComponent<Room>());
    }

    /// <summary>
    /// Mirror of createRoomLeft for the right side, limited to column 2.
    /// </summary>
    public void createRoomRight()
    {
        if (roomRight != null) return;
        if (column >= 2) return;

        roomRight = Instantiate(Resources.Load("House/Room1"), GameObject.Find("House").transform, true) as GameObject;
        roomRight.GetComponent<Room>().roomLeft = this.gameObject;
        roomRight.GetComponent<Room>().column = column + 1;
        roomRight.GetComponent<Room>().floor = floor;

        setRightRoof(roomRight.GetComponent<Room>());


        roomRight.GetComponent<Room>().roofType = "right";
        if (roomRight.GetComponent<Room>().column >= 2)
        {
			roomRight.GetComponent<Room>().expandHouseButtonRightCanvas.gameObject.SetActive(false);
        }
		roomRight.GetComponent<Room>().expandHouseButtonLeftCanvas.gameObject.SetActive(false);
		expandHouseButtonRightCanvas.gameObject.SetActive(false);
        if (roomRight.GetComponent<Room>().floor >= 3)
        {
            roomRight.GetComponent<Room>().expandHouseButtonUpCanvas.gameObject.SetActive(false);
        }

        roomRight.transform.position = this.transform.position;
        float width = roomRight.GetComponent<SpriteRenderer>().bounds.size.x;
        // Shifted one sprite width to the right of this room.
        roomRight.transform.Translate(width, 0, 0);
		roomRightButton.SetActive(false);
        GameObject belowRoom = null;
        if (roomBelow != null)
        {
            if (roomBelow.GetComponent<Room>().roomRight != null)
            {
                roomBelow.GetComponent<Room>().roomRight.GetComponent<Room>().removeRoof();
                belowRoom = roomBelow.GetComponent<Room>().roomRight;
                roomRight.GetComponent<Room>().roomBelow = belowRoom;
            }
        }

        createStilts(roomRight.gameObject);

        if (roomAbove != null && roomAbove.GetComponent<Room>().roomRight != null)
        {
            roomRight.GetComponent<Room>().roof.SetActive(false);
            Destroy(roomAbove.GetComponent<Room>().roomRight.GetComponent<Room>().stilts);
            roomAbove.GetComponent<Room>().roomRight.GetComponent<Room>().stilts = null;
        }
        GameObject belowRoomObj = HouseController.controller.getRoomBelow(roomRight.GetComponent<Room>()); 
        if (belowRoomObj && belowRoomObj.GetComponent<Room>().roof != null)
        {
            belowRoomObj.GetComponent<Room>().roof.SetActive(false);
        }
        // This room becomes the left end if nothing is on its left, otherwise a middle piece.
        if (roomLeft == null)
        {
            setLeftRoof(this);
        }
        else
        {
            setCenterRoof(this);
        }

        HouseController.controller.rooms.Add(roomRight.GetComponent<Room>());
    }

    /// <summary>
    /// Stacks a room on top, up to floor 3. Neighbours on the new floor are found through
    /// HouseController lookups and then linked both ways.
    /// </summary>
    public void createRoomAbove()
    {
        if (roomAbove != null) return;
        if (floor >= 3) return;

        roomAbove = Instantiate(Resources.Load("House/Room1"), GameObject.Find("House").transform, true) as GameObject;
        roomAbove.GetComponent<Room>().roomBelow = this.gameObject;
        roomAbove.GetComponent<Room>().floor = floor + 1;
        roomAbove.GetComponent<Room>().column = column;

        roomAbove.transform.position = this.transform.position;
        float height = roomAbove.GetComponent<SpriteRenderer>().bounds.size.y;
        roomAbove.transform.Translate(0, height, 0);
        // This room's roof is now covered by the new room.
        roof.SetActive(false);
        roomAboveButton.SetActive(false);

        // A room in an edge column loses its outward expand button; column 1 keeps both.
        if (roomAbove.GetComponent<Room>().column >= 2)
        {
            roomAbove.GetComponent<Room>().expandHouseButtonRightCanvas.gameObject.SetActive(false);

        }else if (roomAbove.GetComponent<Room>().column <= 0)
            roomAbove.GetComponent<Room>().expandHouseButtonLeftCanvas.gameObject.SetActive(false);

        if (roomAbove.GetComponent<Room>().floor >= 3)
        {
            roomAbove.GetComponent<Room>().expandHouseButtonUpCanvas.gameObject.SetActive(false);
        }

        GameObject connectedLeftRoom = HouseController.controller.getRoomLeft(roomAbove.GetComponent<Room>());
        GameObject connectedRightRoom = HouseController.controller.getRoomRight(roomAbove.GetComponent<Room>());
        GameObject connectedAboveRoom = HouseController.controller.getRoomAbove(roomAbove.GetComponent<Room>());

        // The new room is linked to the rooms beside it, and the shared sides lose their expand
        // buttons.
        if (connectedLeftRoom)
        {
            roomAbove.GetComponent<Room>().roomLeft = connectedLeftRoom;
            connectedLeftRoom.GetComponent<Room>().roomRight = roomAbove;
            roomAbove.GetComponent<Room>().expandHouseButtonLeftCanvas.gameObject.SetActive(false);
            connectedLeftRoom.GetComponent<Room>().expandHouseButtonRightCanvas.gameObject.SetActive(false);
        }
        if (connectedRightRoom)
        {
            roomAbove.GetComponent<Room>().roomRight = connectedRightRoom;
            connectedRightRoom.GetComponent<Room>().roomLeft = roomAbove;
            roomAbove.GetComponent<Room>().expandHouseButtonRightCanvas.gameObject.SetActive(false);
            connectedRightRoom.GetComponent<Room>().expandHouseButtonLeftCanvas.gameObject.SetActive(false);
        }

        // If a room is already above, the new room needs no roof, and the upper room's stilts are
        // hidden rather than destroyed. With no neighbours and nothing above, the prefab's roof
        // stays as it is.
        if (connectedAboveRoom)
        {
            roomAbove.GetComponent<Room>().roof.SetActive(false);
            if (connectedAboveRoom.GetComponent<Room>().stilts)
            {
                connectedAboveRoom.GetComponent<Room>().stilts.SetActive(false);
            }
        }
        else if (connectedLeftRoom && connectedRightRoom)
        {
            // Joining two neighbours makes the new room the middle piece, and the neighbours
            // become the left and right ends.
            setCenterRoof(roomAbove.GetComponent<Room>());
            roomAbove.GetComponent<Room>().roofType = "center";
            setLeftRoof(connectedLeftRoom.GetComponent<Room>());
            setRightRoof(connectedRightRoom.GetComponent<Room>());

        }
        else if (connectedLeftRoom && !connectedRightRoom)
        {
            // With only a left neighbour, the new room is the right end.
            setRightRoof(roomAbove.GetComponent<Room>());
            roomAbove.GetComponent<Room>().roofType = "right";
            // The left neighbour is now the left end of the roof, or its middle.
            if (HouseController.controller.getRoomLeft(connectedLeftRoom.GetComponent<Room>()))
                setCenterRoof(connectedLeftRoom.GetComponent<Room>());
            else
                setLeftRoof(connectedLeftRoom.GetComponent<Room>());
        }
        else if (!connectedLeftRoom && connectedRightRoom)
        {
            // With only a right neighbour, the new room is the left end, and that neighbour
            // becomes a middle piece if another room lies beyond it.
            setLeftRoof(roomAbove.GetComponent<Room>());
            roomAbove.GetComponent<Room>().roofType = "left";
            if (HouseController.controller.getRoomRight(connectedRightRoom.GetComponent<Room>()))
                setCenterRoof(connectedRightRoom.GetComponent<Room>());
            else
                setRightRoof(connectedRightRoom.GetComponent<Room>());
        }

        // This room now has a room above it, so its own up button is hidden.
        expandHouseButtonUpCanvas.gameObject.SetActive(false);

        HouseController.controller.rooms.Add(roomAbove.GetComponent<Room>());

    }

    /// <summary>
    /// True when the tile's slot holds no object.
    /// </summary>
    public bool isTileEmpty(GameObject tile) {
        return tile.GetComponent<Tile>().objectInSlot == null;
    }

    /// <summary>
    /// Index in the global tile list, or -1 if the tile is not in it.
    /// </summary>
    public int getTileIndex(GameObject tile) {
        return GameController.controller.tiles.FindIndex(a => a == tile);
    }

    /// <summary>
    /// Walks backwards from index over at most requiredTiles positions, stopping at 0, and keeps
    /// tiles flagged roomTile; occupancy is not checked. Example: index 5 with 3 required visits 5,
    /// 4 and 3, while index 1 visits only 1 and 0, so fewer tiles than required can come back.
    /// index must not exceed the list's last position.
    /// </summary>
    public List<Tile> getFreeTiles(int index, int requiredTiles) {
        List<Tile> tiles = new List<Tile>();
        for (int i = index; i >= 0 && i > index - requiredTiles; i--) {
            Tile tile = GameController.controller.tiles[i].GetComponent<Tile>();
            if (tile.roomTile) {
                tiles.Add(tile);
            }
        }
        return tiles;
    }

    /// <summary>
    /// Clears highlights on every tile in the game, not only on this room's tiles.
    /// </summary>
    public void resetTileHighlights() {
        foreach (GameObject tileObject in GameController.controller.tiles) {
            Tile tile = tileObject.GetComponent<Tile>();
            tile.disableHighlights();
        }
    }

    /// <summary>
    /// Collects every tile whose slot holds obj, so an object spanning several tiles returns all of
    /// them.
    /// </summary>
    public List<Tile> getTilesForObject(GameObject obj) {
        List<Tile> tiles = new List<Tile>();
        foreach (GameObject tileObj in GameController.controller.tiles)
        {
            Tile tile = tileObj.GetComponent<Tile>();
            if (tile.objectInSlot == obj)
            {
                tiles.Add(tile);
            }
        }
        return tiles;
    }
}
