using UnityEngine;

/// <summary>
/// A chair is a sit-class item; playerSitY is set per prefab in the inspector.
/// </summary>
public class Chair : Item
{
	public float playerSitY;

	// Use this for initialization
	void Start ()
	{
		itemType = ItemType.Chair;
		itemClass = ItemClass.Sit;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
