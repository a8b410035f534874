/*
 * Runs the day–night clock and its ambient audio. Update advances Game.current.timeOfDay unless
 * the game is paused or the tutorial is enabled. From _switchToNight onward it calls setNight
 * every frame. At _dayDuration it calls setDay and wraps the clock to 0. Those calls set the
 * sunset and sunrise flags, which FixedUpdate uses to fade every NightTile's opacity step by step.
 * They also swap between a random day track and looped cricket and night tracks. Each AudioSource
 * is created once through SoundController and then reused with Play and Stop.
 */
using System.Collections.Generic;
using UnityEngine;

public class NightHandler : MonoBehaviour {

    public static NightHandler controller;

    public List<NightTile> nightTiles = new List<NightTile>();

    /// <summary>
    /// Current overlay alpha shared by both fades: 0 is full day and 1 is full night.
    /// </summary>
    private float opacity = 0;

    public float transitionLength = 10f;

    private float opacityChange = 0f;

    public bool sunset = false;
    public bool sunrise = false;
    /// <summary>
    /// With these defaults a cycle lasts 600 s, and night runs from 420 s to 600 s.
    /// </summary>
    public float _dayDuration = 600f;
    public float _switchToNight = 420f;

    /// <summary>
    /// Day tracks keyed by name, so each AudioSource is created at most once.
    /// </summary>
    Dictionary<string, AudioSource> houseDaySounds = new Dictionary<string, AudioSource>();
    AudioSource cricketSound;
    AudioSource nightSound;
    AudioSource currentDaySound;


    void Awake()
    {
        if (controller == null)
        {
            controller = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Night sounds are paused, but day tracks are stopped, so unpauseSounds restarts the day track
    /// from its beginning.
    /// </summary>
    public void pauseAllSounds() {

        if (cricketSound)
        {
            cricketSound.Pause();
        }
        if (nightSound)
        {
            nightSound.Pause();
        }

        foreach (KeyValuePair<string, AudioSource> sound in houseDaySounds)
        {
            sound.Value.Stop();
        }
    }

    public void unpauseSounds()
    {
        if (Game.current.timeOfDay < _switchToNight)
        {
            currentDaySound.Play();
        }
        else {
            playNightSounds();
        }
    }


    // Use this for initialization
    void Start () {
        // Per-step fade amount. Example: transitionLength 10 gives 1/600, so a full fade takes 600
        // FixedUpdate steps, which is 10 s at 60 steps per second.
        opacityChange = 1f / (transitionLength * 60f);

        startDayTrack();
    }	
	
	/// <summary>
	/// Called every frame of the night. The isPlaying guard means the sound switch happens only on
	/// the first call.
	/// </summary>
	public void setNight() {

        if (!nightSound || !nightSound.isPlaying) {
            currentDaySound.Stop();
            playNightSounds();
        }

        sunset = true;
        sunrise = false;
    }

    /// <summary>
    /// The first call creates looped sources through startSound(name, true); later calls replay the
    /// cached ones.
    /// </summary>
    void playNightSounds() {

        if (cricketSound != null)
        {
            cricketSound.Play();
        }
        else {
            cricketSound = SoundController.controller.startSound("Loop_Cricket", true);
        }
        if (nightSound != null)
        {
            nightSound.Play();
        }
        else {
            nightSound = SoundController.controller.startSound("House_TrackNight", true);
        }
    }

	/// <summary>
	/// Called when the clock wraps. If no day track is playing, the night sources are stopped and a
	/// fresh random day track is started.
	/// </summary>
	public void setDay() {

        if (!currentDaySound || !currentDaySound.isPlaying) {

            cricketSound.Stop();
            nightSound.Stop();

            startDayTrack();
        }


        sunset = false;
        sunrise = true;
    }

    void startDayTrack() {
        // Unity's integer Random.Range excludes the maximum, so rand is 1, 2 or 3. Example: 2
        // selects "House_Track2".
        int rand = Random.Range(1, 4);

        if (houseDaySounds.ContainsKey("House_Track" + rand)) {
            houseDaySounds["House_Track" + rand].Play();
        }
        else {
            houseDaySounds["House_Track" + rand] = SoundController.controller.startSound("House_Track" + rand, true);
        }

        currentDaySound = houseDaySounds["House_Track" + rand];
    }


    public void resetNightTiles() {
        foreach (NightTile tile in nightTiles) {
            tile.setWithoutRoom();
        }
    }
	// Update is called once per frame
	void Update () {

        // The clock is frozen while paused or during the tutorial.
        if (GameController.controller.gamePaused || Tutorial.enabled)
            return;

        Game.current.timeOfDay += Time.deltaTime;

        // Example with defaults: at 419.9 nothing happens, from 420 setNight runs each frame, and
        // on reaching 600 setDay runs and the clock is set to 0. Any overshoot past 600 is dropped
        // rather than carried over.
        if (Game.current.timeOfDay >= _dayDuration) {
            setDay();
            Game.current.timeOfDay = 0;
        } else if (Game.current.timeOfDay >= _switchToNight)
        {
            setNight();
        }

    }

    /// <summary>
    /// Each step moves opacity by opacityChange toward 1 during sunset or toward 0 during sunrise,
    /// and pushes the value to every tile. Once the value has passed its bound, the next step
    /// clamps it, clears the flag and returns without updating tiles.
    /// </summary>
    void FixedUpdate() {
        if (sunset)
        {
            if (opacity > 1)
            {
                opacity = 1;
                sunset = false;
                return;
            }

            opacity += opacityChange;

            foreach (NightTile tile in nightTiles)
            {
                tile.setOpacity(opacity);
            }
        }

        if (sunrise)
        {
            if (opacity < 0)
            {
                opacity = 0;
                sunrise = false;
                return;
            }

            opacity -= opacityChange;

            foreach (NightTile tile in nightTiles)
            {
                tile.setOpacity(opacity);
            }
        }
    }
}
