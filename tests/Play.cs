using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>A player's hand on the mini-games: the winning move of each, as the screen shows it.</summary>
public static class Play
{
    static readonly int[][] Lines = { new[] { 0, 1, 2 }, new[] { 3, 4, 5 }, new[] { 6, 7, 8 }, new[] { 0, 3, 6 }, new[] { 1, 4, 7 }, new[] { 2, 5, 8 }, new[] { 0, 4, 8 }, new[] { 2, 4, 6 } };

    static string At(GameObject g) => "@" + EngineView.Path(g);

    /// <summary>Makes the winning move in a mini-game that is ready for one; false when none is.</summary>
    public static bool Win(MiniGame game)
    {
        switch (game)
        {
            case FPSMiniGame fps when fps.redGuys.Count > 0:
                Scene.Run("mouse " + At(fps.redGuys[0]) + " 0");
                return true;
            case FGMiniGame fg when fg.head.activeSelf:
                Scene.Run("mouse " + At(fg.head) + " 0");
                return true;
            case RTSMiniGame rts when rts.buttonHolder.activeSelf:
                Scene.Run("click " + At(new[] { rts.rockButtonBlue, rts.paperButtonBlue, rts.scissorButtonBlue }.Single(b => b.activeSelf)));
                return true;
            case MobaMiniGame moba when moba.signImages[0].GetComponent<Button>().enabled:
                string Sign(int i) => moba.signImages[i].GetComponent<Image>().color.a > 0 ? moba.signImages[i].GetComponent<Image>().sprite.name : null;
                int win = Enumerable.Range(0, 9).First(i => Sign(i) == null && Lines.Any(l => l.Contains(i)
                    && l.Where(j => j != i).All(j => Sign(j) != null) && l.Where(j => j != i).Select(Sign).Distinct().Count() == 1));
                Scene.Run("click " + At(moba.signImages[win]));
                return true;
        }
        return false;
    }

    /// <summary>Closes a first-play explanation if one is up.</summary>
    public static void Explained()
    {
        if (((MiniGameExplain)Engine.FindInScene(typeof(MiniGameExplain))).canvas.enabled) Scene.Run("call MiniGameExplain.close");
    }
}
