/*
 * Marks itself as a sittable desk item on start. The chair, ego modifier and attached objects are
 * set from outside.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Desk : Item {

	public GameObject chair;
	public float egoMod = 0.01f;
    public List<GameObject> attachedObjects = new List<GameObject>();



	// Use this for initialization
	void Start () {
		itemType = ItemType.Desk;
        itemClass = ItemClass.Sit;
    }

	void FixedUpdate () {

	}
}
