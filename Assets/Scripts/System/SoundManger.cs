/*
 * Exposes the game's audio sources through a static instance and swaps between menu and in-game
 * music.
 */
using UnityEngine;

public class SoundManger : MonoBehaviour {

	public static SoundManger instance;

	public AudioSource warnningAudio;
	public AudioSource NPCdeadAudio;
	public AudioSource bestAudio;
	public AudioSource panelAudio;
	public AudioSource buttonAudio;
	public AudioSource BgSound;
	public AudioSource MenuSound;

	void Awake() {
		if (instance == null) {
			instance = this;
		}
	}

	/// <summary>
	/// Stopping the other track first keeps only one music source playing.
	/// </summary>
	public void PlayMenu() {
		BgSound.Stop();
		MenuSound.Play();
	}

	public void PlayBg() {
		MenuSound.Stop();
		BgSound.Play();
	}
}
