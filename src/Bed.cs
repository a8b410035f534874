/*
 * Bed furniture slot that players can occupy, draw and be dragged. Bed5 is a two-person bed: the
 * first occupant uses the bed's own position and a second is held 20 units above it, with one of
 * three animations showing who is in it; other beds toggle a single animation. Occupants'
 * Rigidbody2D mass and gravity are zeroed for the top slot and set to 100 on leaving.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Bed : SlotObject
{
    public Image whiteHighlight;
    public Image greenHighlight;
    public Image redHighlight;
    public Image blackHighlight;
    public GameObject topAnimation;
    public GameObject bottomAnimation;
    public GameObject bothAnimation;
    /// <summary>
    /// Top position of a Bed5, recomputed 20 units above the bed when an occupant arrives to an
    /// empty bed.
    /// </summary>
    public Vector3 slot2;
    /// <summary>
    /// The occupant in the top slot, kept there each physics step by FixedUpdate.
    /// </summary>
    GameObject playerSlot2;
    
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void exitObject()
    {
        disableHighlights();
    }

    public override void collide()
    {
        highlightGreen();
    }

    public override void use(Player player)
    {

    }

    public override void addPlayer(GameObject player)
    {
        if (itemId == Item.ItemId.Bed5)
        {
            GetComponent<SpriteRenderer>().enabled = false;
            // With one occupant already, the newcomer takes the top slot with mass and gravity
            // zeroed, and the both-in-bed animation plays.
            if (players.Count == 1)
            {
                if (playerSlot2 == null)
                {
                    playerSlot2 = player;
                    playerSlot2.GetComponent<Rigidbody2D>().mass = 0.0f;
                    playerSlot2.GetComponent<Rigidbody2D>().gravityScale = 0.0f;
                    playerSlot2.transform.position = slot2; 
                }
                bothAnimation.SetActive(true);
                bottomAnimation.SetActive(false);
                topAnimation.SetActive(false);
            }
            else
            {
                bothAnimation.SetActive(false);
                bottomAnimation.SetActive(true);
                topAnimation.SetActive(false);
                // Any other count shows the bottom animation; slot2 is taken from the bed's
                // current position, e.g. a bed at (10, 5, 0) gives (10, 25, 0).
                slot2 = new Vector3(transform.position.x, transform.position.y + 20, transform.position.z);
            }
        } 
        activateAnimation();
        players.Add(player);
    }

    void FixedUpdate()
    {

        // Repositions every physics step so the top occupant does not drift off the bed.
        if(playerSlot2 != null && playerSlot2.transform.position != slot2)
        {
            playerSlot2.transform.position = slot2;
        }
    }


    public override void removePlayer(GameObject player)
    {
        if (itemId == Item.ItemId.Bed5)
        {
            // Count still includes the leaving player. If the top occupant leaves, the bottom one
            // remains and its animation shows; otherwise the top one remains.
            if (players.Count == 2)
            {
                if (playerSlot2 == player)
                {
                    bothAnimation.SetActive(false);
                    bottomAnimation.SetActive(true);
                    topAnimation.SetActive(false);
                    playerSlot2 = null;
                }
                else
                {
                    bothAnimation.SetActive(false);
                    bottomAnimation.SetActive(false);
                    topAnimation.SetActive(true);
                }
            }
            else
            {
                // The last occupant is leaving, so all animations stop and the plain bed sprite
                // returns.
                bothAnimation.SetActive(false);
                bottomAnimation.SetActive(false);
                topAnimation.SetActive(false);
                GetComponent<SpriteRenderer>().enabled = true;
            }
        }
        // Clears the top slot for any bed type, so FixedUpdate stops pinning this player.
        if (player == playerSlot2)
        {
            playerSlot2 = null;
        }
        player.GetComponent<Rigidbody2D>().mass = 100;
        player.GetComponent<Rigidbody2D>().gravityScale = 100;
        deactivateAnimation();
        players.Remove(player);
    }

    public override void highlightGreen()
    {
        greenHighlight.enabled = true;
        redHighlight.enabled = false;
        blackHighlight.enabled = false;
        whiteHighlight.enabled = false;
    }

    public override void highlightRed()
    {
        greenHighlight.enabled = false;
        redHighlight.enabled = true;
        blackHighlight.enabled = false;
        whiteHighlight.enabled = false;
    }

    public override void disableHighlights()
    {
        greenHighlight.enabled = false;
        redHighlight.enabled = false;
        blackHighlight.enabled = false;
        whiteHighlight.enabled = false;
    }

    public override void startDrag()
    {
        GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
        GetComponent<SpriteRenderer>().sortingOrder = 100;
        // The animation renderer moves with the bed so it stays visible over other items while
        // dragged.
        if (animation != null)
        {
            animation.GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
            animation.GetComponent<SpriteRenderer>().sortingOrder = 100;
        }
    }


    public override void stopDrag()
    {
        // Bed6 stays on the FrontItem layer after dropping; other beds return to Default. In both,
        // the animation sits one order above the bed sprite.
        if (itemId == Item.ItemId.Bed6)
        {
            GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
            GetComponent<SpriteRenderer>().sortingOrder = 4;
            if (animation != null)
            {
                animation.GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
                animation.GetComponent<SpriteRenderer>().sortingOrder = 5;
            }
        }
        else
        {
            GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            GetComponent<SpriteRenderer>().sortingOrder = 4;
            if (animation != null)
            {
                animation.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
                animation.GetComponent<SpriteRenderer>().sortingOrder = 5;
            }
        }
    }

    public override void activateAnimation()
    {
        switch (itemId)
        {
            // Bed5 drives its own animations in addPlayer and removePlayer, so nothing happens
            // here.
            case Item.ItemId.Bed5:
                break;
            case Item.ItemId.Bed6:
                // Bed6 hides its base sprite while the animation plays, and deactivateAnimation
                // shows it again.
                animation.SetActive(true);
                GetComponent<SpriteRenderer>().enabled = false;
                break;
            default:
                animation.SetActive(true);
                break;
        }
    }

    public override void deactivateAnimation()
    {
        switch (itemId)
        {
            case Item.ItemId.Bed5:
                break;
            case Item.ItemId.Bed6:
                animation.SetActive(false);
                GetComponent<SpriteRenderer>().enabled = true;
                break;
            default:
                animation.SetActive(false);
                break;
        }
    }
}
