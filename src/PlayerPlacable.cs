/*
 * Tracks which slot a dragged player is over. When the collider of NewDragHandler's dragged
 * object, carrying a Player, enters this trigger, this becomes the hit object and is highlighted
 * green; leaving clears it.
 */
using UnityEngine;

public class PlayerPlacable : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }

	void OnTriggerEnter2D (Collider2D coll) 
	{
		var go = coll.gameObject;
		var playerComponent = go.gameObject.GetComponent<Player>();
		if(NewDragHandler.currentlyDraggedObject == go && playerComponent != null)
		{
			// Clears the previous hit's highlights so only one slot stays highlighted.
			if(NewDragHandler.currentlyHitObject != null && NewDragHandler.currentlyHitObject != gameObject)
			{
				NewDragHandler.currentlyHitObject.GetComponent<Tile>().disableHighlights();
			}
			
			NewDragHandler.currentlyHitObject = gameObject;
			
			GetComponent<SlotObject>().highlightGreen();
		}

	}

	void OnTriggerExit2D (Collider2D coll) 
	{
		var go = coll.gameObject;
		var playerComponent = go.gameObject.GetComponent<Player>();
		if(NewDragHandler.currentlyDraggedObject == go && playerComponent != null)
		{
			if(NewDragHandler.currentlyHitObject == gameObject)
			{
				NewDragHandler.currentlyHitObject = null;
			}
			GetComponent<SlotObject>().disableHighlights();
		}
	}

}
