/*
 * Plays named clips taken from the sprite loader, applying per-name volume levels and the options
 * menu's music and sound effect switches. playSound keeps one reusable AudioSource per name, while
 * startSound adds a new source on every call and hands it to the caller. Sources for names marked
 * as music are also recorded, so their volume can be zeroed or restored together. Levels exist
 * only for loaded clips: init gives each a level of 1, and updateSoundVolume changes only names
 * already present.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundController : MonoBehaviour
{
	public static SoundController controller;
	/// <summary>
	/// Holds one source per name. playSound fills it and stopSound uses it; sources from startSound
	/// are not entered here.
	/// </summary>
	private Dictionary<string, AudioSource> soundsPlaying;
	public Dictionary<string, float> soundLevels;
	/// <summary>
	/// Names treated as music. updateSoundVolume can add to this set but never removes a name.
	/// </summary>
	public Dictionary<string, bool> isMusic;
	/// <summary>
	/// Keyed by source rather than by name, so several sources for the same music name can be held
	/// at once.
	/// </summary>
	public Dictionary<AudioSource, string> music;

	// Use this for initialization
	public SoundController ()
	{
		soundsPlaying = new Dictionary<string, AudioSource> ();
		soundLevels = new Dictionary<string, float> ();
		isMusic = new Dictionary<string, bool> ();
		isMusic.Add ("TitleScreenLoop", true);
		isMusic.Add ("NorthKoreanGameTrailerMusic_6", true);
		isMusic.Add ("House_Track1", true);
		isMusic.Add ("House_Track2", true);
		isMusic.Add ("House_Track3", true);
		isMusic.Add ("House_TrackNight", true);
		isMusic.Add ("Loop_Cricket", true);
		isMusic.Add ("artist-beach-faded", true);
		isMusic.Add ("CrowdLoop", true);
		music = new Dictionary<AudioSource, string> ();
	}

	void Awake ()
	{	
		// The first instance becomes the shared controller; any later one destroys its whole
		// GameObject.
		if (controller == null) {
			controller = this;
		} else { 
			Destroy (this.gameObject);
		}
	}
	
	/// <summary>
	/// Each call is ignored with a log message unless init has already entered that name, so these
	/// levels only take effect if the sounds were loaded before this runs.
	/// </summary>
	void Start ()
	{
		//set all initial volumes here

        updateSoundVolume ("AutomatedTournamentFail", 0.5f);
        updateSoundVolume ("AutomatedTournamentWin", 0.25f);
        updateSoundVolume ("BegAlert", 0.5f);
        updateSoundVolume ("BegClick", 0.3f);
        updateSoundVolume ("BegClick1", 0.5f);
        updateSoundVolume ("BegClick2", 0.4f);
        updateSoundVolume ("BegClick3", 0.4f);
        updateSoundVolume ("BegClick4", 0.35f);
        updateSoundVolume ("BegClick5", 0.3f);
        updateSoundVolume ("BonusReward", 0.5f);
        updateSoundVolume ("BuyStationFighting", 0.6f);
        updateSoundVolume ("BuyStationFPS", 0.8f);
        updateSoundVolume ("BuyStationMOBA", 0.8f);
        updateSoundVolume ("BuyStationRTS", 0.6f);
        updateSoundVolume ("ChallengeAccept", 0.25f);
        updateSoundVolume ("ChallengeAppear", 0.6f);
        updateSoundVolume ("ChallengeFail", 0.2f);
        updateSoundVolume ("ChallengePlace_Pickup", 0.6f);
        updateSoundVolume ("ChallengeWin", 0.15f);
        updateSoundVolume ("ChampionshipFail", 0.5f);
        updateSoundVolume ("ChampionshipSurrender", 0.5f);
        updateSoundVolume ("ChampionshipWin", 0.5f);
        updateSoundVolume ("Cinematic_HouseHalfway", 1f);
        updateSoundVolume ("Cinematic_HouseIfLose", 1f);
        updateSoundVolume ("Cinematic_HouseIfWin", 1f);
        updateSoundVolume ("Cinematic_Intro-Scene", 0.8f);
        updateSoundVolume ("Cinematic_KimDefeated", 1f);
        updateSoundVolume ("Cinematic_KimScene1", 0.9f);
        updateSoundVolume ("Cinematic_KimScene2", 0.5f);
        updateSoundVolume ("Cinematic_KimScene3", 1f);
        updateSoundVolume ("Cinematic_KimScene4", 1f);
        updateSoundVolume ("Cinematic_KimScene5Trump1", 0.5f);
        updateSoundVolume ("Cinematic_KimScene6", 1f);
        updateSoundVolume ("Cinematic_PostNKWin", 1f);
        updateSoundVolume ("CrowdLoop", 0.5f);
        updateSoundVolume ("FinalFight_Track1", 0.55f);
        updateSoundVolume ("Hire", 0.8f);
        updateSoundVolume ("House_Track1", 0.275f);
        updateSoundVolume ("House_Track2", 0.35f);
        updateSoundVolume ("House_Track3", 0.3f);
        updateSoundVolume ("House_TrackNight", 0.7f);
        updateSoundVolume ("HouseExpansion", 0.4f);
        updateSoundVolume ("IntroScene", 1f);
        updateSoundVolume ("ItemPickup", 0.5f);
        updateSoundVolume ("ItemPlace", 0.4f);
        updateSoundVolume ("ItemPlace2", 0.4f);
        updateSoundVolume ("KO", 0.45f);
        updateSoundVolume ("Loop_Cricket", 0.3f);
        updateSoundVolume ("Loop_SSJNubby", 0.15f);
        updateSoundVolume ("artist-beach-faded", 0.3f);
        updateSoundVolume ("MapClose", 0.6f);
        updateSoundVolume ("MapOpen", 0.4f);
        updateSoundVolume ("MaxSkill", 0.4f);
        updateSoundVolume ("MenuClose", 0.8f);
        updateSoundVolume ("MenuOpen", 0.6f);
        updateSoundVolume ("MenuSelect", 0.5f);
        updateSoundVolume ("MinigameAppear", 0.3f);
        updateSoundVolume ("MinigameLose", 0.6f);
        updateSoundVolume ("MinigameOpen", 0.6f);
        updateSoundVolume ("MinigameWin", 0.5f);
        updateSoundVolume ("NetCafeLoop", 0.75f);
        updateSoundVolume ("NewRegion", 0.3f);
        updateSoundVolume ("NorthKoreanGameTrailerMusic_6", 0.2f);
        updateSoundVolume ("NotEnoughCash", 0.25f);
        updateSoundVolume ("OldFolksResult", 0.3f);
        updateSoundVolume ("PayBribe", 0.8f);
        updateSoundVolume ("PayHospital", 0.15f);
        updateSoundVolume ("PeaceRocketButton", 0.5f);
        updateSoundVolume ("PlacePlayerDesk", 0.5f);
        updateSoundVolume ("PlaceStationFighting", 0.8f);
        updateSoundVolume ("PlaceStationMOBA", 0.6f);
        updateSoundVolume ("PlaceStationRTS", 0.5f);
        updateSoundVolume ("PlayerFired", 0.4f);
        updateSoundVolume ("PlayerPlaceBed", 0.8f);
        updateSoundVolume ("PlayerPlaceChallenge", 0.175f);
        updateSoundVolume ("PlayerPlaceFighting", 0.5f);
        updateSoundVolume ("PlayerPlaceFPS", 0.5f);
        updateSoundVolume ("PlayerPlaceMOBA", 1f);
        updateSoundVolume ("PlayerPlaceRTS", 0.5f);
        updateSoundVolume ("ResultCliff", 0.25f);
        updateSoundVolume ("ResultCops", 0.3f);
        updateSoundVolume ("ResultField", 0.2f);
        updateSoundVolume ("ResultGavel", 0.7f);
        updateSoundVolume ("ResultGrave", 0.4f);
        updateSoundVolume ("ResultJail", 0.4f);
        updateSoundVolume ("ResultRainbow", 0.4f);
        updateSoundVolume ("SurrenderClick", 0.5f);
        updateSoundVolume ("SWATAlert", 0.5f);
        updateSoundVolume ("SWATClick", 0.6f);
        updateSoundVolume ("TitleScreenLoop", 0.2f);
        updateSoundVolume ("TournamentCount", 0.4f);
        updateSoundVolume ("TournamentFail", 0.4f);
        updateSoundVolume ("TournamentFight", 0.7f);
        updateSoundVolume ("TournamentWin", 0.4f);
        updateSoundVolume ("UseChallenge", 0.05f);
        updateSoundVolume ("UseStationFighting", 0.3f);
        updateSoundVolume ("UseStationFPS", 0.35f);
        updateSoundVolume ("UseStationRTS", 0.05f);
	}

	public void init ()
	{
		// Runs after each sound directory loads, and resets every loaded name, including ones from
		// earlier directories, to full volume 1.
		foreach (KeyValuePair<string, AudioClip> pair in SpriteLoader.loader.sounds) {
			soundLevels [pair.Key] = 1f;
		}
	}

	
	// Update is called once per frame
	void Update ()
	{

	}

	public void playSound (string soundName)
	{
		// Music names are gated only by the music switch. Other names are gated by the sound
		// effect switch and a non-empty name. A music name refused here gets no source, so
		// turnOnMusic cannot bring it back later.
		if (isMusic.ContainsKey (soundName)) {
			if (OptionsMenu.controller.isMusicOn == false)
				return;
		} else if (OptionsMenu.controller.isSfxOn == false || soundName.Length < 1) {
			return;
		}
		
		if (!soundsPlaying.ContainsKey (soundName)) {
			// getSound throws for a name that was never loaded.
			AudioClip sound = SpriteLoader.loader.getSound (soundName);
			// The source is added to this GameObject, so it lives as long as this controller.
			AudioSource soundSource = this.gameObject.AddComponent<AudioSource> ();		
			soundSource.clip = sound;
			if (soundLevels.ContainsKey (soundName))
				soundSource.volume = soundLevels [soundName];
			
			
			soundSource.Play ();
			
			if (isMusic.ContainsKey (soundName)) {
				music [soundSource] = soundName;
			}
			
			soundsPlaying [soundName] = soundSource;
        }
        else
        {
			// A source that is still playing is left alone rather than restarted, so repeated
			// calls while it plays have no effect.
			if (!soundsPlaying[soundName].isPlaying) {
				if (soundLevels.ContainsKey (soundName))
				soundsPlaying [soundName].volume = soundLevels [soundName];
				soundsPlaying [soundName].Play ();
			}
        }
    }

	public AudioSource startSound (string soundName, bool loop = false)
	{
		// This uses only the sound effects option, so with effects off even music goes this way:
		// the caller gets a silent source with no clip on this object, which it can still stop.
		if (!OptionsMenu.controller.isSfxOn) {
			return this.gameObject.AddComponent<AudioSource> ();
		} 
		
		AudioClip sound = SpriteLoader.loader.getSound (soundName);
		AudioSource soundSource = this.gameObject.AddComponent<AudioSource> ();		
		soundSource.clip = sound;
		if (soundLevels.ContainsKey (soundName))
			soundSource.volume = soundLevels [soundName];
		
		// Looping applies to startSound sources only; playSound sources keep the AudioSource
		// default of no loop.
		soundSource.loop = loop;
		
		soundSource.Play ();
		
		if (isMusic.ContainsKey (soundName)) {
			// Music started while music is off still plays at volume 0, so a later turnOnMusic can
			// make it audible.
			if (OptionsMenu.controller.isMusicOn == false)
				soundSource.volume = 0f;	
		
			music [soundSource] = soundName;
		}
		
		return soundSource;
	}

	public void stopSound (string soundName)
	{
		// Only reaches sources created by playSound; a source from startSound must be stopped by
		// whatever holds it.
		if (soundsPlaying.ContainsKey (soundName)) {
			soundsPlaying [soundName].Stop ();
		} 		
	}

	public void turnOffMusic ()
	{
		foreach (KeyValuePair<AudioSource, string> pair in music) {
			// Unity's bool test skips sources that have been destroyed but are still keys in the
			// dictionary.
			if (pair.Key) {
				pair.Key.volume = 0;
			}
		}
	}

	public void turnOnMusic ()
	{
        foreach (KeyValuePair<AudioSource, string> pair in music)
        {
            if (pair.Key)
            {
                string soundName = pair.Value;
                // A music name without a level keeps whatever volume it had, which after
                // turnOffMusic is 0.
                if (soundLevels.ContainsKey(soundName))
                {
                    pair.Key.volume = soundLevels[soundName];
                }
            }
        }
    }

	/// <summary>
	/// Example: updateSoundVolume("MenuSelect", 0.5f) after init changes that level from 1 to 0.5.
	/// Sources already playing keep their volume until playSound restarts them or turnOnMusic
	/// applies the new level.
	/// </summary>
	public void updateSoundVolume (string key, float volume, bool _isMusic = false)
	{
		if (_isMusic == true) {
			isMusic [key] = _isMusic;
		}
		if (soundLevels.ContainsKey (key)) {
			soundLevels [key] = volume;	
		} else {
			Debug.Log ("COULD NOT FIND KEY: " + key);
		}
	}
}
