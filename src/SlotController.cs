/*
 * Tints this object's sprite red while a collider carrying a Player is inside its trigger. It goes
 * back to white, the sprite's untinted colour, when such a collider leaves.
 */
using UnityEngine;

public class SlotController : MonoBehaviour {

    public SlotController()
    {
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        Player player = coll.gameObject.GetComponent<Player>();
        if (player != null) {
            GetComponent<SpriteRenderer>().color = new Color (1f, 0f, 0f, 1f);
        }
    }

    void OnTriggerExit2D(Collider2D coll)
    {
        Player player = coll.gameObject.GetComponent<Player>();
        if (player != null)
        {
            GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
    }
}
