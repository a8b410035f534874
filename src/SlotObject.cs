/*
 * Base behaviour for a placeable object. It tracks which players are using it, shows its optional
 * animation child only while at least one player is listed, and moves its sprites to a front
 * sorting layer during a drag and back afterwards. Many other members are virtual hooks that do
 * nothing here, for subclasses to override. SlotObjectInfo is a serializable plain-data form of a
 * placed object.
 */
using UnityEngine;
using System.Collections.Generic;

public class SlotObject : MonoBehaviour
{
	public bool occupied;
	public int requiredTiles = 1;
	public int primaryTile = -1;
	public List<Tile> tilesUsedByObject = new List<Tile>();
	public bool isOutside = false;
	public bool useableOutside;
	public Vector3 objectPos;
	public Vector3 playerPos;
	public Vector3 playerPos2;
	public List<GameObject> players = new List<GameObject>();
	public float egoChangeMod;
	public int numSlots = 1;
	public Item.ItemClass itemType;
	public Item.ItemId itemId; 
	public bool placeableOutside;
	public float energyRegen;
	public float energyMod;
	public GameObject animation;
	public bool sellable;
	public int sellAmount;
	private float playerX;
	public bool handleTileItself = false;

    // Use this for initialization
	void Start () 
	{
		// getPlayerX returns this cached value, so changes to playerPos after Start are not seen.
		playerX = playerPos.x;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// players is a list, so the same player added twice is held twice, and removePlayer drops one
	/// entry per call.
	/// </summary>
	public virtual void addPlayer(GameObject player)
	{
		players.Add(player);
		activateAnimation();
	}

	public virtual void removePlayer(GameObject player)
	{
		// The animation turns off once no player is left.
		players.Remove(player);
		if (players.Count <= 0)
			deactivateAnimation();
	}

	public virtual void exitObject()
	{
		
	}

	public virtual void collide()
	{

	}

	public virtual void use(Player player)
	{
	}

	public virtual float getPlayerX()
	{
		return playerX;
	}

	/// <summary>
	/// The base version returns 0; the energyMod field is not read here.
	/// </summary>
	public virtual float getEnergyMod()
	{
		return 0f;
	}

	/* for drag and drop */

	public virtual void startDrag()
	{
		this.GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
		this.GetComponent<SpriteRenderer>().sortingOrder = 100;
		if (animation != null)
		{
			animation.GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
			animation.GetComponent<SpriteRenderer>().sortingOrder = 100;
		}
	}
	
	/// <summary>
	/// The animation goes to sorting order 5, above the object's 4, so it still draws on top of its
	/// object.
	/// </summary>
	public virtual void stopDrag()
	{
		this.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
		this.GetComponent<SpriteRenderer>().sortingOrder = 4;
		if (animation != null)
		{
			animation.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
			animation.GetComponent<SpriteRenderer>().sortingOrder = 5;
		}
	}

	public virtual void highlightGreen()
	{

	}

	public virtual void highlightRed()
	{

	}
	
	public virtual void disableHighlights()
	{
		
	}

	/// <summary>
	/// Both the Animator and the renderer are switched, so a hidden animation also stops advancing.
	/// </summary>
	public virtual void activateAnimation()
	{
		if (animation != null)
		{
			animation.GetComponent<Animator>().enabled = true;
			animation.GetComponent<SpriteRenderer>().enabled = true;
		}
	}

	public virtual void deactivateAnimation()
	{
		if (animation != null)
		{
			animation.GetComponent<Animator>().enabled = false;
			animation.GetComponent<SpriteRenderer>().enabled = false;
		}
	}
}

[System.Serializable]
public class SlotObjectInfo
{
	public Item.ItemId itemId;
	public bool occupied;
	/// <summary>
	/// Tiles are held as ints here, where SlotObject holds Tile references.
	/// </summary>
	public List<int> tilesUsedByObject = new List<int>();
	public bool isOutside;
	public int id;
	public int primaryTile;
	public float x;
	public float y;

	/* objects that don't fit into the other categories */
	// desktop lisitings on office computers
	public bool deskSet;
	public bool drone;
	public Item.ItemId deskId;
	public Item.ItemId monitorId;
	public Item.ItemId computerId;
	public Item.ItemId chairId;
	public Utils.Colors monitorColor;
	public Utils.Colors computerColor;
	public Utils.Colors chairColor;

	//health of objects on fire
	public float health;
	public float maxHealth;
	public float _liveTimer;
}
