/*
 * Serializable plain data for one tile: position, room membership, room index and layer.
 */
using UnityEngine;

[System.Serializable]
public class TileInfo
{
	public int index;
	public bool roomTile = false;
	public float x;
	public float y;
	public float z;
	public int roomIndex;
	public int layer;
}
