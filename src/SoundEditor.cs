/*
 * In-game panel for tuning sound volumes. A dropdown picks a loaded sound, and a slider and a text
 * field edit its level in SoundController. The current levels can be written out to a text file.
 * Edits apply to currentSound, which stays empty until a sound is chosen.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.IO;

public class SoundEditor : MonoBehaviour
{
	public static SoundEditor controller;
	public Canvas canvas;
	public Dropdown dropdown;
	public Slider slider;
	public InputField inputField;
	public Text text;
	string currentSound = string.Empty;

	void Awake ()
	{	
		if (controller == null) {
			controller = this;
		} else { 
			Destroy (this.gameObject);
		}
	}

	public void openOrClose ()
	{
		if (canvas.enabled) {
			canvas.enabled = false;
		} else {
			// The options are filled afresh every time the editor opens.
			dropdown.options.Clear ();
			foreach (KeyValuePair<string, AudioClip> pair in SpriteLoader.loader.sounds) {
				dropdown.options.Add (new Dropdown.OptionData (pair.Key));
			}
			// Entry 0 is shown and selected, so its volume can be edited at once.
			soundChange (0);
			canvas.enabled = !canvas.enabled;
		}
	}
	// Use this for initialization
	void Start ()
	{

	}

	public void soundChange (int choice)
	{
		currentSound = dropdown.options [choice].text;
		// Reads the level directly, which throws for a name missing from soundLevels; init gives
		// every loaded sound an entry.
		float volume = SoundController.controller.soundLevels [currentSound];
		slider.value = volume;
		inputField.text = volume.ToString ();
	}

	public void setValues (int index)
	{
		Debug.Log ("Set value for " + dropdown.options [index].text);
		float volume = SoundController.controller.soundLevels [dropdown.options [index].text];
		slider.value = volume;
		inputField.text = volume.ToString ();
	}

	public void updateSlider (float volume)
	{
		if (currentSound.Length > 0) {
			inputField.text = volume.ToString ();
			SoundController.controller.updateSoundVolume (currentSound, volume);
		}
	}

	public void updateInputField (string volumes)
	{
		if (currentSound.Length > 0) {
			float volume;
			// The volumes argument is not used. The text is read from inputField, and text that
			// does not parse as a float is ignored.
			string value = inputField.text;
			if (float.TryParse (value, out volume)) {
				slider.value = volume;
				SoundController.controller.updateSoundVolume (currentSound, volume);
			}

		}
	}

	public void outputEverything ()
	{
		// This is a relative path, so the file lands in the process's working directory and any
		// earlier file there is replaced.
		string filePath = "SoundVolumes.txt";
		File.Create (filePath).Close ();
		using (StreamWriter writer = new StreamWriter(filePath)) {
			foreach (KeyValuePair<string, float> pair in SoundController.controller.soundLevels) {
				// Each line is an updateSoundVolume call in the same form as
				// SoundController.Start. A level of 0.35 is written as 0.35f, with a dot as the
				// decimal separator in every locale.
				string toWrite = "updateSoundVolume(\"" + pair.Key + "\", " + pair.Value.ToString (System.Globalization.CultureInfo.InvariantCulture) + "f);";
				writer.WriteLine (toWrite);
			}
		}
	}

	public void testSound ()
	{
		SoundController.controller.playSound (currentSound);
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
