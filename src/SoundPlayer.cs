/*
 * Plays up to two named sound effects from one object, each through its own AudioSource that is
 * created the first time that sound plays. Both play methods skip playback when effects are off in
 * the options, or when the game is paused and playWhileGamePaused is false. stopSound halts
 * whichever sources exist so far.
 */
using UnityEngine;

public class SoundPlayer : MonoBehaviour {
  public string soundName;
  public string soundName2;

  private AudioSource audioSource;
  private AudioSource audioSource2;

  public bool playWhileGamePaused = true;

  private void playSound() {
    if (OptionsMenu.controller.isSfxOn == false ||
       (GameController.controller.gamePaused && playWhileGamePaused == false)) {
      return;
    }

    // The source is built once, so the clip and the volume from soundLevels are read only on the
    // first play; later changes to either are not picked up. A name missing from soundLevels keeps
    // the default volume.
    if(audioSource == null) {
      AudioClip audioClip = SpriteLoader.loader.getSound(soundName);
      audioSource = gameObject.AddComponent<AudioSource>();
      audioSource.clip = audioClip;

      if (SoundController.controller.soundLevels.ContainsKey(soundName)) {
        audioSource.volume = SoundController.controller.soundLevels[soundName];
      }
    }

    audioSource.Play();
  }

  private void playSound2() {
    if (OptionsMenu.controller.isSfxOn == false ||
       (GameController.controller.gamePaused && playWhileGamePaused == false)) {
      return;
    }

    // Same lazy setup as playSound, but for soundName2, in a separate source so both sounds can
    // play at once.
    if(audioSource2 == null) {
      AudioClip audioClip = SpriteLoader.loader.getSound(soundName2);
      audioSource2 = gameObject.AddComponent<AudioSource>();
      audioSource2.clip = audioClip;

      if (SoundController.controller.soundLevels.ContainsKey(soundName2)) {
        audioSource2.volume = SoundController.controller.soundLevels[soundName2];
      }
    }

    audioSource2.Play();
  }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

  /// <summary>
  /// Sources that have never been created are skipped, so this is harmless before any sound has
  /// played.
  /// </summary>
  void stopSound() {
    if(audioSource != null) {
      audioSource.Stop();
    }

    if(audioSource2 != null) {
      audioSource2.Stop();
    }
  }
}
