/*
 * Sets this item's type to Monitor and its class to Sit when it starts.
 */
using UnityEngine;

public class Monitor : Item {

	void Start () {
		itemType = ItemType.Monitor;
		itemClass = ItemClass.Sit;
	}
	
	void Update () {
	
	}
}
