using UnityEngine;

public class MiniGame : MonoBehaviour {
    public bool cursorInGame;
    public Player player;
    public Utils.GameType gameType;
    // Start is called before the first frame update
    void Start () {}

    // Update is called once per frame
    void Update () {}

    /// <summary>
    /// Does nothing here; subclasses override it to react when their intro ends.
    /// </summary>
    public virtual void introFinished () { }
}
