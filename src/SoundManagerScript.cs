using UnityEngine;

/// <summary>
/// Plays the game's sounds by name through the AudioSource on this object: "MM" the main menu's
/// music, "SS" the selection screens' music, "BtnClick" a button's click over the music.
/// </summary>
public class SoundManagerScript : MonoBehaviour
{
	public AudioClip MainMenuMusic;
	public AudioClip SelectionMusic;
	public AudioClip ButtonClick;
	private AudioSource audioSource;

	void Awake()
	{
		audioSource = GetComponent<AudioSource>();
	}

	public void SoundToPlay(string name)
	{
		switch (name)
		{
			case "MM":
				audioSource.clip = MainMenuMusic;
				audioSource.Play();
				break;
			case "SS":
				audioSource.clip = SelectionMusic;
				audioSource.Play();
				break;
			case "BtnClick":
				audioSource.PlayOneShot(ButtonClick);
				break;
		}
	}
}
