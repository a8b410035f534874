/*
 * Drives player dragging with the mouse. Update sends each frame's clicks and held-button frames
 * to the click, drag and release handlers. startPlayerDrag lifts a player off its tile or
 * equipment and records where it started. While the button is held, mouseDrag moves the player
 * with the cursor and highlights the tile below it. mouseUp then drops the player on a tile or on
 * equipment, swaps it with a current occupant, or sends it back to its portrait or start tile. The
 * drag state lives in static fields and is shared with ObjectDragHandler, which this class
 * switches off during a player drag so that only one kind of drag runs at a time.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewDragHandler : MonoBehaviour {
    /// <summary>
    /// Singleton set in Awake. Any later instance destroys its own GameObject, so the first
    /// instance keeps control.
    /// </summary>
    public static NewDragHandler controller;

    /// <summary>
    /// The Tile under the dragged player on the latest drag frame, or null. mouseUp uses it to
    /// decide where the player lands.
    /// </summary>
    public static GameObject currentlyHitObject;
    public static GameObject currentlyDraggedObject;
    public static bool objectLocked;
    private Vector3 screenPoint;
    private Vector3 offset;
    public bool mouseDown;

    /// <summary>
    /// The default is a mask with only bit 3 set, so only colliders on layer 3 count as players
    /// unless the value is changed in the inspector.
    /// </summary>
    public LayerMask PlayerLayer = 0b1000;
    public LayerMask TileLayer;
    public LayerMask hitMask;
    public LayerMask SlotObjectLayer;
    
    /// <summary>
    /// One-shot flag that swallows the next left click in OnClick, which then clears it.
    /// </summary>
    public bool skipOne;

    /// <summary>
    /// While true, clicks are ignored and mouseDrag stops moving the dragged player.
    /// </summary>
    public static bool trashOverride;
    public static bool isEnabled = true;

    /// <summary>
    /// True from the start of a player drag until it is placed. It stops startPlayerDrag from
    /// starting a second drag on top of the first.
    /// </summary>
    public static bool isDrag;

    /// <summary>
    /// The tile the dragged player stood on when the drag began. It is the fallback spot when a
    /// drop fails or a swap displaces another player.
    /// </summary>
    public GameObject tilePlayerStart;

    void Awake() {
        if (controller == null) {
            controller = this;
        }
        else {
            Destroy(gameObject);
        }
    }

    // Start is called before the first frame update
    void Start() {
    }

    // Update is called once per frame
    void Update() {
        if (!isEnabled) return;

        // A press while mouseDown is already set does not start a new click. It only continues the
        // drag in progress.
        if (Input.GetMouseButtonDown(0)) {
            if (mouseDown) {
                mouseDrag();
            }
            else OnClick();
        }
        else if (Input.GetMouseButtonDown(1)) {
            rightClick();
        }
        else if (Input.GetMouseButtonUp(0)) {
            mouseUp();
        }
        else if (mouseDown) {
            mouseDrag();
        }
    }

    /// <summary>
    /// With swap true, the player keeps its equipment and tile bindings instead of being unbound
    /// from them.
    /// </summary>
    public void startPlayerDrag(GameObject obj, bool swap = false) {
        // Returns early when a drag is already running or input is off. In that case no state is
        // changed.
        if (isDrag) return;
        if (!isEnabled) return;
        isDrag = true;
        currentlyDraggedObject = obj;

        UIController.controller.hideAllUI();

        currentlyDraggedObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        currentlyDraggedObject.GetComponent<Player>().setAnimationState(Player.AnimationState.Dangling);

        CursorController.controller.setCursor(CursorController.CursorType.DRAG);

        obj.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
        // The start tile must be read before the lines below clear placedOnTile, or mouseUp would
        // have nowhere to send the player back to.
        if (currentlyDraggedObject.GetComponent<Player>().placedOnTile != null) {
            tilePlayerStart = currentlyDraggedObject.GetComponent<Player>().placedOnTile;
        } else {
            tilePlayerStart = null;
        }
        // Detaching from the parent makes the position that mouseDrag sets a world position, not
        // one relative to a tile or object.
        obj.transform.SetParent(null);

        if (currentlyDraggedObject.GetComponent<Player>().playerAtObject != null && !swap) {
            currentlyDraggedObject.GetComponent<Player>().playerAtObject.GetComponent<SlotObject>().removePlayer(currentlyDraggedObject);
        }

        if (currentlyDraggedObject.GetComponent<Player>().placedOnTile != null && !swap) {
            currentlyDraggedObject.GetComponent<Player>().placedOnTile.GetComponent<Tile>().playerAtTile = null;
            currentlyDraggedObject.GetComponent<Player>().placedOnTile = null;
        }

        currentlyDraggedObject.GetComponent<Player>().playerAtObject = null;
        currentlyDraggedObject.GetComponent<Player>().removedFromSlot();
        currentlyDraggedObject.GetComponent<Player>().startDrag();
        
        UIController.controller.showPlayerUI(currentlyDraggedObject.GetComponent<Player>());

        // Setting mouseDown makes Update send the following held frames to mouseDrag. Turning off
        // ObjectDragHandler blocks object moves during the drag.
        mouseDown = true;
        ObjectDragHandler.isEnabled = false;

        // Switching off physics stops the Dynamic body from falling while its position is set
        // directly each frame.
        currentlyDraggedObject.GetComponent<Rigidbody2D>().simulated = false;
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        // Only the z of screenPoint is used, as the depth for turning the mouse position back into
        // world space. The offset keeps the grab point under the cursor, so the player does not
        // jump to centre on the mouse.
        offset = currentlyDraggedObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
    }

    private void rightClick() {
        BoxCollider2D[] hits = new BoxCollider2D[2];
        Vector2 worldPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // The buffer holds at most two hits, and only the first is used. A right click opens the
        // player's UI without dragging it.
        int num = Physics2D.OverlapPointNonAlloc(worldPosition, hits, PlayerLayer);
        if (num > 0) {
            BoxCollider2D hit = hits[0];
            UIController.controller.showPlayerUI(hit.gameObject.GetComponent<Player>());
        }
    }


    /// <summary>
    /// Checks to see if a player has been clicked and drags if so.
    /// </summary>
    private void checkClickPlayer() {
        BoxCollider2D[] hits = new BoxCollider2D[2];
        Vector2 worldPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        int num = Physics2D.OverlapPointNonAlloc(worldPosition, hits, PlayerLayer);
        if (num > 0) {
            BoxCollider2D hit = hits[0];
            startPlayerDrag(hit.gameObject);
        }
    }

    /// <summary>
    /// Checks to see if a slotObject has been clicked and moves if so.
    /// </summary>
    private void checkClickSlotObject() {
        // Because OnClick runs checkClickPlayer first, a click that grabbed a player has already
        // set currentlyDraggedObject. Such a click returns here and never also moves an object.
        if (currentlyDraggedObject != null || (Tutorial.enabled && !Tutorial.objectDragEnabled) || ObjectDragHandler.controller.isDrag || !ObjectDragHandler.isEnabled) return;
        BoxCollider2D[] hits = new BoxCollider2D[2];
        Vector2 worldPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        int num = Physics2D.OverlapPointNonAlloc(worldPosition, hits, SlotObjectLayer);
        if (num > 0) {
            BoxCollider2D hit = hits[0];
            if (hit == null || hit.gameObject == null || hit.gameObject.GetComponent<SlotObject>() == null) return;
            // Equipment with players on it cannot be moved.
            if (hit.gameObject.GetComponent<SlotObject>().players.Count > 0) {
                return;
            }
            // The object's tiles are freed before the move is handed over. ObjectDragHandler gets
            // the tile list and the start position so it can put the object back.
            foreach (Tile tile in hit.gameObject.GetComponent<SlotObject>().tilesUsedByObject) {
                tile.objectInSlot = null;
            }

            // mouseDown is cleared so that this handler does not also drag during the object move.
            mouseDown = false;
            ObjectDragHandler.controller.startMove(hit.gameObject, hit.gameObject.GetComponent<SlotObject>().tilesUsedByObject, hit.gameObject.transform.position);
        }
    }

    private void OnClick() {
        // skipOne is cleared even when a different condition caused the early return, so one
        // blocked click uses up the skip.
        if (UIController.controller.uiOrDragActive || trashOverride || (Tutorial.enabled && !Tutorial.dragPlayerEnabled) || skipOne) {
            skipOne = false;
            return;
        }

        checkClickPlayer();
        checkClickSlotObject();
    }

    private void mouseDrag() {
        // With nothing being dragged, the hover state is reset and object dragging is allowed
        // again.
        if (currentlyDraggedObject == null) {
            currentlyHitObject = null;
            mouseDown = false;
            ObjectDragHandler.isEnabled = true;

            return;
        };
        if (trashOverride) return;

        GameObject hitObj = null;
        Vector3 fwd = transform.TransformDirection(Vector3.down);
        // The ray starts at the player's x and its y rounded to a whole number. For example, y =
        // 3.6 casts from 4 and y = 3.4 casts from 3, downward in this handler's frame.
        Vector3 rayPos = new Vector3(currentlyDraggedObject.transform.position.x, Mathf.Round(currentlyDraggedObject.transform.position.y), currentlyDraggedObject.transform.position.z);

        RaycastHit2D hit = Physics2D.Raycast(rayPos, fwd, Mathf.Infinity, TileLayer);
            
        if (hit.collider != null) hitObj = hit.collider.transform.gameObject;
        if (hitObj != null) {
            if (hitObj.GetComponent<Tile>() != null) {
                // Moving from one tile onto another clears the old tile's highlights before the
                // new tile becomes current.
                if (currentlyHitObject != null && currentlyHitObject != hitObj) {
                    currentlyHitObject.GetComponent<Tile>().disableHighlights();
                }

                currentlyHitObject = hitObj;
            }
        }
        else {
            // Leaving all tiles clears every highlight once, and only if some tile was highlighted
            // before.
            if (currentlyHitObject != null) GameController.controller.resetTileHighlights();
            currentlyHitObject = null;
        }

        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        if (currentlyHitObject != null) {
            Tile tile = currentlyHitObject.GetComponent<Tile>();

            // All highlights are reset every frame and then drawn again for the current tile.
            GameController.controller.resetTileHighlights();

            if (tile.objectInSlot != null) {
                List<Tile> usedTiles = GameController.controller.getTilesForObject(tile.objectInSlot);
                SlotObject slotObj = tile.objectInSlot.GetComponent<SlotObject>();
                // Equipment counts as usable when it is inside, or when it is outside and
                // useableOutside is set. Usable equipment lights all its tiles green, and other
                // equipment lights them red.
                if ((slotObj.isOutside && slotObj.useableOutside) || !slotObj.isOutside) {
                    foreach (Tile t in usedTiles) {
                        t.highlightGreen();
                    }
                }
                else {
                    foreach (Tile t in usedTiles) {
                        t.highlightRed();
                    }
                }
            }
            else
                currentlyHitObject.GetComponent<Tile>().highlightWhite();
        }

        currentlyDraggedObject.transform.position = curPosition;
    }

    private void mouseUp() {
        bool endDrag = false;
        bool erroredDrag = false;
        Tile tileToUse = null;

        // erroredDrag ends up true only when the hovered tile holds equipment that is usable by
        // the same inside/outside rule used in mouseDrag.
        if (currentlyHitObject != null && currentlyHitObject.GetComponent<Tile>() != null) {
            tileToUse = currentlyHitObject.GetComponent<Tile>();
            if (currentlyHitObject.GetComponent<Tile>().objectInSlot != null) {
                SlotObject slotObj = tileToUse.objectInSlot.GetComponent<SlotObject>();
                if ((slotObj.isOutside && slotObj.useableOutside) || !slotObj.isOutside) {
                    erroredDrag = true;
                }
            }
        }
        // The branch order sets the priority: usable equipment first, then any other hovered tile,
        // then no tile at all.
        if (tileToUse != null && erroredDrag) {
            SlotObject slotObject = tileToUse.objectInSlot.GetComponent<SlotObject>();

            // When the equipment is full, its first occupant is moved out to the tile the dragged
            // character started on, or onto the equipment on that tile if it is usable. A
            // character dragged from a portrait goes back to its portrait instead, and one picked
            // up with no start tile is let go here, so there is no swap.
            if (slotObject.players.Count >= slotObject.numSlots) {
                if (currentlyDraggedObject.GetComponent<Player>().playerInfo.inPortrait) {
                    currentlyDraggedObject.GetComponent<Player>().placeOnPortrait();
                }
                else if (tilePlayerStart != null) {
                    // The first occupant is taken off before the dragged player is added, so the
                    // slot count stays within numSlots.
                    GameObject playerToReset = slotObject.players[0];
                    slotObject.removePlayer(playerToReset);
                    placePlayerOnObject(slotObject, currentlyDraggedObject);
                    // Physics is switched back on here because the player is now placed. The
                    // general reset below does the same.
                    currentlyDraggedObject.GetComponent<Rigidbody2D>().simulated = true;

                    // The displaced player goes onto the equipment on the start tile if that
                    // equipment is usable. Otherwise it goes onto the bare start tile, standing,
                    // with no fall.
                    GameObject tileSlotObj = tilePlayerStart.GetComponent<Tile>().objectInSlot;
                    if (tileSlotObj != null && ((tileSlotObj.GetComponent<SlotObject>().isOutside && tileSlotObj.GetComponent<SlotObject>().useableOutside) || !tileSlotObj.GetComponent<SlotObject>().isOutside)) {
                        placePlayerOnObject(tilePlayerStart.GetComponent<Tile>().objectInSlot.GetComponent<SlotObject>(), playerToReset);
                    }
                    else {
                        playerToReset.GetComponent<Player>().removedFromSlot();
                        placePlayerOnSlot(playerToReset, tilePlayerStart, false);
                    }
                }
                endDrag = true;
            }
            else {
                // There is a free slot, so the dragged player simply joins the equipment.
                placePlayerOnObject(slotObject, currentlyDraggedObject);
                endDrag = true;
            }
        }
        else if (tileToUse != null) {
            // The tile holds unusable equipment or no equipment at all. If another player already
            // stands there, the two players swap in the same way as on full equipment.
            if (tileToUse.playerAtTile != null) {
                if (currentlyDraggedObject.GetComponent<Player>().playerInfo.inPortrait) {
                    currentlyDraggedObject.GetComponent<Player>().placeOnPortrait();
                }
                else if (tilePlayerStart != null) {
                    GameObject playerToReset = tileToUse.playerAtTile;
                    // The dragged player lands with the default fall = true. The displaced player
                    // is placed with fall = false further down.
                    placePlayerOnSlot(currentlyDraggedObject, currentlyHitObject);
                    currentlyDraggedObject.GetComponent<Rigidbody2D>().simulated = true;

                    GameObject tileSlotObj = tilePlayerStart.GetComponent<Tile>().objectInSlot;
                    if (tileSlotObj != null && ((tileSlotObj.GetComponent<SlotObject>().isOutside && tileSlotObj.GetComponent<SlotObject>().useableOutside) || !tileSlotObj.GetComponent<SlotObject>().isOutside)) {
                        placePlayerOnObject(tilePlayerStart.GetComponent<Tile>().objectInSlot.GetComponent<SlotObject>(), playerToReset);
                    }
                    else {
                        placePlayerOnSlot(playerToReset, tilePlayerStart, false);
                    }
                }
                endDrag = true;
            }
            else {
                // Dropping onto an empty tile makes the player fall from where it was let go.
                placePlayerOnSlot(currentlyDraggedObject, currentlyHitObject);
                endDrag = true;
            }
        }
        else if (currentlyDraggedObject != null) {
            GameObject tileSlotObj = null;
            if (tilePlayerStart != null) {
                tileSlotObj = tilePlayerStart.GetComponent<Tile>().objectInSlot;
            }
            if (currentlyDraggedObject.GetComponent<Player>().playerInfo.inPortrait) {
                currentlyDraggedObject.GetComponent<Player>().placeOnPortrait();
            }
            else {
                if (tilePlayerStart != null && tilePlayerStart.GetComponent<Tile>().objectInSlot != null && ((tileSlotObj.GetComponent<SlotObject>().isOutside && tileSlotObj.GetComponent<SlotObject>().useableOutside) || !tileSlotObj.GetComponent<SlotObject>().isOutside)) {
                    placePlayerOnObject(tilePlayerStart.GetComponent<Tile>().objectInSlot.GetComponent<SlotObject>(), currentlyDraggedObject);
                }
                else
                    if (tilePlayerStart != null) {
                    placePlayerOnSlot(currentlyDraggedObject, tilePlayerStart, false);
                }
            }
            endDrag = true;
        }

        // Releasing the button when nothing was hovered or dragged leaves endDrag false, and the
        // shared state below is left as it was.
        if (tileToUse != null)
            tileToUse.disableHighlights();

        if (endDrag) {
            CursorController.controller.setCursor(CursorController.CursorType.REGULAR);
            // Physics is restored and the shared drag state is cleared, so the next click can
            // start a new player or object drag.
            currentlyDraggedObject.GetComponent<Rigidbody2D>().simulated = true;
            currentlyHitObject = null;
            currentlyDraggedObject = null;
            mouseDown = false;
            ObjectDragHandler.isEnabled = true;
            if (Tutorial.enabled) {
                Tutorial.controller.playerPlaced();
            }
            isDrag = false;
        }
    }

    /// <summary>
    /// Places the given player on the given object.
    /// </summary>
    /// <param name="slotObject">The object to use</param>
    /// <param name="pObj">The player object to use</param>
    private void placePlayerOnObject(SlotObject slotObject, GameObject pObj) {
        // isDrag is cleared here too because this method is also reached through resetDragObject,
        // outside mouseUp.
        isDrag = false;
        if (pObj.GetComponent<Player>().playerInfo.inPortrait) {
            pObj.GetComponent<Player>().resetPortrait();
        }
        pObj.GetComponent<Player>().playerInfo.inPortrait = false;
        if (slotObject.GetComponent<Bed>()) {
            SoundController.controller.playSound("PlayerPlaceBed");
        }
        else if (slotObject.GetComponent<TrainingStation>()) {
            SoundController.controller.playSound(Utils.getPlayerPlaceSound(slotObject.itemId));
        }

        else if (slotObject.GetComponent<Drone>()) {
            SoundController.controller.playSound("PlayerPlaceChallenge");
        }
        else if (slotObject.GetComponent<DeskSet>()) {
            SoundController.controller.playSound("PlacePlayerDesk");
        }
        // The player is placed at the object's position plus its playerPos offset, with z forced
        // to 0. For example, an object at (5, 2) with playerPos (0.5, 1) puts the player at (5.5,
        // 3, 0).
        Vector3 pos = slotObject.transform.position;
        pos = new Vector3(pos.x + slotObject.playerPos.x, pos.y + slotObject.playerPos.y, 0);

        slotObject.GetComponent<SlotObject>().addPlayer(pObj);
        // Unless the object manages tiles itself, the player is bound to the first tile the object
        // uses. That tile's playerAtTile then points back at the player.
        if (!slotObject.handleTileItself) {
            pObj.GetComponent<Player>().placedOnTile = slotObject.tilesUsedByObject[0].gameObject;
            slotObject.tilesUsedByObject[0].playerAtTile = pObj;
        }

        pObj.GetComponent<Player>().stopDrag();
        pObj.transform.position = new Vector3(pos.x, pos.y, 0);
        pObj.GetComponent<Player>().playerAtObject = slotObject;

        pObj.GetComponent<Player>().placedOnSlot();

        pObj.GetComponent<Player>().closeMiniGameAlert();

        GameController.controller.resetTileHighlights();
    }

    /// <summary>
    /// Places the given player on the given tile.
    /// </summary>
    /// <param name="pObj">PlayerObject</param>
    /// <param name="tileObj">TileObject</param>
    public void placePlayerOnSlot(GameObject pObj, GameObject tileObj, bool fall = true) {
        isDrag = false;
        if (pObj.GetComponent<Player>().playerInfo.inPortrait) {
            pObj.GetComponent<Player>().resetPortrait();
        }
        pObj.GetComponent<Player>().playerInfo.inPortrait = false;
        pObj.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        // A falling player keeps the y it was dropped at, so it falls onto the tile. A standing
        // player is put 10 units above the tile. For example, a tile at (4, 1, 0) places the
        // player at (4, 11, 0).
        if (fall) {
            pObj.GetComponent<Player>().setAnimationState(Player.AnimationState.Falling);
        }
        else {
            pObj.GetComponent<Player>().setAnimationState(Player.AnimationState.Standing);
        }

        pObj.GetComponent<Player>().placedOnTile = tileObj;
        pObj.GetComponent<Player>().stopDrag();

        // Placing on a bare tile clears any equipment link, and the tile now records this player.
        pObj.GetComponent<Player>().playerAtObject = null;

        pObj.GetComponent<Player>().closeMiniGameAlert();

        tileObj.GetComponent<Tile>().playerAtTile = pObj;
        if (fall) {
            pObj.transform.position = new Vector3(tileObj.transform.position.x, pObj.transform.position.y, pObj.transform.position.z);
        }
        else
            pObj.transform.position = new Vector3(tileObj.transform.position.x, tileObj.transform.position.y + 10, tileObj.transform.position.z);
    }

    /// <summary>
    /// Returns the player to its portrait, to the equipment on startTile, or to startTile itself.
    /// Unlike mouseUp, the equipment's inside/outside usability is not checked here. With no start
    /// tile and no portrait, only physics is switched back on.
    /// </summary>
    public void resetDragObject(GameObject obj, GameObject startTile) {
        if (obj.GetComponent<Player>().playerInfo.inPortrait) {
            obj.GetComponent<Player>().placeOnPortrait();
        }
        else if (startTile != null && startTile.GetComponent<Tile>().objectInSlot != null) {
            placePlayerOnObject(startTile.GetComponent<Tile>().objectInSlot.GetComponent<SlotObject>(), obj);
        }
        else if (startTile != null && startTile.GetComponent<Tile>().objectInSlot == null) {
            placePlayerOnSlot(obj, startTile, false);
        }

        obj.GetComponent<Rigidbody2D>().simulated = true;
    }

    /// <summary>
    /// Clears the shared drag state and highlights and restores the cursor. The dragged player is
    /// not moved or placed.
    /// </summary>
    public void cancelDrag() {
        GameController.controller.resetTileHighlights();
        CursorController.controller.setCursor(CursorController.CursorType.REGULAR);
        currentlyHitObject = null;
        currentlyDraggedObject = null;
        mouseDown = false;
        ObjectDragHandler.isEnabled = true;
    }
}
