/*
 * Holds the house's Room list and links each room to its grid neighbours. For every room,
 * setupRooms finds the room on the same floor one column to the left or right, and the room in the
 * same column one floor above or below. It stores their GameObjects on the room, or null where
 * none exists. HouseExpandUI.buy calls setupRooms again after a room is added. The range checks in
 * the lookups assume columns 0 to 2 and floors 0 to 3.
 */
using System.Collections.Generic;
using UnityEngine;

public class HouseController : MonoBehaviour {
    /// <summary>
    /// Set by the first instance in Awake. Unlike the popup controllers, it is not kept across
    /// scene loads.
    /// </summary>
    public static HouseController controller;
    public List<Room> rooms = new List<Room>();
    // Use this for initialization
    void Awake() {
        if (controller == null) {
            controller = this;
        }
        else {
            Destroy(gameObject);
        }
    }

    public void setupRooms() {
        foreach(Room room in rooms) {
            room.roomLeft = getRoomLeft(room);
            room.roomRight = getRoomRight(room);
            room.roomAbove = getRoomAbove(room);
            room.roomBelow = getRoomBelow(room);
        }
    }

    /// <summary>
    /// Only columns 1 and 2 can have a left neighbour. The scan returns the first match, so a
    /// duplicate position resolves to whichever room comes first in the list.
    /// </summary>
    public GameObject getRoomLeft(Room room) {
        if (room.column > 0 && room.column <= 2) {
            foreach (Room room1 in rooms) {
                if (room1.column == room.column - 1 && room1.floor == room.floor) {
                    return room1.gameObject;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Only columns 0 and 1 can have a right neighbour.
    /// </summary>
    public GameObject getRoomRight(Room room) {
        if (room.column >= 0 && room.column < 2) {
            foreach (Room room1 in rooms) {
                if (room1.column == room.column + 1 && room1.floor == room.floor) {
                    return room1.gameObject;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Only floors 0 to 2 can have a room above.
    /// </summary>
    public GameObject getRoomAbove(Room room) {
        if (room.floor >= 0 && room.floor < 3) {
            foreach (Room room1 in rooms) {
                if (room1.column == room.column && room1.floor == room.floor + 1) {
                    return room1.gameObject;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Counts every room higher up in the same column, not just the adjacent one. Example: rooms on
    /// floors 1 and 3 above a floor-0 room give 2.
    /// </summary>
    public int getNumRoomsAbove(Room room) {
        int numbRooms = 0;
        if (room.floor < 3) {
            foreach (Room room1 in rooms) {
                if (room1.column == room.column && room1.floor > room.floor) {
                    numbRooms++;
                }
            }
        }
        return numbRooms;
    }

    /// <summary>
    /// Floor 0 never has a room below. There is no upper bound check here.
    /// </summary>
    public GameObject getRoomBelow(Room room) {
        if (room.floor > 0) {
            foreach (Room room1 in rooms) {
                if (room1.column == room.column && room1.floor == room.floor - 1) {
                    return room1.gameObject;
                }
            }
        }
        return null;
    }

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }
}
