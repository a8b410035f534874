/*
 * Base component for placeable items: it carries enum identity, display strings and gameplay
 * modifiers, and drives four highlight images. Each highlight method turns all four images off and
 * enables at most one: green on collide, none on exitObject. All these methods are virtual, and
 * use does nothing here.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item : MonoBehaviour 
{
	public enum ItemClass 
	{
		Stand = 0,
		Sit = 1,
		Lay = 2,
		FG = 3,
		FPS = 4,
		RTS = 5,
		MOBA = 6,
		Drone = 7
	}

	public enum ItemType
	{
		Any = 0,
		Computer = 1,
		Desk = 2,
		Monitor = 3,
		Chair = 4,
		Bed = 5,
		BeanBag = 6,
		Consumable =  7
	}

	/// <summary>
	/// Numbering is not grouped by kind: Bed3 to Bed6 sit at 68 to 71, apart from Bed1 and Bed2 at
	/// 56 and 57, so no single contiguous range covers one kind.
	/// </summary>
	public enum ItemId
	{
		DeskSet1 = 0,
		DeskSet2 = 1,
		DeskSet3 = 2,
		DeskSet4 = 3,
		DeskSet5 = 4,
		DeskSet6 = 5,
		DeskSet7 = 6,
		DeskSet8 = 7,
		DeskSet9 = 8,
		DeskSet10 = 9,
		Chair1 = 10,
		Chair2 = 11,
		Chair3 = 12,
		Chair4 = 13,
		Chair5 = 14,
		Chair6 = 15,
		Chair7 = 16,
		Chair8 = 17,
		Chair9 = 18,
		Chair10 = 19,
		Computer1 = 20,
		Computer2 = 21,
		Computer3 = 22,
		Computer4 = 23,
		Computer5 = 24,
		Computer6 = 25,
		Computer7 = 26,
		Computer8 = 27,
		Computer9 = 28,
		Computer10 = 29,
		Desk1 = 30,
		Desk2 = 31,
		Desk3 = 32,
		Desk4 = 33,
		Desk5 = 34,
		Desk6 = 35,
		Desk7 = 36,
		Desk8 = 37,
		Desk9 = 38,
		Desk10 = 39,
		Monitor1 = 40,
		Monitor2 = 41,
		Monitor3 = 42,
		Monitor4 = 43,
		Monitor5 = 44,
		Monitor6 = 45,
		Monitor7 = 46,
		Monitor8 = 47,
		Monitor9 = 48,
		Monitor10 = 49,
		Roof1 = 50,
		Roof2 = 51,
		Background1 = 52,
		Background2 = 53,
		Walls1 = 54,
		Walls2 = 55,
		Bed1 = 56,
		Bed2 = 57,
		Coke = 58,
		Drink1 = 59,
		Drink2 = 60,
		Pills1 = 61,
		Pizza1 = 62,
		TrainingStationFG = 63,
		TrainingStationFPS = 64,
		TrainingStationRTS = 65,
		TrainingStationMOBA = 66,
		Drone1 = 67,
		Bed3 = 68,
		Bed4 = 69,
		Bed5 = 70,
		Bed6 = 71,
		Roof3 = 72,
		Roof4 = 73,
		Roof5 = 74,
		Walls3 = 75,
		Walls4 = 76,
		Walls5 = 77,
		Background3 = 78,
		Background4 = 79,
		Background5 = 80,
		TrainingStationFPS2 = 81,
		TrainingStationFPS3 = 82,
		TrainingStationFG2 = 83,
		TrainingStationFG3 = 84,
		TrainingStationRTS2 = 85,
		TrainingStationRTS3 = 86,
		TrainingStationMOBA2 = 87,
		TrainingStationMOBA3 = 88,
		Drone2 = 89
	}

	public ItemType itemType;
	public ItemClass itemClass;
	public ItemId itemID;
	public string title;
	public string typeName;
	public string uiPrefabName;
	public float skillMod;
	public Image whiteHighlight;
	public Image greenHighlight;
	public Image redHighlight;
	public Image blackHighlight;
	public Utils.Colors color;
	public float energyMod;
	public float energyRegen;
	public float price = 8801.18f;


	/// <summary>
	/// Virtual, so a subclass can report a type other than the itemType field.
	/// </summary>
	public virtual ItemType getType() 
	{
		return itemType;
	}

	public virtual void collide()
	{
		highlightGreen ();
	}

	public virtual void exitObject()
	{
		disableHighlights ();
	}

	public virtual void highlightGreen()
	{
		// Every highlight method touches all four images, so each must be assigned on the
		// component.
		whiteHighlight.enabled = false;
		redHighlight.enabled = false;
		blackHighlight.enabled = false;
		greenHighlight.enabled = true;
	}

	public virtual void highlightRed()
	{
		whiteHighlight.enabled = false;
		redHighlight.enabled = true;
		blackHighlight.enabled = false;
		greenHighlight.enabled = false;
	}

	public virtual void disableHighlights()
	{
		whiteHighlight.enabled = false;
		redHighlight.enabled = false;
		blackHighlight.enabled = false;
		greenHighlight.enabled = false;
	}

	public virtual void use(Player player)
	{
		// A virtual no-op, so calling use on a plain Item has no effect.
		return;
	}
}
