/*
 * Edits per-cinematic settings kept in dictionaries on Tutorial.controller, always for the
 * cinematic currently chosen in a dropdown. show fills the cinematic and sound dropdowns once,
 * then loads the first cinematic. cinematicChange shows a live preview of that cinematic and
 * copies its duration, sound and text into the inputs. The change handlers write edits straight
 * back into those dictionaries under cinematicID, so cinematicChange must run first to set it.
 * outputEverything dumps every setting to a text file as C# assignment lines.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class CinematicEditor : MonoBehaviour
{
    public Canvas canvas;

    public Transform cinematicHolder;
    public Dropdown cinematicDropdown;
    public Dropdown sceneDropdown;
    public Dropdown soundDropdown;
    public InputField durationInput;
    public InputField textInput;

    private GameObject currentCinematic;
    private Tutorial.CinematicID cinematicID;

    private bool generated = false;
    /// <summary>
    /// Maps a sound name to its option index in soundDropdown. Numbering starts at 1 because
    /// soundChange treats choice 0 as "no sound".
    /// </summary>
    private Dictionary<string, int> soundIndexes = new Dictionary<string, int>();

	private void Update()
    {
        
    }

    public void playScene()
    {
        close();
    }

    public void cinematicChange(int choice)
    {
        // Turns the option text back into the enum. This works because show builds each option's
        // text from the enum's ToString. Text that is not an enum name makes Enum.Parse throw.
        cinematicID = (Tutorial.CinematicID)System.Enum.Parse(typeof(Tutorial.CinematicID), cinematicDropdown.options[choice].text);
        GameObject cinematicPrefab = Tutorial.controller.cinematics[cinematicID];
        Destroy(currentCinematic);
        // worldPositionStays is false, so the prefab keeps its own local layout under
        // cinematicHolder.
        currentCinematic = Instantiate(cinematicPrefab, cinematicHolder, false);
        currentCinematic.SetActive(true);

        // Every cinematic needs an entry in cinematicDurations; the indexer throws
        // KeyNotFoundException otherwise.
        durationInput.text = Tutorial.controller.cinematicDurations[cinematicID].ToString();

        if (Tutorial.controller.cinematicSounds.ContainsKey(cinematicID))
        {
            soundDropdown.value = soundIndexes[Tutorial.controller.cinematicSounds[cinematicID]];
        }
        else
        {
            soundDropdown.value = 0;
        }

        if (Tutorial.controller.cinematicTexts.ContainsKey(cinematicID))
        {
            textInput.text = Tutorial.controller.cinematicTexts[cinematicID];
        }
        else
        {
            textInput.text = string.Empty;
        }
    }

    public void soundChange(int choice)
    {
        // Choice 0 removes the entry, so the cinematic has no sound rather than an empty name.
        if(choice > 0)
        {
            Tutorial.controller.cinematicSounds[cinematicID] = soundDropdown.options[choice].text;
        }
        else
        {
            Tutorial.controller.cinematicSounds.Remove(cinematicID);
        }
    }

    public void durationChange(string duration)
    {
        float tempDuration = 0f;
        // Unparsable text is ignored and the stored duration is kept.
        if (float.TryParse(duration, out tempDuration))
        {
            Tutorial.controller.cinematicDurations[cinematicID] = tempDuration;
        }
    }

    public void textChange(string txt)
    {
        Tutorial.controller.cinematicTexts[cinematicID] = txt;
    }

    public void outputEverything()
    {
        string filepath = "CinematicData.txt";
        // Creating and closing the file first makes sure it exists, empty, before the writer opens
        // it. The relative path resolves against the process working directory.
        FileStream filestream = File.Create(filepath);
        filestream.Close();
        using (StreamWriter outputFile = new StreamWriter(filepath))
        {
            foreach (KeyValuePair<Tutorial.CinematicID,GameObject> kvp in Tutorial.controller.cinematics)
            {
                string duration = "0";

                duration = Tutorial.controller.cinematicDurations[kvp.Key].ToString();

                // For a cinematic whose duration is 2.5, this produces a line of the form
                // cinematicDurations[CinematicID.<name>] = 2.5;
                string durationline = "cinematicDurations[CinematicID." + kvp.Key.ToString() + "] = " + duration + ";";
                outputFile.WriteLine(durationline);

                if (Tutorial.controller.cinematicSounds.ContainsKey(kvp.Key))
                {
                    string sound = Tutorial.controller.cinematicSounds[kvp.Key];
                    string soundline = "cinematicSounds[CinematicID." + kvp.Key.ToString() + "] = \"" + sound + "\";";
                    outputFile.WriteLine(soundline);
                }

                if (Tutorial.controller.cinematicTexts.ContainsKey(kvp.Key))
                {
                    string txt = Tutorial.controller.cinematicTexts[kvp.Key];
                    string textline = "cinematicTexts[CinematicID." + kvp.Key.ToString() + "] = \"" + txt + "\";";
                    outputFile.WriteLine(textline);
                }
            }
        }
    }

    public void close()
    {
        canvas.enabled = false;
    }

    public void show()
    {
        // The generated flag stops repeated show calls from appending the same options again.
        if (!generated)
        {
            foreach (KeyValuePair<Tutorial.CinematicID, GameObject> kvp in Tutorial.controller.cinematics)
            {
                cinematicDropdown.options.Add(new Dropdown.OptionData() { text = kvp.Key.ToString() });
            }
            int i = 1;
            foreach (KeyValuePair<string, AudioClip> kvp in SpriteLoader.loader.sounds)
            {
                soundIndexes[kvp.Key] = i;
                soundDropdown.options.Add(new Dropdown.OptionData() { text = kvp.Key });
                i += 1;
            }
            generated = true;
        }
        // Loads the first option into the editor; the dropdown's own value is not changed here.
        cinematicChange(0);
        canvas.enabled = true;
    }
}
