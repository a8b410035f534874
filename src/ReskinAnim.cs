/*
 * Each frame, replaces a SpriteRenderer's current frame with the sprite of the same name from one
 * of two sheets, chosen by whether the Animator's State integer is above zero.
 */
using UnityEngine;

public class ReskinAnim : MonoBehaviour
{
    public string spriteSheetActiveName;
    public string spriteSheetInactiveName;

    /// <summary>
    /// Runs after the Animator has set this frame's sprite, so the swap takes effect.
    /// </summary>
    void LateUpdate()
    {
        if (GetComponent<Animator>().GetInteger("State") > 0)
        {
            updateSprite(spriteSheetActiveName);
        }
        else {
            updateSprite(spriteSheetInactiveName);
        }
    }

    void updateSprite(string spriteSheet)
    {
        Sprite[] sprites = Resources.LoadAll<Sprite>(spriteSheet);
        string spriteName = GetComponent<SpriteRenderer>().sprite.name;
        Sprite match = System.Array.Find<Sprite>(sprites, (item) => item.name == spriteName);

        if (match)
        {
            GetComponent<SpriteRenderer>().sprite = match; // Apply the new sprite
        }
    }
}
