/*
 * Switches the mouse cursor texture by cursor type and pixel size, through one persistent instance
 * reached via the static controller field. Callers use either setCursor with a type or
 * setCursorSize with a size. Both end in setCursor, which records the type, picks the texture
 * field for the current size, computes a hotspot from that texture's dimensions and passes both to
 * Unity's Cursor.SetCursor. The current type and size are the shared state, so changing one
 * reapplies the other. Textures come from the inspector, one field per type and size.
 */
using UnityEngine;

public class CursorController : MonoBehaviour {
	public enum CursorType {
		REGULAR,
		DRAG,
		CROSSHAIR_RED,
		CROSSHAIR_GREEN,
		CROSSHAIR_WHITE,
		GLOVE,
		GLOVE_HIGHLIGHT
	}; 

	/// <summary>
	/// Set by the first instance to wake. Other scripts reach the cursor through it.
	/// </summary>
	public static CursorController controller;

    private Vector2 mouse;
    public bool is64;
	public Texture2D regularCursor16;
	public Texture2D regularCursor32;
	public Texture2D regularCursor48;
	public Texture2D regularCursor64;
	public Texture2D regularCursor96;
	public Texture2D dragCursor16;
	public Texture2D dragCursor32;
	public Texture2D dragCursor48;
    public Texture2D dragCursor64;
    public Texture2D dragCursor96;
	public Texture2D crossHairRedCursor16;
	public Texture2D crossHairRedCursor32;
	public Texture2D crossHairRedCursor48;
	public Texture2D crossHairRedCursor64;
    public Texture2D crossHairRedCursor96;
	public Texture2D crossHairGreenCursor16;
	public Texture2D crossHairGreenCursor32;
	public Texture2D crossHairGreenCursor48;
	public Texture2D crossHairGreenCursor64;
    public Texture2D crossHairGreenCursor96;
	public Texture2D crossHairWhiteCursor16;
	public Texture2D crossHairWhiteCursor32;
	public Texture2D crossHairWhiteCursor48;
	public Texture2D crossHairWhiteCursor64;
    public Texture2D crossHairWhiteCursor96;
	public Texture2D gloveCursor16;
	public Texture2D gloveCursor32;
	public Texture2D gloveCursor48;
	public Texture2D gloveCursor64;
    public Texture2D gloveCursor96;
	public Texture2D gloveCursorHighlight16;
	public Texture2D gloveCursorHighlight32;
	public Texture2D gloveCursorHighlight48;
	public Texture2D gloveCursorHighlight64;
    public Texture2D gloveCursorHighlight96;
	private Texture2D currentCursor;
	private int w = 32;//the default is always treated as the "regular" size
	private int h = 32;
	private Rect rect;

	private CursorType currentCursorType;

	private Vector2 normalCursorSize = new Vector2 (32, 32);
	public Vector2 regularCursorSize;

	/// <summary>
	/// Only 16, 32, 48, 64 and 96 select a texture in setCursor. It starts at 32, so the first
	/// cursor comes from the 32-pixel set.
	/// </summary>
	private int currentCursorSize = 32;


	void Awake () {
		//singleton
		if (controller == null) {			
			// Keeps the controller alive across scene loads so the cursor state persists. Any
			// later copy destroys itself, which leaves the first one as the single instance.
			DontDestroyOnLoad(gameObject);
			controller = this;
		} else {
			Destroy(gameObject);
		}
	}


	// Use this for initialization
	void Start () {
		// Applies the regular cursor at the default size of 32 once the inspector textures are
		// assigned.
		setCursor (CursorType.REGULAR);
        }
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnGUI () {
	}

	public void setCursorSize (int size) {
		// Stored before reapplying, so setCursor picks the new size's texture for whatever type is
		// showing now.
		currentCursorSize = size;
		setCursor (currentCursorType);
	}

	public void setCursor (CursorType cursorType) {
		Vector2 cursorPos = new Vector2 (0, 0);
		// Remembered so that a later size change can reapply the same type.
		currentCursorType = cursorType;
		switch (cursorType) {
			case CursorType.REGULAR:
				// A size outside the five handled values matches no branch, so currentCursor keeps
				// the texture chosen by the previous call.
				if(currentCursorSize == 96) {
					currentCursor = regularCursor96;
				} else if (currentCursorSize == 64) {
					currentCursor = regularCursor64;
				}else if(currentCursorSize == 48) {
					currentCursor = regularCursor48;
				} else if(currentCursorSize == 32) {
					currentCursor = regularCursor32;
				} else if(currentCursorSize == 16) {
					currentCursor = regularCursor16;
				}
                w = (int)regularCursorSize.x;
                h = (int)regularCursorSize.y;
                // The regular cursor's hotspot sits a quarter across and an eighth down the
                // texture rather than at its center. For a 32-pixel texture that is (8, 4), and
                // for 48 it is (12, 6). The Vector3 is converted to a Vector2, dropping z.
                cursorPos = new Vector3 (currentCursor.width/4, currentCursor.height/8, 0);
				break;
			case CursorType.DRAG:
				if(currentCursorSize ==96) {
					currentCursor = dragCursor96;
				} else if(currentCursorSize == 64) {
					currentCursor = dragCursor64;
				} else if(currentCursorSize == 48) {
					currentCursor = dragCursor48;
				} else if(currentCursorSize == 32) {
					currentCursor = dragCursor32;
				} else if(currentCursorSize == 16) {
					currentCursor = dragCursor16;
				}
                w = (int)normalCursorSize.x;
                h = (int)normalCursorSize.y;
                // Drag, crosshair and glove cursors all use the texture center as their hotspot,
                // for example (16, 16) for 32 pixels or (24, 24) for 48.
                cursorPos = new Vector2 (currentCursor.width / 2, currentCursor.height / 2);
				break;
			case CursorType.CROSSHAIR_RED:
				if(currentCursorSize == 96) {
					currentCursor = crossHairRedCursor96;
				} else if (currentCursorSize == 64) {
					currentCursor = crossHairRedCursor64;
				} else if(currentCursorSize == 48) {
					currentCursor = crossHairRedCursor48;
				} else if(currentCursorSize == 32) {
					currentCursor = crossHairRedCursor32;
				} else if(currentCursorSize == 16) {
					currentCursor = crossHairRedCursor16;
				}
                    w = (int)normalCursorSize.x;
                    h = (int)normalCursorSize.y;
                    cursorPos = new Vector2 (currentCursor.width / 2, currentCursor.height / 2);
				break;
			case CursorType.CROSSHAIR_GREEN:
				if(currentCursorSize == 96) {
					currentCursor = crossHairGreenCursor96;
				} else if (currentCursorSize == 64) {
					currentCursor = crossHairGreenCursor64;
				} else if(currentCursorSize == 48) {
					currentCursor = crossHairGreenCursor48;
				} else if(currentCursorSize == 32) {
					currentCursor = crossHairGreenCursor32;
				} else if(currentCursorSize == 16) {
					currentCursor = crossHairGreenCursor16;
				}
                    w = (int)normalCursorSize.x;
                    h = (int)normalCursorSize.y;
                    cursorPos = new Vector2 (currentCursor.width / 2, currentCursor.height / 2);
				break;
			case CursorType.CROSSHAIR_WHITE:
				if(currentCursorSize == 96) {
					currentCursor = crossHairWhiteCursor96;
				} else if (currentCursorSize == 64) {
					currentCursor = crossHairWhiteCursor64;
				} else if(currentCursorSize == 48) {
					currentCursor = crossHairWhiteCursor48;
				} else if(currentCursorSize == 32) {
					currentCursor = crossHairWhiteCursor32;
				} else if(currentCursorSize == 16) {
					currentCursor = crossHairWhiteCursor16;
				}
                    w = (int)normalCursorSize.x;
                    h = (int)normalCursorSize.y;
                    cursorPos = new Vector2 (currentCursor.width / 2, currentCursor.height / 2);
				break;
			case CursorType.GLOVE:
				if(currentCursorSize == 96) {
					currentCursor = gloveCursor96;
				} else if (currentCursorSize == 64) {
					currentCursor = gloveCursor64;
				} else if(currentCursorSize == 48) {
					currentCursor = gloveCursor48;
				} else if(currentCursorSize == 32) {
					currentCursor = gloveCursor32;
				} else if(currentCursorSize == 16) {
					currentCursor = gloveCursor16;
				}
                    w = (int)normalCursorSize.x;
                    h = (int)normalCursorSize.y;
                    cursorPos = new Vector2 (currentCursor.width / 2, currentCursor.height / 2);
				break;
			case CursorType.GLOVE_HIGHLIGHT:
				if(currentCursorSize == 96) {
					currentCursor = gloveCursorHighlight96;
				} else if (currentCursorSize == 64) {
					currentCursor = gloveCursorHighlight64;
				} else if(currentCursorSize == 48) {
					currentCursor = gloveCursorHighlight48;
				} else if(currentCursorSize == 32) {
					currentCursor = gloveCursorHighlight32;
				} else if(currentCursorSize == 16) {
					currentCursor = gloveCursorHighlight16;
				}
                    w = (int)normalCursorSize.x;
                    h = (int)normalCursorSize.y;
                    cursorPos = new Vector2 (currentCursor.width / 2, currentCursor.height / 2);
				break;
		}

		// ForceSoftware makes Unity draw the cursor itself instead of using the hardware cursor.
		// The hotspot is measured in texture pixels from the top-left corner.
		Cursor.SetCursor (currentCursor, cursorPos, CursorMode.ForceSoftware);
	}
}
