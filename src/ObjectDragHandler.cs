/*
 * Moves a slot object with the mouse and places it onto grid tiles. A drag starts through
 * startDrag, for an object bought from the store, or through startMove, for an object already
 * placed, and both set isDrag. From then on, Update sends each frame's input to one of three
 * paths: OnClick tries to place the object, cancelDrag puts it back or destroys it, and mouseDrag
 * makes it follow the cursor and colours the target tiles. The dragged object, hit tile and
 * trashOverride are static, so other classes can read and set them. NewDragHandler is disabled for
 * the whole drag and enabled again when it ends.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectDragHandler : MonoBehaviour
{
	public static bool isEnabled = true;
	public static ObjectDragHandler controller;
	void Awake()
    {
		// The first instance becomes the static controller. Any later instance destroys its whole
		// game object.
		if(controller == null) {
			controller = this;
		} else {
			Destroy(gameObject);
		}
    }

	/// <summary>
	/// screenPoint supplies the screen depth, and offset keeps the gap between the object and the
	/// mouse. mouseDrag adds offset back every frame.
	/// </summary>
	Vector3 screenPoint;
	Vector3 offset;



	public int Layer = 5;
	public static List<GameObject> currentlyHitTiles = new List<GameObject>();
	/// <summary>
	/// Set by the raycast in mouseDrag. OnClick uses it as the primary tile for placement.
	/// </summary>
	public static GameObject currentlyHitTile = null;
	public static GameObject currentlyDraggedObject = null;
	public static SlotObject currentSlotObject = null;
	public static GameObject lastHitTile = null;
	public bool isDrag = false;
	public LayerMask TileLayer;
	/// <summary>
	/// While true, both OnClick and mouseDrag return early, so nothing is placed and the object
	/// stops following the cursor.
	/// </summary>
	public static bool trashOverride = false;

	bool mouseClickEnabled = false;



	void Start()
    {
    }

	/// <summary>
	/// Decides whether OnClick charges objectPrice and whether cancelDrag destroys the object
	/// instead of returning it.
	/// </summary>
	public bool fromStore = false;
	int objectPrice;

	Vector3 oldPosition;
	/// <summary>
	/// Holds the tiles a moved object occupied before pickup. While isMove is set, these count as
	/// free, so the object can be dropped over part of its old spot.
	/// </summary>
	List<Tile> tilesUsedByObject = new List<Tile>();
	public bool allowCancel;
	bool isMove = false;
	void Update()
	{

		// A left click places only during a drag. A right click or Escape calls cancelDrag whether
		// or not a drag is active.
		if(isEnabled) {
			if(Tutorial.enabled && !Tutorial.objectDragEnabled) {
				return;
			}
			if (Input.GetMouseButtonDown(0) && isDrag) {
				OnClick();
			}
			//right click to cancel
			else if (Input.GetMouseButtonDown(1) || Input.GetKeyUp(KeyCode.Escape)) {
				cancelDrag();
			} else if (isDrag) {
				mouseDrag();
			}
		} 
	}

	/// <summary>
	/// Used for new objects. The price is stored now and charged only on a successful placement. It
	/// hides the UI and disables the other drag handler before the object snaps to the cursor.
	/// </summary>
	public void startDrag(GameObject obj, bool buy, int price, bool _allowCancel = true)
	{
		allowCancel = _allowCancel;
		isMove = false;
		fromStore = buy;
		objectPrice = price;
		UIController.controller.hideAllUI();
		NewDragHandler.isEnabled = false;
		currentlyDraggedObject = obj;
		currentSlotObject = obj.GetComponent<SlotObject>();
		currentSlotObject.startDrag();

		oldPosition = obj.transform.position;
		currentlyDraggedObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
		screenPoint = Camera.main.WorldToScreenPoint(this.gameObject.transform.position);

		offset = currentlyDraggedObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		isDrag = true;
		isEnabled = true;
	}

	/// <summary>
	/// Returns without starting when the handler is disabled, and during the tutorial also when
	/// object dragging is switched off.
	/// </summary>
	public void startMove(GameObject obj, List<Tile> _tilesUsedByObject, Vector3 _oldPosition)
	{

		if(Tutorial.enabled) {
			if(!Tutorial.objectDragEnabled || !isEnabled) {
				return;
			}
		} else {
			if(!isEnabled) {
				return;
			}
		}
		allowCancel = true;
		fromStore = false;
		objectPrice = 0;
		isMove = true;
		tilesUsedByObject = _tilesUsedByObject;
		oldPosition = _oldPosition;


		UIController.controller.hideAllUI();
		NewDragHandler.isEnabled = false;
		currentlyDraggedObject = obj;
		currentSlotObject = obj.GetComponent<SlotObject>();
		currentSlotObject.startDrag();

		// Hides the upgrade canvases on the old tiles. OnClick or cancelDrag turns them back on
		// for whichever tiles end up holding the object.
		foreach(Tile tile in tilesUsedByObject) {
			tile.upgradeCanvas.SetActive(false);
		}

		if(currentSlotObject.GetComponent<Drone>()) {
			SoundController.controller.playSound("ChallengePlace_Pickup");
		} else {
			SoundController.controller.playSound("ItemPickup");
		}

		currentlyDraggedObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
		screenPoint = Camera.main.WorldToScreenPoint(this.gameObject.transform.position);

		offset = currentlyDraggedObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		isDrag = true;
		isEnabled = true;
	}

	/// <summary>
	/// Does nothing when allowCancel is false, so the drag continues. With destroy set, stopDrag
	/// and the position reset are skipped and only the drag state is cleared. A store object is
	/// destroyed in both cases.
	/// </summary>
	public void cancelDrag(bool destroy = false)
	{
		//check cancel override

		if(!allowCancel) {
			return;
		}

		NewDragHandler.isEnabled = true;
		if (currentlyDraggedObject != null && !destroy) {
			currentSlotObject.stopDrag();
		}
		if (fromStore) {
			Destroy(currentlyDraggedObject);
		} else {
			if(!destroy) {
				//reset position
				if (currentlyDraggedObject != null) {
					// The old position is where startMove or startDrag picked the object up.
					currentlyDraggedObject.transform.position = oldPosition;
					// A cancelled move gives the old tiles back to the object and shows their
					// upgrade canvases again.
					if(isMove) {
						foreach(Tile tile in tilesUsedByObject) {
							tile.objectInSlot = currentlyDraggedObject;
							tile.upgradeCanvas.SetActive(true);

						}
					}
				}
			}
		}
		currentlyDraggedObject = null;
		// Highlights are reset only when a tile was being targeted.
		if (currentlyHitTile != null) {
			GameController.controller.resetTileHighlights();
		}
		currentlyHitTile = null;



		isDrag = false;
	}

	void OnClick()
	{
		// Clicks are ignored while UI or another drag is active, or while trashOverride is set.
		if (UIController.controller.uiOrDragActive || trashOverride) {
			return;
		}

		if (currentlyHitTile != null && currentlyDraggedObject != null) {

			int requiredTiles = currentSlotObject.requiredTiles;
			// Only tiles that are empty, or that belong to the object being moved, count toward
			// numTilesFilled.
			List<Tile> usedTiles = GameController.controller.getFreeTiles(currentlyHitTile.GetComponent<Tile>().index, requiredTiles);
			int numTilesFilled = 0;
			bool allTilesInside = true;
			bool allTilesOutside = true;
			int numTilesWithPlayer = 0;
			foreach (Tile tile in usedTiles) {
				if(tile.objectInSlot == null || (isMove && tilesUsedByObject.Contains(tile))) {
					if(tile.roomTile) {
						allTilesOutside = false;
					} else {
						allTilesInside = false;
					}
					if(tile.playerAtTile != null) {
						numTilesWithPlayer++;
					}
					numTilesFilled++;
				}
			}
			// Example: requiredTiles is 2 and one of the two returned tiles holds another object.
			// numTilesFilled is then 1, the check fails, and the click ends in cancelDrag.
			if (numTilesFilled == requiredTiles) {
				// Either every counted tile is a room tile or none is; the allTilesInside and
				// allTilesOutside flags stay true only for the side that was never seen.
				if(allTilesInside || allTilesOutside) {
					// Example: with numSlots 1, two target tiles that each have a player on them
					// fail this check.
					if(numTilesWithPlayer <= currentSlotObject.numSlots) {

						if (fromStore) {
							// Charging happens before stopDrag; if payment fails, the click returns
							// with the drag going on unchanged.
							if (!Bank.bank.takeMoney(objectPrice)) {
								return;
							}
							GameController.spawnFloatingMoney(new Vector3(currentlyHitTile.transform.position.x - 12, currentlyHitTile.transform.position.y + 26.5f, 0), -objectPrice);
						}

						currentSlotObject.stopDrag();

						GameController.controller.resetTileHighlights();



						// Tiles in the new set are taken off the old list. Whatever is left is
						// tiles the move abandoned, and their canvases are hidden next.
						foreach(Tile tile in usedTiles) {
							tile.objectInSlot = currentlyDraggedObject;
							tile.upgradeCanvas.SetActive(true);
							if(isMove) {
								tilesUsedByObject.Remove(tile);
							}
						}
						if(isMove) {
							
							foreach(Tile tile in tilesUsedByObject) {
								tile.upgradeCanvas.SetActive(false);
							}
						}

						currentSlotObject.primaryTile = currentlyHitTile.GetComponent<Tile>().index;
						float yAdjust = 0;
						// An object placed outside sits one unit lower than the tile position plus
						// its objectPos.
						if(allTilesOutside) {
							currentSlotObject.isOutside = true;
							yAdjust = -1;
						} else {
							currentSlotObject.isOutside = false;
						}
						currentlyDraggedObject.transform.SetParent(currentlyHitTile.transform);
						
						currentlyDraggedObject.transform.position = new Vector3(currentlyHitTile.transform.position.x + currentSlotObject.objectPos.x, currentlyHitTile.transform.position.y + currentSlotObject.objectPos.y + yAdjust, 0);

						currentSlotObject.tilesUsedByObject = usedTiles;


						if(currentSlotObject.GetComponent<Drone>()) {
							SoundController.controller.playSound("ChallengePlace_Pickup");
						} else if(currentSlotObject.GetComponent<TrainingStation>()) {
							SoundController.controller.playSound("ItemPlace");
							SoundController.controller.playSound(Utils.getPlaceSound(currentSlotObject.itemId));
						} else {
							SoundController.controller.playSound("ItemPlace");
						}


						//arcadeadjustments
						foreach(Tile tile in usedTiles) {
							// A player standing on a target tile is moved onto the object if it
							// can be used where it was placed. Unless handleTileItself is set, the
							// player is tied to the object's first tile.
							if(tile.playerAtTile != null) {
								if(currentSlotObject.useableOutside || (!currentSlotObject.useableOutside && !currentSlotObject.isOutside)) {
									GameObject player = tile.playerAtTile;
									Player playerScript = player.GetComponent<Player>();
									tile.playerAtTile = null;

									if(!currentSlotObject.handleTileItself) {
										playerScript.placedOnTile = currentSlotObject.tilesUsedByObject[0].gameObject;
										currentSlotObject.tilesUsedByObject[0].playerAtTile = playerScript.gameObject;
									}

									Vector3 newPos = currentSlotObject.transform.position;
									newPos = new Vector3(newPos.x + currentSlotObject.playerPos.x, newPos.y + currentSlotObject.playerPos.y, 0);

									playerScript.transform.position =  new Vector3(newPos.x, newPos.y, 0);
									playerScript.playerAtObject = currentSlotObject;
									currentSlotObject.addPlayer(playerScript.gameObject);
									playerScript.placedOnSlot();

								}
							}
						}

						if(Tutorial.enabled) {
							if(currentSlotObject.GetComponent<Drone>()) {
								Tutorial.controller.dronePlaced(currentlyDraggedObject.transform.position);
							}
						}
						currentlyHitTile = null;
						currentlyDraggedObject = null;

						isDrag = false;
						NewDragHandler.isEnabled = true;
						NewDragHandler.controller.skipOne = true;
						// Only a successful placement leaves through this return.
						return;





					}
				}

			}
			// A wrong tile count, mixed room and non-room tiles, or too many players all cancel
			// the drag. A failed payment instead leaves the drag running.
			cancelDrag();
		} else {
			cancelDrag();
		}
	}

	void mouseDrag()
	{

		// Without a dragged object, the handler resets and hands input back to NewDragHandler.
		if (currentlyDraggedObject == null || !isDrag) {
			currentlyHitTiles.Clear();
			NewDragHandler.isEnabled = true;
			isDrag = false;
			return;
		}

		if (trashOverride) {
			return;
		}

		//check for tile under
		if (currentlyHitTile != null) {

			// Clears the last frame's highlights: a tile in a room resets them all, while any
			// other tile clears only its own.
			if (currentlyHitTile.GetComponent<Tile>().room != null) {
				GameController.controller.resetTileHighlights();
			} else {
				currentlyHitTile.GetComponent<Tile>().disableHighlights();
			}
		}
		Vector3 dir = transform.TransformDirection(Vector3.down);
		Vector3 newPos = new Vector3(currentlyDraggedObject.transform.position.x, currentlyDraggedObject.transform.position.y - 10, currentlyDraggedObject.transform.position.z);
		// The ray starts 10 units below the object and runs along this handler's down direction
		// for 10000 units, hitting only TileLayer.
		RaycastHit2D hit = Physics2D.Raycast(newPos, dir, 10000f, TileLayer);

		if (hit.collider != null) {
			// A hit on a collider that is not a tile leaves currentlyHitTile unchanged.
			if (hit.transform.gameObject.GetComponent<Tile>() != null) {

				if (currentlyHitTile != null) {
					currentlyHitTile.GetComponent<Tile>().disableHighlights();
				}
				currentlyHitTile = hit.transform.gameObject;
			}
		} else {
			if (currentlyHitTile != null) {
				currentlyHitTile.GetComponent<Tile>().disableHighlights();
			}
			currentlyHitTile = null;
		}

		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

		if (currentlyHitTile != null) {
			int requiredTiles = currentSlotObject.requiredTiles;
			List<Tile> usedTiles = GameController.controller.getFreeTiles(currentlyHitTile.GetComponent<Tile>().index, requiredTiles);
			//disable all highlights
			GameController.controller.resetTileHighlights();

			bool allTilesInside = true;
			bool allTilesOutside = true;
			int numTilesWithPlayer = 0;
			foreach (Tile tile in usedTiles) {
				if(tile.objectInSlot == null || (isMove && tilesUsedByObject.Contains(tile))) {
					if(tile.roomTile) {
						allTilesOutside = false;
					} else {
						allTilesInside = false;
					}
				}
				// Unlike in OnClick, players are counted on every returned tile, whether free or
				// not.
				if(tile.playerAtTile != null) {
					numTilesWithPlayer++;
				}
			}

			// When the tiles fit, free tiles show green and occupied tiles show red. When they
			// don't fit, all of them show red. The object follows the cursor in either case.
			if(allTilesOutside || allTilesInside) {
				if(numTilesWithPlayer <= currentSlotObject.numSlots) {
					foreach (Tile tile in usedTiles) {
                        
						if(tile.GetComponent<Tile>().objectInSlot == null || (isMove && tilesUsedByObject.Contains(tile))) {
							tile.highlightGreen();
						} else {
							tile.highlightRed();
						}
					}
					currentlyDraggedObject.transform.position = curPosition;
					return;
				}
			}
            
            foreach (Tile tile in usedTiles) {
				tile.GetComponent<Tile>().highlightRed();
			}
		}
		currentlyDraggedObject.transform.position = curPosition;
	}

	/// <summary>
	/// Places an object directly, with no checks, payment, sound or yAdjust. The caller supplies
	/// the tiles it occupies.
	/// </summary>
	public void placeObjectOnTile(Tile tile, SlotObject slotObject, List<Tile> usedTiles)
	{
		foreach(Tile tempTile in usedTiles) {
			tempTile.objectInSlot = slotObject.gameObject;
			tempTile.upgradeCanvas.SetActive(true);
		}


		//place in position
		slotObject.transform.SetParent(tile.transform);
		slotObject.transform.position = new Vector3(tile.transform.position.x + slotObject.objectPos.x, tile.transform.position.y + slotObject.objectPos.y, 0);
		slotObject.tilesUsedByObject = usedTiles;
	}

}
