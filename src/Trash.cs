/*
 * A Unity trash bin that lets the user fire a dragged player or sell a dragged inventory item by
 * releasing the mouse over it. Each frame, checkTrashCollide tests the mouse against trashLayer,
 * takes over the active drag from NewDragHandler or ObjectDragHandler, and parks the dragged
 * object above the bin. A mouse-up then calls trash, which turns dragging off and asks for
 * confirmation through AlertUI. The checkFire and checkSell callbacks pay the hire cost or buy
 * price divided by 4, start a saw animation and set animatingTrash, after which FixedUpdate slides
 * the object down and destroys it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Trash : MonoBehaviour {
    /// <summary>
    /// Single instance, set in Awake; any later copy destroys its own game object.
    /// </summary>
    public static Trash controller;
    public GameObject animation;
    public LayerMask trashLayer;
    public GameObject saw1;
    public GameObject saw2;
	public bool onTrash;
	/// <summary>
	/// Set by checkFire or checkSell and cleared by FixedUpdate once the object reaches the bin's
	/// height.
	/// </summary>
	bool animatingTrash;
	/// <summary>
	/// Tile the dragged player started from, passed back to resetDragObject when firing is
	/// declined.
	/// </summary>
	GameObject playerStartTile;
	public bool trashActive;
	/// <summary>
	/// Tells FixedUpdate whether the destroyed object must also be removed from GameController as a
	/// player.
	/// </summary>
	bool firePlayer;
	Player player;

	GameObject destroyObject;
    /// <summary>
    /// Player dragged onto the bin; it stays set after the drag is cancelled so the mouse-up can
    /// still be handled.
    /// </summary>
    GameObject playerObj;

    // Awake is called when the script instance is being loaded.
    void Awake () {
        if (controller == null) {
            controller = this;
        } else {
            Destroy (gameObject);
        }
    }

    // Use this for initialization
    void Start () {
		
	}

	// Update is called once per frame
	void Update () {
        checkTrashCollide ();

        // playerObj keeps this true even after the pointer leaves the bin, once a player has been
        // captured.
        if (onTrash || playerObj != null) {
            if (Input.GetMouseButtonUp (0)) {
                trash ();
            }
        }
	}
      
    void FixedUpdate() {

        if (animatingTrash)
        {
            // Moves one unit along its own down axis per physics step, so from 50 units above the
            // bin it reaches the bin's height after about 50 steps.
            destroyObject.transform.Translate(0, -1, 0);
            if (destroyObject.transform.position.y <= this.transform.position.y)
            {
                animatingTrash = false;
                if (firePlayer)
                {
                    // The player is removed from the game before its object is destroyed, then the
                    // HUD is refreshed.
                    GameController.controller.removePlayer(player, true);

                    Destroy(destroyObject);
                    firePlayer = false;
                    HudController.controller.updateHUD();
                }
                else
                {
                    Destroy(destroyObject);
                    firePlayer = false;
                }
            }
        }

    }

    void checkTrashCollide () {
        // OverlapPointNonAlloc fills at most this buffer's two slots without allocating; only the
        // count is used.
        BoxCollider2D[] points = new BoxCollider2D[2];
        Vector2 mousePointWorld = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        int pointCount = Physics2D.OverlapPointNonAlloc (mousePointWorld, points, trashLayer);

        if (pointCount > 0) {
            onTrash = true;
            // Runs every frame the pointer is over the bin: flags trashOverride, keeps the object
            // and start tile, cancels the normal drag and parks the object 50 units above the bin.
            if (NewDragHandler.currentlyDraggedObject != null) {   // dragging slot 
                NewDragHandler.trashOverride = true;
                playerObj = NewDragHandler.currentlyDraggedObject;
                playerStartTile = NewDragHandler.controller.tilePlayerStart;
                NewDragHandler.controller.cancelDrag ();
                playerObj.transform.position = new Vector3 (this.transform.position.x, this.transform.position.y + 50);
            } else if (ObjectDragHandler.currentlyDraggedObject != null) { // dragging inv item
                ObjectDragHandler.trashOverride = true;
                // Items are not kept in playerObj, so the mouse-up only acts while the pointer is
                // still on the bin.
                playerObj = null;
                ObjectDragHandler.currentlyDraggedObject.transform.position = new Vector3 (this.transform.position.x, this.transform.position.y + 50);
            }
        } else {
            onTrash = false;
            NewDragHandler.trashOverride = false;
            ObjectDragHandler.trashOverride = false;
        }
    }

    public void trash () {
        // Players take precedence when both drag handlers are enabled.
        if (NewDragHandler.isEnabled) {
            trashPlayer();
        } else if (ObjectDragHandler.isEnabled) {
            trashObject();
        }
    }

    void trashPlayer () {
        if (playerObj != null) {
			trashActive = true;
            NewDragHandler.isEnabled = false;
            Player player = playerObj.GetComponent<Player> ();
            // The shown fire value uses the same divide-by-4 as the amount checkFire pays, e.g. a
            // hire cost of 100 shows and pays 25.
            AlertUI.controller.showConfirm ("Are you sure you want to fire " + player.playerInfo.name + "?\nFire value: " + (player.playerInfo.costToHire / 4), checkFire);
            CursorController.controller.setCursor (CursorController.CursorType.REGULAR);
        }
    }

    void trashObject () {
        if (ObjectDragHandler.currentlyDraggedObject != null) {
			trashActive = true;
            SlotObject so = ObjectDragHandler.currentlyDraggedObject.GetComponent<SlotObject> ();
            if (!ObjectDragHandler.controller.fromStore && so.sellable) {
                ObjectDragHandler.isEnabled = false;
                AlertUI.controller.showConfirm("Are you sure you want to sell this item?\nSell value: " + (Utils.getItemIdBuyPrice(so.itemId) / 4), checkSell);
				CursorController.controller.setCursor (CursorController.CursorType.REGULAR);
			} else if (ObjectDragHandler.controller.fromStore) {
				// Items dragged from the store are not sold; the drag is cancelled and both
				// overrides are cleared.
				ObjectDragHandler.controller.cancelDrag (true);
                NewDragHandler.trashOverride = false;
                ObjectDragHandler.trashOverride = false;
            }
        }
    }

    public void checkFire (bool fire) {
        if (fire) {
            SoundController.controller.startSound("PlayerFired", false);
            // Stored in the field so FixedUpdate can pass it to removePlayer after the animation.
            player = playerObj.GetComponent<Player>();
            Utils.addPlayerName(player.playerInfo.name);
            destroyObject = playerObj;
            this.animatingTrash = true;
            saw2.GetComponent<Animator>().enabled = true;
            saw2.GetComponent<Animator>().Play("Saw2", -1, 0f);
            firePlayer = true;
			float amount = (player.playerInfo.costToHire / 4);
			Bank.bank.giveMoney (amount);
			GameController.spawnFloatingMoney (this.transform.position, amount);
			Game.current.playersKilled++;
			// Checked after the increment, so the third firing registers TeamKiller and the
			// twentieth ToxicGamer.
			if (!Game.current.achievements [Achievements.Award.TeamKiller]) {
				if (Game.current.playersKilled >= 3) {
					Achievements.registerAchievement (Achievements.Award.TeamKiller);
				}
			}
			if (!Game.current.achievements [Achievements.Award.ToxicGamer]) {
				if (Game.current.playersKilled >= 20) {
					Achievements.registerAchievement (Achievements.Award.ToxicGamer);
				}
			}
            CursorController.controller.setCursor(CursorController.CursorType.REGULAR);
        } else {
            // Declined: the player is returned to the tile it was dragged from.
            NewDragHandler.controller.resetDragObject(playerObj, playerStartTile);
            CursorController.controller.setCursor(CursorController.CursorType.REGULAR);
            NewDragHandler.trashOverride = false;
            ObjectDragHandler.trashOverride = false;
        }

        // Runs for either answer, re-enabling both drag handlers that trashPlayer turned off.
        NewDragHandler.isDrag = false;
        playerObj = null;
		trashActive = false;
        NewDragHandler.isEnabled = true;
        ObjectDragHandler.isEnabled = true;

    }

    void animateTrash () {
        this.animatingTrash = true;
    }

	public void checkSell (bool sell) {
        if (sell) {
            // The dragged object is read here, before cancelDrag below, and kept in destroyObject
            // for FixedUpdate.
            SlotObject so = ObjectDragHandler.currentlyDraggedObject.GetComponent<SlotObject> ();
	        float amount = (Utils.getItemIdBuyPrice (so.itemId) / 4);
	        Bank.bank.giveMoney (amount);
	        GameController.spawnFloatingMoney (this.transform.position, amount);
			destroyObject = ObjectDragHandler.currentlyDraggedObject;
            this.animatingTrash = true;
			ObjectDragHandler.controller.cancelDrag (true);
            saw1.GetComponent<Animator>().enabled = true;
            saw1.GetComponent<Animator>().Play("Saw1", -1, 0f);
            firePlayer = false;
        }
        else
        {
            ObjectDragHandler.controller.cancelDrag(false);
            NewDragHandler.trashOverride = false;
            ObjectDragHandler.trashOverride = false;
        }
        playerObj = null;
		trashActive = false;
        NewDragHandler.isEnabled = true;
        ObjectDragHandler.isEnabled = true;
    }

    public void hoverEnterTrash () {
	    // Hovering hides the bin image by setting its alpha to 0 and shows the animation object;
	    // exit reverses both.
	    GetComponent<Image> ().color = new Color (1, 1, 1, 0);
        animation.SetActive(true);
    }

	public void hoverExitTrash () {
	    GetComponent<Image> ().color = new Color (1, 1, 1, 1);
        animation.SetActive(false);
    }
}
