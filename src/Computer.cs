using UnityEngine;

/// <summary>
/// A workstation item that is sat at.
/// </summary>
public class Computer : Item
{
	// Use this for initialization
    void Start()
    {
        itemType = ItemType.Computer;
        itemClass = ItemClass.Sit;
    }

    // Update is called once per frame
    void Update()
    {

    }


}
