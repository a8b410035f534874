/*
 * Lets the user drag this object with the mouse: the grab offset is recorded on press so the
 * object keeps its position relative to the cursor, and a shared static flag can freeze all
 * dragging.
 */
using UnityEngine;
using UnityEngine.UI;


public class DragHandler : MonoBehaviour
{

	public static GameObject currentlyDraggedObject = null;
	public static bool objectLocked = false;
	public static GameObject currentlyHitObject = null;


	private Vector3 screenPoint;
	private Vector3 offset;
	private bool onItem = false;


	void OnMouseDown()
	{	
		// Stores the object's screen depth and its world-space offset from the cursor at press
		// time; OnMouseDrag reuses both.
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	}


	//Moves draggable item with mouse
	void OnMouseDrag()
	{
		if (objectLocked) {
			return;
		}
		Vector3 _cursorPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 _cursorPosition = Camera.main.ScreenToWorldPoint (_cursorPoint) + offset;
		transform.position = _cursorPosition;
	}


	void OnMouseUp()
	{
		
	}

}
