/*
 * Groups a desk, monitor, computer and chair as one placeable slot object and keeps their draw
 * order consistent while the set is dragged. The highlight methods have empty bodies, so collide
 * and exitObject cause no visible change, and use does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeskSet : SlotObject {

	public GameObject desk;
	public GameObject monitor;
	public GameObject computer;
	public GameObject chair;

	//cannot be used right now because desks cannot be used by userinput
	public float skillMod = 0;
	public int moneyLevel;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

    public override void exitObject() {
		disableHighlights();
    }
    
    public override void collide() {
		highlightGreen();
    }
    
    public override void use(Player player) {

    }

    public override float getEnergyMod() {
        return energyMod;
    }

	/// <summary>
	/// Lifts all four parts to the FrontItem layer during a drag. The chair gets order 103 so it
	/// stays drawn above the desk, monitor and computer at 100.
	/// </summary>
	public override void startDrag() {
		desk.GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
		desk.GetComponent<SpriteRenderer>().sortingOrder = 100;
		monitor.GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
		monitor.GetComponent<SpriteRenderer>().sortingOrder = 100;
		computer.GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
		computer.GetComponent<SpriteRenderer>().sortingOrder = 100;
		chair.GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
		chair.GetComponent<SpriteRenderer>().sortingOrder = 103;
	}
	public override void stopDrag() {
		desk.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
		desk.GetComponent<SpriteRenderer>().sortingOrder = 4;
		monitor.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
		monitor.GetComponent<SpriteRenderer>().sortingOrder = 4;
		computer.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
		computer.GetComponent<SpriteRenderer>().sortingOrder = 4;
		// After the drop only the chair stays on FrontItem, at order 3, while the other three
		// return to Default at order 4.
		chair.GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
		chair.GetComponent<SpriteRenderer>().sortingOrder = 3;
	}
	public override void highlightGreen() {

	}
	public override void highlightRed() {
		
	}
	public override void disableHighlights() {
		
	}
}
