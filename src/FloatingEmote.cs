/*
 * Shows an emote icon with a username that drifts upward and then fades out. A spawner calls
 * setValues with a username and one Emotes value. That call turns on the matching
 * inspector-assigned Image, keeps it as currentImage, fills the text and sets the started flag.
 * Until then FixedUpdate does nothing. After that, each fixed step lifts the object 0.5 units.
 * Once 90 steps have passed, alpha drops by 0.01 per step on both the text and the chosen image.
 * The object destroys itself when alpha reaches zero, roughly 100 steps later.
 */
using UnityEngine;
using UnityEngine.UI;

public class FloatingEmote : MonoBehaviour {
    /// <summary>
    /// Shows the username passed to setValues. Its colour is also the source of the fade colour in
    /// FixedUpdate.
    /// </summary>
    public Text text;
    /// <summary>
    /// Each value selects exactly one of the Image fields below in setValues.
    /// </summary>
    public enum Emotes {
        KAP,
        TRY,
        KREY,
        WUT,
        POG,
        SALT,
        GEN,
        NUB,
        SNUB,
        KIM,
        BUTT,
        PUPU,
        FEM,
        AIDS,
        BURN,
        CHEER,
        BOO,
        MLADY
    };
    /// <summary>
    /// setValues only enables the selected image and never disables the others, so the prefab
    /// decides which images are visible at first.
    /// </summary>
    public Image kapImage;
    public Image tryImage;
    public Image kreyImage;
    public Image wutImage;
    public Image pogImage;
    public Image saltImage;
    public Image genImage;
    public Image nubImage;
    public Image snubImage;
    public Image kimImage;
    public Image buttImage;
    public Image pupuImage;
    public Image femImage;
    public Image aidsImage;
    public Image burnImage;
    public Image cheerImage;
    public Image booImage;
    public Image mladyImage;

    /// <summary>
    /// Set by setValues. Motion and fading wait for it, so an emote that is never given values
    /// stays put.
    /// </summary>
    bool started = false;
    /// <summary>
    /// The image enabled by setValues. FixedUpdate writes the fading colour to it, so it must be
    /// set before the fade begins.
    /// </summary>
    Image currentImage;

    /// <summary>
    /// Counted in fixed steps. At Unity's default 0.02 s fixed timestep, 90 steps is about 1.8
    /// seconds of full opacity.
    /// </summary>
    int ticksBeforeFade = 90;
    float alpha = 1.0f;
    // Use this for initialization
    void Start() {

    }

    /// <summary>
    /// Every Emotes value has a case here. Adding a value without a case would leave currentImage
    /// unset when the fade starts.
    /// </summary>
    public void setValues(string username, Emotes emote) {
        switch(emote) {
            case (Emotes.KAP):
                kapImage.enabled = true;
                currentImage = kapImage;
                break;
            case (Emotes.TRY):
                tryImage.enabled = true;
                currentImage = tryImage;
                break;
            case (Emotes.KREY):
                kreyImage.enabled = true;
                currentImage = kreyImage;
                break;
            case (Emotes.WUT):
                wutImage.enabled = true;
                currentImage = wutImage;
                break;
            case (Emotes.POG):
                pogImage.enabled = true;
                currentImage = pogImage;
                break;
            case (Emotes.SALT):
                saltImage.enabled = true;
                currentImage = saltImage;
                break;
            case (Emotes.GEN):
                genImage.enabled = true;
                currentImage = genImage;
                break;
            case (Emotes.NUB):
                nubImage.enabled = true;
                currentImage = nubImage;
                break;
            case (Emotes.SNUB):
                snubImage.enabled = true;
                currentImage = snubImage;
                break;
            case (Emotes.KIM):
                kimImage.enabled = true;
                currentImage = kimImage;
                break;
            case (Emotes.BUTT):
                buttImage.enabled = true;
                currentImage = buttImage;
                break;
            case (Emotes.PUPU):
                pupuImage.enabled = true;
                currentImage = pupuImage;
                break;
            case (Emotes.FEM):
                femImage.enabled = true;
                currentImage = femImage;
                break;
            case (Emotes.AIDS):
                aidsImage.enabled = true;
                currentImage = aidsImage;
                break;
            case (Emotes.BURN):
                burnImage.enabled = true;
                currentImage = burnImage;
                break;
            case (Emotes.CHEER):
                cheerImage.enabled = true;
                currentImage = cheerImage;
                break;
            case (Emotes.BOO):
                booImage.enabled = true;
                currentImage = booImage;
                break;
            case (Emotes.MLADY):
                mladyImage.enabled = true;
                // Only this emote also switches on an Animator, so the image's GameObject must
                // carry one.
                mladyImage.gameObject.GetComponent<Animator>().enabled = true;
                currentImage = mladyImage;
                break;
        }
        // Assigning the name and setting started last means the first FixedUpdate already sees a
        // complete emote.
        text.text = username;
        started = true;
    }

    /// <summary>
    /// Runs on the fixed timestep, so speed and fade length are counted in physics steps rather
    /// than frames.
    /// </summary>
    void FixedUpdate() {
        if (started) {
            transform.Translate(0, 0.5f, 0);
            ticksBeforeFade--;
            if (ticksBeforeFade <= 0) {
                // Example: after 90 steps alpha goes 0.99, 0.98 and so on, until about 100 further
                // steps bring it to zero or below.
                alpha -= 0.01f;
                Color color = text.color;
                color.a = alpha;
                text.color = color;
                // The image receives the text's colour, so its tint becomes the text's RGB
                // together with the new alpha.
                currentImage.color = color;
                if (alpha <= 0) {
                    // Removes the whole emote object, text and image included, once it is fully
                    // transparent.
                    Destroy(gameObject);
                }
            }
        }
    }
}
