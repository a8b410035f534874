/*
 * Re-skins a character's head and body each frame by replacing each renderer's animated sprite
 * with the sprite of the same name from another sheet. When getFromPlayer is set, sheet names come
 * from the Player's head, body and animationState through Utils; otherwise the Inspector values
 * are used. Loaded sheets are cached in SpriteLoader under their bare name.
 */
using UnityEngine;

public class ReskinAnimation: MonoBehaviour
{
    public string spriteSheetName;

    public string headSpriteSheetName;
    public string bodySpriteSheetName;

    public SpriteRenderer head;
    public SpriteRenderer body;
    Player player;
    public Player.AnimationState defaultAnimationState;
    public bool getFromPlayer = true;

    void Start() {
        player = GetComponent<Player>();
        // Without a Player driving them, both animators are forced into State 1.
        if (!getFromPlayer)
        {
            head.gameObject.GetComponent<Animator>().SetInteger("State", 1);
            body.gameObject.GetComponent<Animator>().SetInteger("State", 1);
        }
    }

    void LateUpdate()
    {
        if (getFromPlayer)
        {
            headSpriteSheetName = Utils.getHeadSpriteSheetName(player.head, player.animationState);
            bodySpriteSheetName = Utils.getBodySpriteSheetName(player.body, player.animationState);
        }

        updateSpriteSheet(head, headSpriteSheetName);
        updateSpriteSheet(body, bodySpriteSheetName);
    }

    void updateSpriteSheet(SpriteRenderer renderer, string spriteSheet)
    {
        Sprite[] sprites;
        if (SpriteLoader.loader.hasSheet(spriteSheet))
        {
            sprites = SpriteLoader.loader.getSheet(spriteSheet);
        }
        else {
            // On a cache miss the sheet loads from Resources under npcs/ and is stored, so later
            // frames reuse it.
            sprites = Resources.LoadAll<Sprite>("npcs/" + spriteSheet);
            SpriteLoader.loader.addSheet(spriteSheet, sprites);
        }
        
        string spriteName = renderer.sprite.name;
        Sprite match = System.Array.Find<Sprite>(sprites, (item) => item.name == spriteName);

        // When no sprite matches the name, the animator's frame stays as it is.
        if (match)
        {
            renderer.sprite = match; // Apply the new sprite
        }
    }
}
