/*
 * Holds a reference to the Player this portrait belongs to.
 */
using UnityEngine;


public class Portrait : MonoBehaviour {

	public Player player;

}
