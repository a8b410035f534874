using UnityEngine;
using UnityEngine.UI;

public class RemoveThis : MonoBehaviour {

    public Text text;

    /// <summary>
    /// Adds one fame point, but only while a game is loaded.
    /// </summary>
    public void updateFame() {
        if(Game.current != null)
            Game.current.fame = Game.current.fame + 1; 
    }

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Refreshes the fame label on every physics step while a game is loaded.
    /// </summary>
    void FixedUpdate() {
        if(Game.current != null)
            text.text = "Fame: " + Game.current.fame;
    }
}
