/*
 * Runs an automated contest: chosen players leave the map for a timed countdown, then get a star
 * result. startAutomated or startAutomatedFromSave detaches each player from its slot object and
 * tile, hides it, records its name and creates a timer under the location button. Each start then
 * schedules countTimeDown one second later. countTimeDown reschedules itself every second, updates
 * the timer and the players' portraits, and at zero hands over to endAutomated, which rolls stars
 * from starChances, grants medals, shows the result and brings the players back. ContestInfo
 * carries the run state that a saved game feeds back into startAutomatedFromSave.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Utils;

/// <summary>
/// Holds the same run-state fields as Contest, so a running contest can be serialized and later
/// resumed.
/// </summary>
[System.Serializable]
public class ContestInfo
{
  public Contest.ContestID contestID;

  /// <summary>
  /// Remaining seconds of the countdown, decremented once per tick.
  /// </summary>
  public int timeLeft;
  public float startTime;
  public bool contestStarted;
  public List<float> starChances;
  public List<string> players;
  public bool unlocked;
}

public class Contest : MonoBehaviour {

  public enum ContestID{
    Johannesburg,
    Baghdad,
    Nairobi,
    Lagos,
    Capetown,
    Istanbul,
    Rome,
    Jerusalem,
    Madrid,
    Cairo,
    Tehran,
    NewDelhi,
    Mumbai,
    Bengaluru,
    KualaLumpur,
    Jakarat,
    Bangkok,
    Dubai,
    Sydney,
    Kyiv,
    Warsaw,
    StPetersburg,
    London,
    Stockholm,
    Moscow,
    Berlin,
    Paris,
    Houston,
    Bogota,
    MexicoCity,
    BuenosAires,
    SaoPaulo,
    SanFrancisco,
    NewYorkCity,
    Beijing,
    Osaka,
    Taiwan,
    Shanghai,
    Seoul,
    Tokyo,
    KimPhase1,
    KimPhase2,
    KimFinal,
    StarterIslandChamp,
    StarterIslandAuto
  }
  public ContestID contestID;

  public bool automated;

  public string dialogue;
  public string trophyName;
  public string baseMedalName;
  public string contestLocationSprite;
  public List<GameType> gameTypes = new List<GameType>();

  public int pointsToWin;
  public float star1Level;
  public float star2Level;
  public float star3Level;
  public int contestDuration;
  public int contestCost;
  public int enemyPointsPerTick;

  public int moneyReward1;
  public int moneyReward2;
  public int moneyReward3;
  public int fameReward1;
  public int fameReward2;
  public int fameReward3;
  public int fameLoss;
  public List<Unlocks> unlocks = new List<Unlocks>();
  public List<Unlocks> additionalUnlocks = new List<Unlocks>();

  public int fameToUnlock;
  public int medalsToUnlock;

  public int timeLeft;
  public float startTime;
  public bool contestStarted;
  public List<float> starChances;
  /// <summary>
  /// Player names are keys into GameController.players and Game.current.players. Each start method
  /// clears this list before filling it.
  /// </summary>
  public List<string> players = new List<string>();

  public LocationButton locationButton;

  public int cutscene;
  public bool unlocked;

  /// <summary>
  /// Created by either start method and destroyed when the countdown reaches zero; countTimeDown
  /// writes the time text into its TimeText child.
  /// </summary>
  GameObject contestTimer;


  void Start () {

  }

  /// <summary>
  /// Invoked by name one second apart. While autoContestsPaused is set, it only re-invokes itself
  /// without decrementing, so the countdown stops but keeps polling.
  /// </summary>
  void countTimeDown() {
    if(GameController.controller.autoContestsPaused){
      Invoke("countTimeDown", 1f);
      return;
    }
    timeLeft--;
    if(timeLeft <= 0){
      Destroy(contestTimer);
      endAutomated();
    } else {
      // The minutes come from integer division. For example, timeLeft 125 gives 2 minutes and 125
      // - 120 = 5 seconds, padded to "2:05".
      int currentMinutes = (int) Mathf.Floor(timeLeft) / 60;
      string minuteString = currentMinutes.ToString();
      int seconds = timeLeft - (currentMinutes * 60);
      string secondString = seconds.ToString();
      if(seconds < 10){
        secondString = "0" + seconds.ToString();
      }
      string timeText = minuteString + ":" + secondString;
      contestTimer.transform.Find("TimeText").GetComponent<Text>().text = timeText;
      foreach(string name in players){
        Player p = GameController.players[name].GetComponent<Player>();
        // Skips names whose object has no Player component instead of failing on it.
        if(p == null){ continue; }
        p.updatePortraitAwayTimer(timeText);
      }
      Invoke("countTimeDown", 1f);
    }
  }

  /// <summary>
  /// Does nothing when the saved player list is null, so no timer is created. Otherwise it resumes
  /// from the saved timeLeft and startTime instead of contestDuration.
  /// </summary>
  public void startAutomatedFromSave(ContestInfo contestInfo){
    if(contestInfo.players == null){
      return;
    }
    players.Clear();
    int mins = (int) Mathf.Floor(contestInfo.timeLeft) / 60;
    string minuteString = mins.ToString();
    int seconds = contestInfo.timeLeft - (mins * 60);
    string secondString = seconds.ToString();
    if(seconds < 10){
      secondString = "0" + seconds.ToString();
    }
    string timeText = minuteString + ":" + secondString;
    foreach(string name in contestInfo.players){
      Player p = GameController.players[name].GetComponent<Player>();
      if(p == null){ continue; }
      p.inTournament = true;
      // The player is detached from its slot object and tile before it is hidden, so neither keeps
      // pointing at an inactive player.
      if(p.playerAtObject != null){
        p.playerAtObject.GetComponent<SlotObject>().removePlayer(p.gameObject);
      }
      if(p.placedOnTile != null){
        p.placedOnTile.GetComponent<Tile>().playerAtTile = null;
        p.GetComponent<Player>().placedOnTile = null;
      }
      p.playerAtObject = null;
      p.removedFromSlot();
      p.gameObject.SetActive(false);
      p.setAway(timeText);
      players.Add(p.playerInfo.name);
    }
    starChances = contestInfo.starChances;
    startTime = contestInfo.startTime;
    timeLeft = contestInfo.timeLeft;
    contestStarted = true;
    Invoke("countTimeDown", 1f);

    contestTimer = Instantiate(Resources.Load("UI/ContestTimer") as GameObject, locationButton.transform, false);
    contestTimer.transform.Find("TimeText").GetComponent<Text>().text = timeText;
  }

  /// <summary>
  /// A fresh start runs the timer from contestDuration; 90 seconds shows as "1:30". endAutomated
  /// reads indexes 0 to 2 of _starChances, so the list needs at least three entries.
  /// </summary>
  public void startAutomated(List<float> _starChances, List<Player> _players){
    players.Clear();
    int mins = (int) Mathf.Floor(contestDuration) / 60;
    string minuteString = mins.ToString();
    int seconds = contestDuration - (mins * 60);
    string secondString = seconds.ToString();
    if(seconds < 10){
      secondString = "0" + seconds.ToString();
    }
    string timeText = minuteString + ":" + secondString;
    foreach(Player player in _players){
      // Null entries are skipped and are not added to players.
      if(player == null){ continue; }
      player.inTournament = true;
      if(player.playerAtObject != null){
        player.playerAtObject.GetComponent<SlotObject>().removePlayer(player.gameObject);
      }
      if(player.placedOnTile != null){
        player.placedOnTile.GetComponent<Tile>().playerAtTile = null;
        player.GetComponent<Player>().placedOnTile = null;
      }
      player.playerAtObject = null;
      player.removedFromSlot();
      player.gameObject.SetActive(false);
      player.setAway(timeText);
      players.Add(player.playerInfo.name);
    }
    starChances = _starChances;
    // Time.time records when the contest began; the countdown itself runs on timeLeft.
    startTime = Time.time;
    timeLeft = contestDuration;
    contestStarted = true;
    Invoke("countTimeDown", 1f);

    contestTimer = Instantiate(Resources.Load("UI/ContestTimer") as GameObject, locationButton.transform, false);
    contestTimer.transform.Find("TimeText").GetComponent<Text>().text = timeText;
  }

  void endAutomated(){
    contestStarted = false;
    WorldMapController.controller.setTournamentEnded(contestID);
    int starReward = 0;
    // The highest nonzero chance decides the range. With chances[2] above zero, the result is only
    // 3 or 2. Random.Range(0,100) gives 0 to 99, so a chance of 0.5 passes on 0 to 49, which is 50
    // out of 100 rolls.
    if(starChances[2] > 0f){
      if(Random.Range(0, 100) < starChances[2] * 100f){
        starReward = 3;
      } else {
        starReward = 2;
      }
    } else if(starChances[1] > 0f) {
      if(Random.Range(0, 100) < starChances[1] * 100f){
        starReward = 2;
      } else {
        starReward = 1;
      }
    } else if(Random.Range(0, 100) < starChances[0] * 100f) {
      starReward = 1;
    } else {
      starReward = 0;
    }
    // StarterIslandAuto always awards three stars, whatever the roll.
    if(contestID == ContestID.StarterIslandAuto){
      starReward = 3;
    }
    // Any result of one star or more marks this contest's medal for every player who took part.
    if(starReward > 0){
      foreach(string name in players){
        Game.current.players[name].medals[contestID] = true;
      }
      WinFailUI.controller.showAutoWin(this, starReward);
    } else {
      WinFailUI.controller.showLose(this, true);
    }
    // The players are reactivated and put back on their portraits whether the contest was won or
    // lost.
    foreach(string name in players){
      Player p = GameController.players[name].GetComponent<Player>();
      if(p == null){ continue; }
      p.inTournament = false;
      p.gameObject.SetActive(true);
      p.placeOnPortrait();
    }
  }
}
