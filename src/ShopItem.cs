using UnityEngine;
using System.Collections.Generic;

public class ShopItem : MonoBehaviour {
  /// <summary>
  /// The "new" modifier hides UnityEngine.Object.name, so this field is separate from the
  /// GameObject's own name.
  /// </summary>
  public new string name;
  public string realWorldPrefabName;
  public Item.ItemId itemID;
  public Item.ItemType itemType;
  public int price;

  public List<string> texts = new List<string>();

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
