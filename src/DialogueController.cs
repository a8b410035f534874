/*
 * Plays scripted, line-by-line dialogue in one of two on-screen boxes, writing each line one
 * character per frame and blinking an icon until the player advances. Start builds every sequence
 * once and files it under a string key. startDialogueSequence picks a sequence by key, turns the
 * drag handlers off, and shows the first line. Update then reveals characters through updateText
 * and reads the advance input, while FixedUpdate blinks the icon. nextDialogue steps through the
 * lines and ends in deactivate, which restores the drag handlers and notifies Tutorial and the
 * optional callback.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class DialogueController : MonoBehaviour {

    /// <summary>
    /// Set by the first instance to run Awake; Start must have run on that instance before
    /// startDialogueSequence is called, because that is where the sequence dictionary is filled.
    /// </summary>
    public static DialogueController controller;

    /// <summary>
    /// Box used for lines with a single portrait (isDual false); setupNewDialogue looks up its
    /// "Text", "TextIcon", "PortraitLeft" and "PortraitRight" children by name.
    /// </summary>
    public GameObject dialogueBox1;
    /// <summary>
    /// Box used for lines with a second portrait (isDual true), with the same child names as
    /// dialogueBox1.
    /// </summary>
    public GameObject dialogueBox2;
    /// <summary>
    /// Only the inspector value is used until the first line is set up. setupNewDialogue then
    /// replaces it with the "TextIcon" child of whichever box is shown.
    /// </summary>
    public Image textIcon;
    /// <summary>
    /// Like textIcon, this is reassigned to the shown box's "Text" child on every line, so later
    /// calls such as nextDialogue work on the box of the last line set up.
    /// </summary>
    public Text text;

    /// <summary>
    /// Passed as color2 for every line; Color is a struct, so each Dialogue keeps the value this
    /// field had when Start ran.
    /// </summary>
    public Color redColor;

	/// <summary>
	/// A copy of the dictionary entry, because DialogueSequence is a struct; advancing its current
	/// index never changes the stored entry.
	/// </summary>
	DialogueSequence selectedSequence;
	/// <summary>
	/// True while characters of the current line are still being revealed; Update only times
	/// updateText calls while this is set.
	/// </summary>
	bool writingText;
	Dialogue currentDialogue;
	/// <summary>
	/// Index into dialogueText of the next character to reveal; updateText moves it past a whole
	/// tag in one step.
	/// </summary>
	int nextChar;
	/// <summary>
	/// With a gap of 0.001 s, shorter than a frame, the reveal is limited by Update: at most one
	/// character or tag per frame.
	/// </summary>
	float timeBetweenChars = 0.001f;
	float nextCharTime;

	/// <summary>
	/// Time.time at or after which FixedUpdate toggles textIcon again; the 0.5 s interval gives one
	/// on/off flip per half second.
	/// </summary>
	float nextBlink;
	float timeBetweenIconBlink = 0.5f;
	bool textIconBlink;

	/// <summary>
	/// Set by updateText once nextChar passes the end of the text; the next advance input then
	/// calls nextDialogue instead of fast-writing.
	/// </summary>
	bool finishedWritingText;

	bool textToIcon;
	string textToIconText = string.Empty;

	public Canvas canvas;

	/// <summary>
	/// Set by the advance input while a line is still being written; Update then finishes the whole
	/// line in the same frame. nextDialogue and startDialogueSequence reset it.
	/// </summary>
	bool fastWrite;
    bool iconFastWrite;

    public Transform iconHolder;

    /// <summary>
    /// Portrait instances spawned under the current box's portrait holders; each is destroyed
    /// before its replacement is created.
    /// </summary>
    GameObject currentPortraitLeft;
    GameObject currentPortraitRight;

    /// <summary>
    /// Gates both Update and FixedUpdate; true from startDialogueSequence until deactivate.
    /// </summary>
    public bool active;

	/// <summary>
	/// Each object here is destroyed on every advance, and the list is emptied when a sequence
	/// starts.
	/// </summary>
	List<GameObject> icons = new List<GameObject>();

	bool barsInPlace;

    

    float blackBarSpeed = 2;

    /// <summary>
    /// When true (the default of startDialogueSequence), finishing the last line also hides the
    /// boxes, portraits, icon and text. When false, they stay on screen after deactivate.
    /// </summary>
    bool closeWhenDone;

    /// <summary>
    /// Remember whether each drag handler was on before the sequence started, so deactivate only
    /// turns back on what was on before.
    /// </summary>
    bool newDragWasActive;
    bool objDragWasActive;

	/// <summary>
	/// Localised, upper-cased text of the current line; updateText reveals prefixes of it.
	/// </summary>
	string dialogueText = string.Empty;

    /// <summary>
    /// Called with true by deactivate when a sequence finishes; null means no call.
    /// </summary>
    System.Action<bool> callback;

    /// <summary>
    /// True while the revealed prefix is inside an opened "&lt;COLOR" tag. The display then appends
    /// "&lt;/COLOR&gt;" so the partial text still has a closed tag. hasEndColor is reset to false
    /// with it on each line.
    /// </summary>
    bool hasStartColor;
    bool hasEndColor;

	/// <summary>
	/// Filled only in Start. Keys are the strings callers pass to startDialogueSequence, and an
	/// unknown key makes the indexer there throw KeyNotFoundException.
	/// </summary>
	Dictionary<string, DialogueSequence> dialogueSequences = new Dictionary<string, DialogueSequence>();

	/// <summary>
	/// Keeps one instance: any later instance destroys its own GameObject, and the static field
	/// keeps pointing at the first.
	/// </summary>
	void Awake ()
	{
		if (controller == null) {
			controller = this;
		} else {
			Destroy (gameObject);
		}
	}

	/// <summary>
	/// Builds every sequence with the constructor's argument order: position, text id, left
	/// portrait, right portrait (empty means single box), color1, color2, then the left and right
	/// animate flags. Because each list is built here, redColor must already be set in the
	/// inspector.
	/// </summary>
	void Start ()
    {
        // Position (0,0,0) puts the box at the world origin. The portrait name changes from line
        // to line while the box stays single, because the right portrait is empty.
        List<Dialogue> dialoguesStart = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.TutorialStartDialogue1, "Nubby2", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.TutorialStartDialogue2, "Nubby2", string.Empty, new Color(1, 1, 1), redColor, true, false),

            new Dialogue(new Vector3(0, 0, 0), Language.Texts.TutorialStartDialogue3, "Nubby2", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.TutorialStartDialogue4, "Nubby5", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.TutorialStartDialogue5, "Nubby5", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.TutorialStartDialogue6, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.TutorialStartDialogue7, "Nubby3", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.TutorialStartDialogue8, "Nubby3", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.TutorialStartDialogue9, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.TutorialStartDialogue10, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.TutorialStartDialogue11, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues1 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue1_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue1_2, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue1_3, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        }; 

        List<Dialogue> dialogues2 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue2_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues3 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue3_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };
        

        List<Dialogue> dialogues4 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue4_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue4_2, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue4_3, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues5 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue5_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),

        };

        List<Dialogue> dialogues6 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue6_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue6_2, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue6_3, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues7 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue7_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue7_2, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue7_3, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),

        };

        List<Dialogue> dialogues8 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue8_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),

        };

        List<Dialogue> dialogues9 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue9_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue9_2, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue9_3, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues10 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue10_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        // These lines place the box at y -110.5 instead of the origin; setupNewDialogue assigns
        // pos to the box's world position.
        List<Dialogue> dialogues11 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.NubbyDialogue11_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues12 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.NubbyDialogue12_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues13 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue13_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),

        };

        List<Dialogue> dialogues14 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.NubbyDialogue14_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.NubbyDialogue14_2, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.NubbyDialogue14_3, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),

        };

        // A non-empty second portrait makes every line here dual, so dialogueBox2 is shown with
        // both portraits.
        List<Dialogue> dialoguesChampionship0 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship0_1, "Freak1", "Emo1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship0_2, "Freak1", "Emo1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship0_3, "Freak1", "Emo1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship0_4, "Freak1", "Emo1", new Color(1, 1, 1), redColor, false, true),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship0_5, "Freak1", "Emo1", new Color(1, 1, 1), redColor, true, false),


        };

        List<Dialogue> dialoguesChampionship1 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship1_1, "Freak1", "Prince1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship1_2, "Freak1", "Prince1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship1_3, "Freak1", "Prince1", new Color(1, 1, 1), redColor, false, true),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship1_4, "Freak1", "Prince1", new Color(1, 1, 1), redColor, false, true),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship1_5, "Freak1", "Prince1", new Color(1, 1, 1), redColor, true, false),

        };

        List<Dialogue> dialoguesChampionship2 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship2_1, "Freak1", "Darkneo1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship2_2, "Freak1", "Darkneo1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship2_3, "Freak1", "Darkneo1", new Color(1, 1, 1), redColor, false, true),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship2_4, "Freak1", "Darkneo1", new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialoguesChampionship3 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship3_1, "Freak1", "SJW1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship3_2, "Freak1", "SJW1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship3_3, "Freak1", "SJW1", new Color(1, 1, 1), redColor, false, true),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship3_4, "Freak1", "SJW1", new Color(1, 1, 1), redColor, false, true),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship3_5, "Freak1", "SJW1", new Color(1, 1, 1), redColor, true, false),

        };

        List<Dialogue> dialoguesChampionship4 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship4_1, "Freak1", "Cheeze1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship4_2, "Freak1", "Cheeze1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship4_3, "Freak1", "Cheeze1", new Color(1, 1, 1), redColor, false, true),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship4_4, "Freak1", "Cheeze1", new Color(1, 1, 1), redColor, false, true),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship4_5, "Freak1", "Cheeze1", new Color(1, 1, 1), redColor, true, false),

        };

        List<Dialogue> dialoguesChampionship5 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship5_1, "Freak1", "Prodigy1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship5_2, "Freak1", "Prodigy1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship5_3, "Freak1", "Prodigy1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship5_4, "Freak1", "Prodigy1", new Color(1, 1, 1), redColor, false, true),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship5_5, "Freak1", "Prodigy1", new Color(1, 1, 1), redColor, true, false),

        };

        List<Dialogue> dialoguesChampionship6 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship6_1, "Freak1", "General1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship6_2, "Freak1", "General1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship6_3, "Freak4", "General1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Championship6_4, "Freak4", "General1", new Color(1, 1, 1), redColor, false, true),
        };

        List<Dialogue> dialogues15 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue15_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue15_2, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue15_3, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue15_4, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue15_5, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue15_6, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues16 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue16_1, "Nubby4", "General1", new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue16_2, "Nubby4", "General1", new Color(1, 1, 1), redColor, false, true),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue16_3, "Nubby4", "General1", new Color(1, 1, 1), redColor, false, true),
        };

        List<Dialogue> dialogues17 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue17_1, "Nubby4", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, 0, 0), Language.Texts.NubbyDialogue17_2, "Nubby4", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };
        
        List<Dialogue> dialogues3to1 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals3_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues6to4 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals6_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues8to2 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals8_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues10to4 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals10_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues11to2 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals11_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues14to3 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals14_1, "UnknownCaller", string.Empty, new Color(1, 1, 1), redColor, true, false),
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals14_2, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues17to4 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals17_1, "SJW2", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues19to2 = new List<Dialogue>()
        {
             new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals19_1, "UnknownCaller", string.Empty, new Color(1, 1, 1), redColor, true, false),
             new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals19_2, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues21to4 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals21_1, "Cheeze1", string.Empty, new Color(1, 1, 1), redColor, true, false),
         
        };

        List<Dialogue> dialogues23to3 = new List<Dialogue>()
        {
             new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals23_1, "UnknownCaller", string.Empty, new Color(1, 1, 1), redColor, true, false),
             new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals23_2, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues25to4 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals25_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues30to4 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals30_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        List<Dialogue> dialogues35to4 = new List<Dialogue>()
        {
            new Dialogue(new Vector3(0, -110.5f, 0), Language.Texts.Medals35_1, "Nubby1", string.Empty, new Color(1, 1, 1), redColor, true, false),
        };

        // Keys run one number ahead of the local list names, for example "NubbyDialogue2" holds
        // dialogues1. Dictionary.Add throws ArgumentException on a repeated key, so every key here
        // must be unique.
        dialogueSequences.Add("NubbyDialogue1", new DialogueSequence(dialoguesStart));
        dialogueSequences.Add("NubbyDialogue2", new DialogueSequence(dialogues1));
        dialogueSequences.Add("NubbyDialogue3", new DialogueSequence(dialogues2));
        dialogueSequences.Add("NubbyDialogue4", new DialogueSequence(dialogues3));
        dialogueSequences.Add("NubbyDialogue5", new DialogueSequence(dialogues4));
        dialogueSequences.Add("NubbyDialogue6", new DialogueSequence(dialogues5));
        dialogueSequences.Add("NubbyDialogue7", new DialogueSequence(dialogues6));
        dialogueSequences.Add("NubbyDialogue8", new DialogueSequence(dialogues7));
        dialogueSequences.Add("NubbyDialogue9", new DialogueSequence(dialogues8));
        dialogueSequences.Add("NubbyDialogue10", new DialogueSequence(dialogues9));
        dialogueSequences.Add("NubbyDialogue11", new DialogueSequence(dialogues10));
        dialogueSequences.Add("NubbyDialogue12", new DialogueSequence(dialogues11));
        dialogueSequences.Add("NubbyDialogue12_1", new DialogueSequence(dialogues12));
        dialogueSequences.Add("NubbyDialogue13", new DialogueSequence(dialogues13));
        dialogueSequences.Add("NubbyDialogue14", new DialogueSequence(dialogues14));
        dialogueSequences.Add("Championship0Dialogue", new DialogueSequence(dialoguesChampionship0));
        dialogueSequences.Add("Championship1Dialogue", new DialogueSequence(dialoguesChampionship1));
        dialogueSequences.Add("Championship2Dialogue", new DialogueSequence(dialoguesChampionship2));
        dialogueSequences.Add("Championship3Dialogue", new DialogueSequence(dialoguesChampionship3));
        dialogueSequences.Add("Championship4Dialogue", new DialogueSequence(dialoguesChampionship4));
        dialogueSequences.Add("Championship5Dialogue", new DialogueSequence(dialoguesChampionship5));
        dialogueSequences.Add("Championship6Dialogue", new DialogueSequence(dialoguesChampionship6));
        dialogueSequences.Add("NubbyDialogue15", new DialogueSequence(dialogues15));
        // "NubbyDialogue16" holds dialogues17 and "NubbyDialogue16_1" holds dialogues16; callers
        // only see the keys.
        dialogueSequences.Add("NubbyDialogue16", new DialogueSequence(dialogues17));
        dialogueSequences.Add("NubbyDialogue16_1", new DialogueSequence(dialogues16));
        dialogueSequences.Add("Medals3", new DialogueSequence(dialogues3to1));
        dialogueSequences.Add("Medals6", new DialogueSequence(dialogues6to4));
        dialogueSequences.Add("Medals8", new DialogueSequence(dialogues8to2));
        dialogueSequences.Add("Medals10", new DialogueSequence(dialogues10to4));
        dialogueSequences.Add("Medals11", new DialogueSequence(dialogues11to2));
        dialogueSequences.Add("Medals14", new DialogueSequence(dialogues14to3));
        dialogueSequences.Add("Medals17", new DialogueSequence(dialogues17to4));
        dialogueSequences.Add("Medals19", new DialogueSequence(dialogues19to2));
        dialogueSequences.Add("Medals21", new DialogueSequence(dialogues21to4));
        dialogueSequences.Add("Medals23", new DialogueSequence(dialogues23to3));
        dialogueSequences.Add("Medals25", new DialogueSequence(dialogues25to4));
        dialogueSequences.Add("Medals30", new DialogueSequence(dialogues30to4));
        dialogueSequences.Add("Medals35", new DialogueSequence(dialogues35to4));

        // Hides the inspector-assigned text and icon until a sequence starts.
        textIcon.enabled = false;
		textIconBlink = false;
		text.enabled = false;
	}

	/// <summary>
	/// Blinks the prompt icon on a timer read from Time.time. textIconBlink is turned on when a
	/// sequence starts, so the icon blinks while text is still being written as well.
	/// </summary>
	void FixedUpdate ()
	{
		if (!active) {
			return;
		}

		if (textIconBlink) {
			if (Time.time > nextBlink) {
				// Toggling rather than setting means the icon alternates visible and hidden, one
				// state per 0.5 s interval.
				textIcon.enabled = !textIcon.enabled;
				nextBlink = Time.time + timeBetweenIconBlink;
			}
		}

		if (finishedWritingText) {
		}


	}

	/// <summary>
	/// Reveals one more character, or a whole tag at once, of dialogueText. It writes the prefix up
	/// to nextChar into the Text component and marks the line finished once nextChar reaches the
	/// end. Update calls it once per frame normally, or in a loop when fast-writing.
	/// </summary>
	void updateText ()
	{
		// On an empty text this is true at the first call, so the line counts as finished without
		// showing anything.
		if (nextChar >= dialogueText.Length) {
			writingText = false;
			finishedWritingText = true;
		} else {
			char character = dialogueText [nextChar];
			// Tags are skipped whole so the shown prefix never ends inside a tag. ToUpper in
			// setupNewDialogue is why the search looks for upper-case "<COLOR".
			if (character == '<') {
				string remainingText = dialogueText.Substring (nextChar, dialogueText.Length - nextChar);
				int colorIndex = remainingText.IndexOf ("<COLOR");
				int endColorIndex = remainingText.IndexOf ("</COLOR");

				// Whichever of "<COLOR" and "</COLOR" comes first from here decides the state.
				// Example "A<COLOR=RED>BC</COLOR>D": at index 1 the opener is at 0 and the closer
				// at 13, so hasStartColor turns true. At index 14 only the closer is found, so it
				// turns false.
				if (endColorIndex >= 0 && (endColorIndex < colorIndex || colorIndex < 0)) {
					hasStartColor = false;
				} else if (colorIndex >= 0) {
					hasStartColor = true;
				}

				// If there is no '>' after the '<', IndexOf returns -1. Substring then takes zero
				// characters and nextChar does not move past the '<', so every text closes its tags.
				int indexOfEnd = remainingText.IndexOf ('>');
				// Cuts out just the tag itself, from '<' through its '>'.
				remainingText = dialogueText.Substring (nextChar, indexOfEnd + 1);

				// Example: with "<COLOR=RED>AB" and nextChar at 0, the tag is 11 characters long.
				// nextChar becomes 10, on the '>', and 11 after the increment below, so the next
				// call shows the 'A' right after the tag.
				nextChar += remainingText.Length - 1;

                // While inside an opened color tag, a closing tag is appended to the shown prefix.
                // In the example above, after 'B' the Text holds "A<COLOR=RED>B</COLOR>".
                string closingTag = string.Empty;
                if (hasStartColor && !hasEndColor) {
                    closingTag = "</COLOR>";
                }

                // The tag branch leaves nextCharTime alone, so the first character after a tag
                // waits only for the next frame.
                text.text = dialogueText.Substring (0, nextChar + 1) + closingTag;
			} else {

                string closingTag = string.Empty;
                if (hasStartColor && !hasEndColor)
                {
                    closingTag = "</COLOR>";
                }

                text.text = dialogueText.Substring(0, nextChar+1) + closingTag;        
				
    			// Fast-writing skips the delay because the loop in Update keeps calling until the
    			// line is done.
    			if(!fastWrite)
                {
                    nextCharTime = Time.time + timeBetweenChars;
                }			
			}
			// Steps past the character just shown, or past the '>' of a tag, so the next call
			// starts on the following character.
			nextChar++;
		}
	}

	/// <summary>
	/// Returns the total horizontal advance of message in the current font, as the sum of each
	/// character's CharacterInfo.advance. For example, advances of 5 and 6 for "AB" give 11.
	/// </summary>
	int CalculateLengthOfMessage (string message) {
		// If we don't do this, we might measure the length of characters that aren't in the texture yet:

		text.font.RequestCharactersInTexture(message);
		


		int totalLength = 0;
		Font font = text.font;
		CharacterInfo characterInfo = new CharacterInfo();
		
		char[] arr = message.ToCharArray();
		
		foreach(char c in arr)
		{
			// If a character has no info, GetCharacterInfo leaves characterInfo with its default
			// values, so its advance adds nothing to the total.
			font.GetCharacterInfo(c, out characterInfo);	   
			totalLength += characterInfo.advance;
		}
		
		return totalLength;
	}

	/// <summary>
	/// Handles the advance input and drives the reveal. A press while writing switches to
	/// fast-write, which the branch below finishes in the same frame. A press after the line is
	/// done moves to the next line.
	/// </summary>
	void Update ()
	{
		if (!active) {
			return;
		}

		if (writingText || finishedWritingText) {

			// Space, Return and the left mouse button all count as the same advance input.
			if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.Mouse0))
            {
				if (finishedWritingText) {
					nextDialogue ();
				} else {
					fastWrite = true;
				}
			}
		}

		// Normal pace: one updateText per frame once nextCharTime has passed.
		if (writingText && !fastWrite && !iconFastWrite) {
			if (Time.time > nextCharTime) {
				updateText ();
			}
		} else if (fastWrite) {
			// Loops until updateText reports the end of the line, so the whole remaining text
			// appears in one frame.
			while(!finishedWritingText){
				updateText();
			}
		} else if (iconFastWrite) {
			updateText();
		}

	}

	/// <summary>
	/// Ends the sequence and hands control back: it re-enables only the drag handlers that were on
	/// before, tells Tutorial.controller, then calls the callback. It does not hide the boxes;
	/// nextDialogue does that first when closeWhenDone is set.
	/// </summary>
	void deactivate()
    {
		active = false;

        if (newDragWasActive)
        {
            NewDragHandler.isEnabled = true;
        }
        if (objDragWasActive)
        {
            ObjectDragHandler.isEnabled = true;
        }

        // Tutorial.controller must exist, because this is called on every finished sequence, even
        // when a callback is given.
        Tutorial.controller.dialogueEnded();

        if(callback != null)
        {
            callback(true);
        }
	}

	/// <summary>
	/// Prepares the box for currentDialogue: it picks the single or dual box by isDual and rebinds
	/// text and textIcon to that box's children. It also replaces the portraits, moves the box to
	/// pos, sets font, size and color, and loads the localised text. updateText and nextDialogue
	/// then work through the rebound fields.
	/// </summary>
	void setupNewDialogue()
    {
        // Only dual lines replace the right portrait. On single lines the previous right portrait
        // stays under the hidden dual box, and its Animator is still switched by animatePortrait2
        // below.
        if(currentDialogue.isDual)
        {
            text = dialogueBox2.transform.Find("Text").GetComponent<Text>();
            textIcon = dialogueBox2.transform.Find("TextIcon").GetComponent<Image>();
            dialogueBox2.SetActive(true);
            dialogueBox1.SetActive(false);
            changePortraitLeft(currentDialogue.portrait);
            changePortraitRight(currentDialogue.portrait2);
            dialogueBox2.transform.position = currentDialogue.pos;
        } else
        {
            text = dialogueBox1.transform.Find("Text").GetComponent<Text>();
            textIcon = dialogueBox1.transform.Find("TextIcon").GetComponent<Image>();
            dialogueBox1.SetActive(true);
            dialogueBox2.SetActive(false);
            changePortraitLeft(currentDialogue.portrait);
            dialogueBox1.transform.position = currentDialogue.pos;
        }

        // Font is chosen per line from the current language, at a fixed size of 8.
        text.font = SpriteLoader.loader.getFont(Language.getFontForLanguage());
        text.fontSize = 8;
        // The animated side also picks the text color: left gives color1, right gives color2. If
        // both are set, the right check runs later and color2 wins. If neither is set, the
        // previous color stays.
        if (currentPortraitLeft != null)
        {
            if (currentDialogue.animatePortrait1)
            {
                currentPortraitLeft.GetComponent<Animator>().enabled = true;
                text.color = currentDialogue.color1;
            }
            else
            {
                currentPortraitLeft.GetComponent<Animator>().enabled = false;
            }
        }
        
        if (currentPortraitRight != null) {
            if (currentDialogue.animatePortrait2)
            {
                currentPortraitRight.GetComponent<Animator>().enabled = true;
                text.color = currentDialogue.color2;
            }
            else
            {
                currentPortraitRight.GetComponent<Animator>().enabled = false;
            }
        }

        // Upper-cased once here, so every tag and letter that updateText scans is upper case.
        dialogueText = Language.getText(currentDialogue.text).ToUpper();

        // Color state is cleared per line, so a tag left open in one line does not carry into the
        // next.
        hasEndColor = false;
        hasStartColor = false;
	}

	/// <summary>
	/// Shows the first line of selectedSequence and starts writing it. An empty dialogues list
	/// would throw here, because index 0 is read directly.
	/// </summary>
	void startSelectedDialogueSequence()
    {
		currentDialogue = selectedSequence.dialogues [0];
		setupNewDialogue ();

		textIcon.enabled = true;
		text.enabled = true;

		textIconBlink = true;
		// Resets the index on the copy held in selectedSequence, which nextDialogue then
		// increments.
		selectedSequence.current = 0;
		writingText = true;

		nextChar = 0;
		// The first character appears 0.1 s after the line is set up, not in the same frame.
		nextCharTime = Time.time + 0.1f;

	}

    /// <summary>
    /// Replaces the left portrait with a fresh instance of the named prefab under the current box's
    /// "PortraitLeft" holder. Names of length 2 or less spawn nothing, so the old portrait is only
    /// destroyed.
    /// </summary>
    void changePortraitLeft(string newPortrait)
    {
        Destroy(currentPortraitLeft);
        Transform leftPortraitHolder = null;
        if (currentDialogue.isDual)
        {
            leftPortraitHolder = dialogueBox2.transform.Find("PortraitLeft");
        } else
        {
            leftPortraitHolder = dialogueBox1.transform.Find("PortraitLeft");
        }

        // Instantiating with worldPositionStays false keeps the prefab's local layout relative to
        // the holder.
        if (newPortrait.Length > 2)
        {
            currentPortraitLeft = Instantiate(Resources.Load("Tutorial/Portraits/" + newPortrait), leftPortraitHolder, false) as GameObject;
        }
        
    }

    /// <summary>
    /// Replaces the right portrait from "Tutorial/Portraits/" under the current box's
    /// "PortraitRight" holder. setupNewDialogue calls it only for dual lines, whose portrait2 is
    /// non-empty.
    /// </summary>
    void changePortraitRight(string newPortrait)
    {
        Destroy(currentPortraitRight);
        Transform rightPortraitHolder = null;
        if (currentDialogue.isDual)
        {
            rightPortraitHolder = dialogueBox2.transform.Find("PortraitRight");
        }
        else
        {
            rightPortraitHolder = dialogueBox1.transform.Find("PortraitRight");
        }

        currentPortraitRight = Instantiate(Resources.Load("Tutorial/Portraits/" + newPortrait), rightPortraitHolder, false) as GameObject;

    }

	/// <summary>
	/// Runs on the advance input once a line is fully shown. It clears the shown text, then either
	/// sets up the next line of selectedSequence or, after the last one, ends the sequence through
	/// deactivate.
	/// </summary>
	void nextDialogue()
    {
		foreach (GameObject icon in icons) {
			Destroy (icon);
		}

		text.text = string.Empty;

		finishedWritingText = false;
		fastWrite = false;

		// Moving past the last index ends the sequence. For a 3-line sequence, the advance from
		// index 2 makes current 3, which is equal to Count.
		selectedSequence.current++;
		if (selectedSequence.current >= selectedSequence.dialogues.Count) {
            // With closeWhenDone false, the last line stays visible with its portraits, but
            // text.text was already cleared above.
            if (!closeWhenDone)
            {
                deactivate();
            } else
            {
                textIcon.enabled = false;
                Destroy(currentPortraitLeft);
                Destroy(currentPortraitRight);

                dialogueBox1.SetActive(false);
                dialogueBox2.SetActive(false);
                textIconBlink = false;
                text.enabled = false;

                deactivate();
            }
        } else {
			// Same reset as in startSelectedDialogueSequence: the new line starts from its first
			// character after a 0.1 s pause.
			currentDialogue = selectedSequence.dialogues [selectedSequence.current];
            setupNewDialogue();

			writingText = true;
			nextChar = 0;
			nextCharTime = Time.time + 0.1f;
		}
	}

	/// <summary>
	/// Public entry point. It stores the callback and close mode, turns both drag handlers off
	/// while remembering their states, resets all writing state, picks the sequence by key and
	/// shows its first line. Calling it during a running sequence restarts with the new key, and
	/// the remembered drag states then come from this call.
	/// </summary>
	public void startDialogueSequence(string dialoguesSequence, bool _closeWhenDone = true, Action<bool> _callback = null) {

        callback = _callback;
        closeWhenDone = _closeWhenDone;

        // Each handler's state is read before it is disabled, so deactivate can put back exactly
        // what was there.
        newDragWasActive = NewDragHandler.isEnabled;
        NewDragHandler.isEnabled = false;

        objDragWasActive = ObjectDragHandler.isEnabled;
        ObjectDragHandler.isEnabled = false;

        writingText = false;
		nextChar = 0;
		nextCharTime = 0;
		nextBlink = 0;
		textIconBlink = false;
		finishedWritingText = false;
		icons.Clear ();
		fastWrite = false;
        iconFastWrite = false;
        textIcon.enabled = false;
		text.enabled = false;

		// An unknown key throws here, after the drag handlers were already turned off.
		selectedSequence = dialogueSequences[dialoguesSequence];
		

		active = true;

		// Runs only after active is true, so Update and FixedUpdate pick up the writing and
		// blinking from the next frame.
		startSelectedDialogueSequence ();
	}

	/// <summary>
	/// A list of lines plus the index of the line on screen. As a struct it is copied on each
	/// lookup, while the list itself is shared by reference.
	/// </summary>
	public struct DialogueSequence {
		public List<Dialogue> dialogues;
		public int current;

		public DialogueSequence(List<Dialogue> _dialogues) {
			dialogues = _dialogues;
			current = 0;
		}
	}

	/// <summary>
	/// One line of dialogue: the text id, the box position, portrait names, two text colors and
	/// which portrait animates. isDual is derived from portrait2 and selects the two-portrait box.
	/// </summary>
	public struct Dialogue {
        public bool isDual;
		public Language.Texts text;
		public Vector3 pos;
        public bool animatePortrait1;
        public bool animatePortrait2;
        public string portrait;
        public string portrait2;
        public Color color1;
        public Color color2;

		/// <summary>
		/// The last two flags default to animating the left portrait only, which selects color1 for
		/// the text.
		/// </summary>
		public Dialogue(Vector3 _pos, Language.Texts _text, string _portrait, string _portrait2, Color _color1, Color _color2, bool _animatePortrait1 = true, bool _animatePortrait2 = false) {
			text = _text;
			pos = _pos;
            portrait = _portrait;
			animatePortrait1 = _animatePortrait1;
            animatePortrait2 = _animatePortrait2;
            color1 = _color1;
            color2 = _color2;

            // A non-empty second portrait name marks the line as dual. For example "Emo1" gives
            // true and string.Empty gives false; a null name would throw on Length.
            if (_portrait2.Length > 0)
            {
                isDual = true;
            } else
            {
                isDual = false;
            }
            portrait2 = _portrait2;
        }
	}
}
