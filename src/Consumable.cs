/*
 * A component holding an item id plus energy and ego effect amounts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Consumable : MonoBehaviour {
    public Item.ItemId itemID;
    public int energyEffect;
    public int egoEffect;
}
