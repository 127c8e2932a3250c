/*
 * Plays the game's clips (one per SOUND_CLIP) on a given transform. Effects play only while
 * soundON, which is kept in PlayerPrefs under a key of its own; music plays at musicobjvolume and
 * setVolume changes the playing music. The first instance survives scene loads; later copies
 * destroy themselves.
 */
using UnityEngine;

public class MySound : MonoBehaviour {

	public static MySound SharedInstance;
	public static float musicobjvolume = 1;
	static AudioSource music;
	public AudioClip[] clips;
	public bool soundON = true;
	public bool musicON = true;

	void Awake () {
		if (SharedInstance != null && SharedInstance != this) {
			Destroy(gameObject);
			return;
		}
		SharedInstance = this;
		DontDestroyOnLoad(gameObject);
		soundON = PlayerPrefs.GetInt("SoundEffectsOn", 1) == 1;
	}

	public void setSoundMode (bool on) {
		soundON = on;
		PlayerPrefs.SetInt("SoundEffectsOn", on ? 1 : 0);
	}

	public static void playSound (SOUND_CLIP clip, Transform where, bool loop) {
		if (SharedInstance.soundON)
			Play(clip, where, loop, 1);
	}

	public static void playMusic (SOUND_CLIP clip, Transform where, bool loop) {
		music = Play(clip, where, loop, musicobjvolume);
	}

	public static void setVolume (float volume) {
		SharedInstance.musicON = volume > 0;
		if (music != null)
			music.volume = volume;
	}

	static AudioSource Play (SOUND_CLIP clip, Transform where, bool loop, float volume) {
		AudioSource source = where.GetComponent<AudioSource>();
		if (source == null)
			source = where.gameObject.AddComponent<AudioSource>();
		source.clip = SharedInstance.clips[(int)clip];
		source.loop = loop;
		source.volume = volume;
		source.Play();
		return source;
	}
}
