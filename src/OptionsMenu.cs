/*
 * Options menu singleton that persists across scenes. It stores music, sound-effect and language
 * settings as JSON in options.settings under Application.dataPath. Start loads the settings and
 * offers higher resolutions only when the display lists them. It also matches the dropdown and
 * cursor size to the current width. Resolution choices only set the target size and cursor; Update
 * applies them and steps down one dropdown entry if the screen still mismatches after an attempt.
 * Saving is deferred through Invoke, and saveFinished and loadFinished update the save panel
 * afterwards.
 */
using UnityEngine.UI;
using UnityEngine;
using System.IO;

public class OptionsMenu : MonoBehaviour {

    /// <summary>
    /// Kept alive with DontDestroyOnLoad; later duplicates destroy themselves.
    /// </summary>
    public static OptionsMenu controller;

    public LoadUI loadUI;
    public Twitch twitchUI;

    public Canvas canvas;

    public bool isSfxOn = true;
    public bool isMusicOn = true;
    public Dropdown resDropdown;

    public Dropdown lanDropdown;

    public bool isOpen = false;
    public GameObject saveLoadObj;
    public Text saveLoadText;
    public GameObject saveLoadButton;
    public GameObject musicOn;
    public GameObject musicOff;
    public GameObject sfxOn;
    public GameObject sfxOff;
    public GameObject fullScreen;
    public GameObject windowed;

    public GameObject loadLocked;

    /// <summary>
    /// Defaults only; Start replaces them with the actual screen size.
    /// </summary>
    int width = 1280;
    int height = 720;
    bool isFullscreen;

    bool waitingToQuit = false;
    Resolution res;

    /// <summary>
    /// Defaults: English, sound effects on, music on.
    /// </summary>
    public Settings settings = new Settings(Language.Languages.English, true, true);
    [System.Serializable]
    public struct Settings
    {
        public Language.Languages language;
        public bool m_musicOn;
        public bool m_sfxOn;
        /// <summary>
        /// The parameter order is language, sfx, music, while the field order is music before sfx.
        /// </summary>
        public Settings(Language.Languages _language, bool _sfxOn, bool _musicOn)
        {
            language = _language;
            m_musicOn = _musicOn;
            m_sfxOn = _sfxOn;
        }
    }

    /// <summary>
    /// loadSettings runs first so toggles and language are set before resolution handling. Entries
    /// are appended only for exact sizes the display lists. setRes and setResolution map indices
    /// 0–4 to 640x360, 1280x720, 1920x1080, 2560x1440 and 3840x2160.
    /// </summary>
    void Start () {

        loadSettings();

        width = Screen.width;
        height = Screen.height;

        res = Screen.currentResolution;

        if (supportsResolution(1920, 1080))
        {
            resDropdown.options.Add(new Dropdown.OptionData()
            {
                text = "1920x1080"
            });
        }

        if (supportsResolution(2560, 1440))
        {
            resDropdown.options.Add(new Dropdown.OptionData()
            {
                text = "2560x1440"
            });
        }

        if (supportsResolution(3840, 2160))
        {
            resDropdown.options.Add(new Dropdown.OptionData()
            {
                text = "3840x2160"
            });
        }

        // For listed widths the cursor size is width / 40 (640→16 … 3840→96). Any other width
        // shows entry 1 with cursor 32 but does not change the actual resolution.
        if (width == 640) {
            CursorController.controller.setCursorSize(16);
            resDropdown.value = 0;
        } else if (width == 1280) {
            CursorController.controller.setCursorSize(32);
            resDropdown.value = 1;
        } else if (width == 1920) {
            CursorController.controller.setCursorSize(48);
            resDropdown.value = 2;
        } else if (width == 2560) {
            CursorController.controller.setCursorSize(64);
            resDropdown.value = 3;
        }
        else if (width == 3840)
        {
            CursorController.controller.setCursorSize(96);
            resDropdown.value = 4;
        } else {
            CursorController.controller.setCursorSize(32);
            resDropdown.value = 1;
        }

        // Only the fullscreen case swaps the buttons; otherwise they keep their scene state.
        isFullscreen = Screen.fullScreen;

        if (isFullscreen)
        {
            fullScreen.SetActive(true);
            windowed.SetActive(false);
        }
    }

    /// <summary>
    /// Matches width and height exactly against Screen.resolutions and ignores refresh rate. The
    /// loop variable shadows the res field.
    /// </summary>
    private bool supportsResolution(int w, int h) {

        Resolution[] resolutions = Screen.resolutions;

        foreach (Resolution res in resolutions)
        {
            if (res.width == w && res.height == h) {
                return true;
            }
        }

        return false;
    }

    void Awake()
    {
        if (controller == null)
        {
            DontDestroyOnLoad(gameObject);
            controller = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }
   

    /// <summary>
    /// Overwrites the file with the whole struct. It runs after every audio or language change but
    /// not after resolution changes, and file errors are not caught.
    /// </summary>
    public void saveSettings()
    {
        File.WriteAllText(Application.dataPath + "/options.settings", JsonUtility.ToJson(settings));
    }

    /// <summary>
    /// A missing file keeps the current settings, which are the defaults at startup. The loaded
    /// values are then mirrored into the flags and toggle buttons. Texts are set up before the
    /// language is applied.
    /// </summary>
    public void loadSettings()
    {
        string path = Application.dataPath + "/options.settings";

        if (File.Exists(path))
        {
            try
            {
                settings = JsonUtility.FromJson<Settings>(File.ReadAllText(path));
            }
            catch (System.ArgumentException)
            {
                // unreadable settings files keep the defaults
            }
        }

        isMusicOn = settings.m_musicOn;
        isSfxOn = settings.m_sfxOn;
        if (settings.m_musicOn)
        {
            musicOn.SetActive(true);
            musicOff.SetActive(false);
        }
        else {
            musicOff.SetActive(true);
            musicOn.SetActive(false);
        }

        if (settings.m_sfxOn)
        {
            sfxOn.SetActive(true);
            sfxOff.SetActive(false);
        }
        else
        {
            sfxOff.SetActive(true);
            sfxOn.SetActive(false);
        }

        Language.setupTexts();
        Language.setLanguage(settings.language);
        // Assumes the dropdown lists languages in enum order.
        lanDropdown.value = (int)settings.language;
    }

    /// <summary>
    /// loadLocked is activated whenever GameController.controller exists.
    /// </summary>
    public void show()
    {
        if (GameController.controller != null)
        {
            loadLocked.SetActive(true);
        }

        isOpen = true;

        SoundController.controller.playSound("MenuOpen");
        canvas.enabled = true;
    }

    /// <summary>
    /// Silent version of close; it calls hide rather than close on loadUI and twitchUI.
    /// </summary>
    public void hide() {

        isOpen = false;

        loadUI.hide();
        twitchUI.hide();
        canvas.enabled = false;
    }

    public void close() {

        SoundController.controller.playSound("MenuClose");

        isOpen = false;

        loadUI.close();
        twitchUI.close();
        canvas.enabled = false;

    }

    /// <summary>
    /// Each toggle plays the select sound, swaps its button pair, updates both the flag and
    /// settings, then saves. Only the music toggles also call SoundController; the SFX toggles just
    /// record the choice.
    /// </summary>
    public void setMusicOn() {

        SoundController.controller.playSound("MenuSelect");

        musicOn.SetActive(true);
        musicOff.SetActive(false);
        isMusicOn = true;
        settings.m_musicOn = true;

        SoundController.controller.turnOnMusic();

        saveSettings();

    }

    public void setMusicOff() {
        SoundController.controller.playSound("MenuSelect");

        musicOff.SetActive(true);
        musicOn.SetActive(false);
        isMusicOn = false;
        settings.m_musicOn = false;

        SoundController.controller.turnOffMusic();

        saveSettings();

    }

    public void setSFXOn() {

        SoundController.controller.playSound("MenuSelect");

        sfxOn.SetActive(true);
        sfxOff.SetActive(false);
        isSfxOn = true;
        settings.m_sfxOn = true;

        saveSettings();
    }

    public void setSFXOff() {
        SoundController.controller.playSound("MenuSelect");

        sfxOff.SetActive(true);
        sfxOn.SetActive(false);
        isSfxOn = false;
        settings.m_sfxOn = false;

        saveSettings();
    }

    /// <summary>
    /// Applies immediately at the stored width and height.
    /// </summary>
    public void setFullScreen() {
        SoundController.controller.playSound("MenuSelect");

        fullScreen.SetActive(true);
        windowed.SetActive(false);

        isFullscreen = true;
        Screen.SetResolution(width, height, true);
    }

    public void setWindowed() {
        SoundController.controller.playSound("MenuSelect");

        fullScreen.SetActive(false);
        windowed.SetActive(true);

        isFullscreen = false;
        Screen.SetResolution(width, height, false);
    }

    /// <summary>
    /// Fallback state for Update: didJustChangeRes marks a pending change, chosenRes is the
    /// attempted index, triedSettingRes marks one SetResolution attempt, and isResOk is set once
    /// the size matches.
    /// </summary>
    bool didJustChangeRes = false;
    int chosenRes;
    bool isResOk = false;
    bool triedSettingRes = false;
    /// <summary>
    /// Reads the dropdown and sets only the target size and cursor; Update applies it. Indices
    /// outside 0–4 leave the size unchanged.
    /// </summary>
    public void setResolution() {

       
       int resValue = resDropdown.value;

        didJustChangeRes = true;
        isResOk = false;
        chosenRes = resValue;

        switch (resValue)
        {
            case 0:
                width = 640;
                height = 360;
                CursorController.controller.setCursorSize(16);
                break;
            case 1:
                width = 1280;
                height = 720;
                CursorController.controller.setCursorSize(32);
                break;
            case 2:
                width = 1920;
                height = 1080;
                CursorController.controller.setCursorSize(48);
                break;
            case 3:
                width = 2560;
                height = 1440;
                CursorController.controller.setCursorSize(64);
                break;
            case 4:
                width = 3840;
                height = 2160;
                CursorController.controller.setCursorSize(96);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Same mapping for an explicit index and used by Update's fallback. Example: index 3 failing
    /// leads to setRes(2), which is 1920x1080. Index 0 failing passes -1, which hits default and
    /// keeps the size.
    /// </summary>
    public void setRes(int selected) {

        didJustChangeRes = true;
        chosenRes = selected;

        switch (selected)
        {
            case 0:
                width = 640;
                height = 360;
                CursorController.controller.setCursorSize(16);
                break;
            case 1:
                width = 1280;
                height = 720;
                CursorController.controller.setCursorSize(32);
                break;
            case 2:
                width = 1920;
                height = 1080;
                CursorController.controller.setCursorSize(48);
                break;
            case 3:
                width = 2560;
                height = 1440;
                CursorController.controller.setCursorSize(64);
                break;
            case 4:
                width = 3840;
                height = 2160;
                CursorController.controller.setCursorSize(96);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Casts the index to the enum, syncs the dropdown, applies the language and saves.
    /// </summary>
    public void setLanguage(int index) {
        SoundController.controller.playSound("MenuSelect");

        Language.Languages selectedLanguage = (Language.Languages)index;

        lanDropdown.value = index;
        Language.setLanguage(selectedLanguage);

        settings.language = selectedLanguage;
        saveSettings();
    }

    public void setMusicVolume() {

    }

    public void setAudioVolume() {

    }

    public void hideSaveLoadObj() {
        saveLoadObj.SetActive(false);
    }

    /// <summary>
    /// With a negative SaveLoad.loadedIndex it returns after the sound. Otherwise it shows
    /// "SAVING..." and hides the button, then runs realSave 0.1 s later in scaled time.
    /// </summary>
    public void saveGame() {

        SoundController.controller.playSound("MenuSelect");

        if (SaveLoad.loadedIndex < 0) {
            return;
        }
        
        saveLoadText.text = "SAVING...";
        saveLoadObj.SetActive(true);
        saveLoadButton.SetActive(false);

        Invoke("realSave", 0.1f);
    }



    // Update is called once per frame
    void Update () {

        // fallback for when a resolution doesn't work and crashes the game
        if (width != Screen.width && height != Screen.height) {

            // Both width and height must differ. The first mismatched frame after a change applies
            // the size and marks it tried. If it still mismatches afterwards, the next lower
            // dropdown entry is chosen, and the frame after applies it.
            if (didJustChangeRes) {
                if (triedSettingRes && isResOk == false) {
                    setRes(chosenRes - 1);
                    triedSettingRes = false;
                } else {
                    Screen.SetResolution(width, height, isFullscreen);
                    res = Screen.currentResolution;
                    triedSettingRes = true;
                }

            } else
            {

                // Outside a pending change, any mismatch simply reapplies the stored size every
                // frame.
                Screen.SetResolution(width, height, isFullscreen);
                res = Screen.currentResolution;
            }

        }
        else {
            // Reached when either dimension matches. Example: width equal but height different
            // counts as success and clears the fallback state.
            isResOk = true;
            didJustChangeRes = false;
            triedSettingRes = false;
        }

    }

    /// <summary>
    /// Invoked by name from saveGame, so renaming it breaks that call.
    /// </summary>
    void realSave() {
        SaveLoad.Save();
    }

    /// <summary>
    /// Shows "GAME SAVED!", restores the button and notifies GameController.
    /// </summary>
    public void saveFinished() {

        if (waitingToQuit) {
            Invoke("actuallyQuitGame", 1f);
        }

        saveLoadText.text = "GAME SAVED!";
        saveLoadButton.SetActive(true);

        GameController.controller.saveFinished();
    }

    void realLoad() {

    }

    /// <summary>
    /// Hides the save panel, closes the menu with its close sound and hides the loading screen.
    /// </summary>
    public void loadFinished() {

        saveLoadObj.SetActive(false);

        close();

        LoadingScreen.controller.hide();
    }

    /// <summary>
    /// Passes actuallyQuitGame to AlertUI as the confirm callback; the game quits only when it
    /// receives true.
    /// </summary>
    public void quitGame() {
        AlertUI.controller.showConfirm("Are you sure you want to quit?\nUnsaved data will be lost.", actuallyQuitGame);
    }

    public void actuallyQuitGame(bool quit) {
        if (quit)
        {
            Application.Quit();
        }
    }
}
