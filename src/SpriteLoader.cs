/*
 * Loads sprites, textures, fonts and audio clips from the configured Resources folders at Start
 * into name-keyed dictionaries, and serves them by name. Sprite sheets enter only through
 * addSheet. The first instance survives scene loads and acts as the shared loader. Loading sounds
 * also has SoundController set up their levels, so that controller must already have run Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpriteLoader : MonoBehaviour
{
	public static SpriteLoader loader;
	Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite> ();
	Dictionary<string, Texture> textures = new Dictionary<string, Texture> ();
	Dictionary<string, Font> fonts = new Dictionary<string, Font> ();
	public Dictionary<string, AudioClip> sounds = new Dictionary<string, AudioClip> ();
	public List<string> spriteDirectories = new List<string> ();
	public List<string> textureDirectories = new List<string> ();
	public List<string> fontDirectories = new List<string> ();
	public List<string> soundDirectories = new List<string> ();
	public Dictionary<string, Sprite[]> sheets = new Dictionary<string, Sprite[]>();

	void Awake ()
	{	
		if (loader == null) {
			DontDestroyOnLoad (this.gameObject);
			loader = this;

		} else { 
			Destroy (this.gameObject);
		}
	}

	void Start () 
	{
		foreach (string directory in spriteDirectories) {
			loadSprites (directory);
		}

		foreach (string directory in textureDirectories) {
			loadTextures (directory);
		}

		foreach (string directory in fontDirectories) {
			loadFonts (directory);
		}
		
		foreach (string directory in soundDirectories) {
			loadSounds (directory);
		}
	}

	public bool hasSheet(string sheet)
	{
		if (sheets.ContainsKey(sheet))
			return true;

		return false;
	}

	/// <summary>
	/// Throws for an unknown sheet; check hasSheet first.
	/// </summary>
	public Sprite[] getSheet(string sheet)
	{
		return sheets[sheet];
	}

	public void addSheet(string sheet, Sprite[] sprites)
	{
		// Uses indexer assignment, so a sheet with the same name is replaced instead of throwing.
		sheets[sheet] = sprites;
	}

	void loadSprites (string directory)
	{
		Sprite[] objectSprites = Resources.LoadAll<Sprite> (directory);
		
		foreach (Sprite currentSprite in objectSprites) {
			// Add throws if two assets share a name, even across directories, and that stops the
			// rest of Start.
			sprites.Add (currentSprite.name, currentSprite);
		}
	}

	void loadTextures (string directory)
	{
		Texture[] txts = Resources.LoadAll<Texture> (directory);
		
		foreach (Texture currentTexture in txts) {
			textures.Add (currentTexture.name, currentTexture);
		}
	}

	void loadFonts (string directory)
	{
		Font[] fnts = Resources.LoadAll<Font> (directory);
		
		foreach (Font currentFont in fnts) {
			fonts.Add (currentFont.name, currentFont);
		}
	}

	void loadSounds (string directory)
	{
		AudioClip[] clips = Resources.LoadAll<AudioClip> (directory);

		foreach (AudioClip currentSound in clips) {
			sounds.Add (currentSound.name, currentSound);
		}
		// Runs once per sound directory. SoundController.controller must already be set, or this
		// throws.
		SoundController.controller.init ();
	}
	
	/// <summary>
	/// A missing name is logged and returns null, unlike getTexture, getFont and getSound, which
	/// throw KeyNotFoundException.
	/// </summary>
	public Sprite getSprite (string spriteName)
	{
		if (sprites.ContainsKey (spriteName)) {
			return sprites [spriteName];
		} 		
		Debug.LogError (spriteName + " not found in SpriteLoader");
		return null;
	}

	public Texture getTexture (string texName)
	{
		return (textures [texName]);
	}

	public Font getFont (string fontName)
	{
		return (fonts [fontName]);
	}
	
	public AudioClip getSound (string soundName)
	{
		return (sounds [soundName]);
	}

	void printSprites ()
	{
		foreach (KeyValuePair<string,Sprite> item in sprites) {
			Debug.Log ("" + item.Key + ": " + item.Value);			
		}
	}
}
