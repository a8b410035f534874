/*
 * A Sit-class item that tints its sprite green on collide and resets it to white on exitObject.
 * Its use and FixedUpdate do nothing here.
 */
using UnityEngine;

public class BeanBag : Item
{
    public float egoMod = -0.1f;

    void Start()
    {
        itemType = ItemType.BeanBag;
        itemClass = ItemClass.Sit;
    }

    public override void use(Player player)
    {
    }

    void FixedUpdate()
    {
    }

    public override void exitObject()
    {
        GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1);
    }

    public override void collide()
    {
        Color beanbagColor = new Color(0, 1, 0, 1);
        GetComponent<SpriteRenderer>().color = beanbagColor;
    }
}
