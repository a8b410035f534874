/*
 * One tile of the night overlay with a sprite for when a room covers it and one for when none
 * does. A trigger contact with a "Room"-tagged collider switches to the room variant until
 * setWithoutRoom resets it.
 */
using UnityEngine;

public class NightTile : MonoBehaviour {

    public GameObject withRoom;
    public GameObject withoutRoom;

    public bool hasRoom = false;

    /// <summary>
    /// Both variants get the same alpha, so switching between them keeps the current night level.
    /// </summary>
    public void setOpacity(float opacity) {
        withRoom.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, opacity);
        withoutRoom.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, opacity);
    }



    void OnTriggerEnter2D(Collider2D coll)
    {
        if (!hasRoom && coll.gameObject.tag == "Room")
        {
            hasRoom = true;

            withRoom.SetActive(true);
            withoutRoom.SetActive(false);
        }
    }

    public void setWithoutRoom() {
        hasRoom = false;

        withRoom.SetActive(false);
        withoutRoom.SetActive(true);
    }
}
