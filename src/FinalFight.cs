/*
 * Drives the final points race. startFinalFight resets the bars and chairs, plays the first track
 * and a dialogue, then the countdown, and realStart raises started four seconds later. While
 * started and not paused, FixedUpdate launches mini games for random idle players, and miniGameWon
 * adds points for each win. Reaching half the target in phase 1 pauses the race and hands over to
 * Tutorial scene 1. startFinalFightPhase2 unpauses it, lets enemy points climb every tick and
 * pulses the vignette. Whichever side reaches pointsToWin first ends the fight: a win leads to
 * dialogue and the missile screen, a loss to scene 3.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class FinalFight: MonoBehaviour {

    public static FinalFight controller;

    public MissileUI missileUI;
    public GameObject credits;
    public Canvas canvas;

    public Image nubbyIcon;
    public Image ssNubbyIcon;
    public Image enemyIcon;
    public Image nubbyBar;
    public Image enemyBar;
    public GameObject nubbyChair;
    public GameObject snubbyChair;

    public Image vignetteImage;
    public float vignetteMax;
    public float vignetteMin;
    public float vignetteSpeed;

    public GameObject countdownAnimation;

    public List<Transform> rigs;

    public bool started = false;

    private bool paused = false;
    private float enemyPoints;
    private float playerPoints;
    public float pointsToWin = 1000;
    public float playerPointsPerMiniGame = 10;
    private float enemyPointsPerTick;

    private bool fadeOutSound = false;
    private bool fadeInVignette = false;
    private bool fadeOutVignette = false;

    AudioSource sound;
    AudioSource sound2;

    private int phase = 1;
    List<Player> players = new List<Player>();

    /// <summary>
    /// Keeps the first instance as controller and destroys the object of any later duplicate.
    /// </summary>
    private void Awake() {
        if (controller == null) {
            controller = this;
        } else {
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    private void Start() {
        // Sixteen Player slots that mini games are started for. spawnMiniGame indexes rigs with
        // the same index, so rigs needs at least 16 entries.
        for (int i = 0; i < 16; i++) {
            players.Add(new Player());
        }
    }

    private void FixedUpdate() {

        // This runs before the started check, so the first track keeps fading while the race is
        // paused. At 0.02 per tick, full volume fades out in about 49 ticks.
        if (fadeOutSound) {
            float vol = sound.volume;
            sound.volume = vol - 0.02f;
            if (sound.volume <= 0.02f) {
                fadeOutSound = false;
                sound.Stop();

            }
        }

        if (started == false || paused == true) {
            return;
        }


        // A 4 in 100 chance per tick (96 to 99 out of 0 to 99) to try a mini game; nothing happens
        // if the chosen player is busy.
        if (UnityEngine.Random.Range(0, 100) > 95) {
            spawnMiniGame();
        }

        // Enemy points grow only in phase 2: at 0.45 per tick, a target of 1000 takes about 2223
        // ticks.
        if (phase == 2) {
            enemyPoints += enemyPointsPerTick;
            enemyBar.fillAmount = enemyPoints / pointsToWin;
        }

        // The player is checked first, so if both sides reach the target on the same tick the
        // fight is won.
        if (playerPoints >= pointsToWin) {
            win();
        } else if (enemyPoints >= pointsToWin) {
            loss();
        }

        // The vignette ping-pongs between vignetteMin and vignetteMax by vignetteSpeed per tick.
        // When the fade-in reaches the max, the fade-out block below runs in the same tick and at
        // once steps back down.
        if (fadeInVignette == true) {
            float alpha = vignetteImage.color.a;
            alpha += vignetteSpeed;
            if (alpha >= vignetteMax) {
                alpha = vignetteMax;
                fadeInVignette = false;
                fadeOutVignette = true;
            }
            vignetteImage.color = new Color(1, 1, 1, alpha);
        }

        if (fadeOutVignette == true) {
            float alpha = vignetteImage.color.a;
            alpha -= vignetteSpeed;
            if (alpha <= vignetteMin) {
                alpha = vignetteMin;
                fadeInVignette = true;
                fadeOutVignette = false;
            }
            vignetteImage.color = new Color(1, 1, 1, alpha);
        }
    }


    private void win() {
        sound2.Stop();
        started = false;
        // Marks the game as beaten and grants WorldPeace only once. showMissileUI is passed as the
        // callback of NubbyDialogue16.
        Game.current.gameBeaten = true;
        MiniGameController.controller.stopAllMiniGames();
        if (Game.current.achievements[Achievements.Award.WorldPeace] == false) {
            Achievements.registerAchievement(Achievements.Award.WorldPeace);
        }
        DialogueController.controller.startDialogueSequence("NubbyDialogue16", true, showMissileUI);
    }

    private void loss() {
        sound2.Stop();
        started = false;
        MiniGameController.controller.stopAllMiniGames();
        fireMissileLose();
    }

    public void activateSuperNubby() {
        nubbyChair.SetActive(false);
        snubbyChair.SetActive(true);
        snubbyChair.GetComponent<Animator>().enabled = true;
    }

    public void startFinalFight() {
        NightHandler.controller.pauseAllSounds();
        fadeOutSound = false;
        sound = SoundController.controller.startSound("FinalFight_Track1");
        vignetteImage.enabled = false;
        fadeInVignette = false;
        fadeOutVignette = false;
        snubbyChair.SetActive(false);
        nubbyChair.SetActive(true);
        nubbyChair.GetComponent<Animator>().enabled = false;


        playerPoints = 0;
        enemyPoints = 0;
        enemyBar.fillAmount = 0;
        nubbyBar.fillAmount = 0;
        ssNubbyIcon.enabled = false;
        enemyIcon.enabled = false;

        Game.current.atHouseFight = true;
        canvas.enabled = true;

        phase = 1;
        // Phase 1 starts here, and the countdown runs from the dialogue's callback.
        DialogueController.controller.startDialogueSequence("NubbyDialogue15", true, doCountDown);
    }

    private void doCountDown(bool p) {
        SoundController.controller.playSound("TournamentCount");
        nubbyChair.GetComponent<Animator>().enabled = true;
        snubbyChair.GetComponent<Animator>().enabled = true;
        // Dragging is disabled for the fight. The countdown clip plays while Invoke waits 4 s and
        // then calls realStart by name.
        NewDragHandler.isEnabled = false;
        ObjectDragHandler.isEnabled = false;
        countdownAnimation.GetComponent<Animator>().enabled = true;
        countdownAnimation.GetComponent<Image>().enabled = true;
        countdownAnimation.GetComponent<Animator>().Play("Countdown");
        Invoke("realStart", 4);
    }

    private void realStart() {
        started = true;
        // Points are zeroed again here, so any win reported before the countdown ends does not
        // count.
        playerPoints = 0;
    }

    public void startFinalFightPhase2() {

        sound2 = SoundController.controller.startSound("Loop_SSJNubby");
        phase = 2;
        Game.current.hasPlayedFinalFight = true;
        snubbyChair.SetActive(true);
        snubbyChair.GetComponent<Animator>().enabled = true;

        nubbyChair.SetActive(false);
        ssNubbyIcon.enabled = true;
        enemyIcon.enabled = true;

        paused = false;
        // Sets a fixed enemy rate for phase 2. Clearing paused here resumes the race that
        // miniGameWon halted.
        enemyPointsPerTick = 0.45f;
        fadeInVignette = true;
        vignetteImage.enabled = true;
    }

    public void miniGameWon() {
        playerPoints += playerPointsPerMiniGame;

        nubbyBar.fillAmount = playerPoints / pointsToWin;

        // Halfway trigger: with the defaults of 1000 and 10, the 50th win pauses the race, stops
        // all mini games and starts Tutorial scene 1.
        if (phase == 1 && playerPoints >= pointsToWin / 2) {
            paused = true;
            MiniGameController.controller.stopAllMiniGames();
            Tutorial.controller.startFinalFightScene(1);
        }
    }

    public void stopFinalFightFirstSound() {
        fadeOutSound = true;
    }

    public void spawnMiniGame() {
        int playerIndex = UnityEngine.Random.Range(0, players.Count);
        Player player = players[playerIndex];
        if (player.inMiniGame) {
            return;
        }
        // The type is drawn uniformly over every GameType value by a fresh System.Random, seeded
        // from the shared globalRand, which each call advances three times.
        Array types = Enum.GetValues(typeof(Utils.GameType));
        Utils.globalRand.Next();
        Utils.globalRand.Next();
        int seed = Utils.globalRand.Next();
        System.Random randomNumber = new System.Random(seed);

        Utils.GameType gameType = (Utils.GameType)types.GetValue(randomNumber.Next(types.Length));
        MiniGameController.controller.startMiniGame(gameType, player, rigs[playerIndex].position);
    }

    // Should only be called when Nubby wins
    private void showMissileUI(bool p) {
        missileUI.show();
    }

    public void showGameOver() {
        AlertUI.controller.showAlert("GAME OVER - You'll have to try again", tryAgain);
    }

    /// <summary>
    /// A retry restarts from startFinalFight; declining only hides the canvas.
    /// </summary>
    private void tryAgain(bool retry) {
        if (retry) {
            startFinalFight();
        } else {
            canvas.enabled = false;
        }
    }

    public void close() {
        canvas.enabled = false;
        started = false;
    }

    public void showCredits() {
        credits.SetActive(true);
    }

    public void fireMissileWin() {
        Tutorial.controller.startFinalFightScene(2);
    }

    private void fireMissileLose() {
        Tutorial.controller.startFinalFightScene(3);
    }
}
