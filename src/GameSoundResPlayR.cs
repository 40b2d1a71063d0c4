/*
 * Plays win or lost on one non-looping AudioSource that Start adds, so both calls rely on Start
 * having run; they return silently while GameR.bSound is false.
 */
using UnityEngine;

/// <summary>
/// Sounds of the play scene.
/// </summary>
public class GameSoundResPlayR : MonoBehaviour
{
	public AudioClip win;
	public AudioClip lost;
	private AudioSource commonAudio;

	void Start ()
	{
		commonAudio = gameObject.AddComponent<AudioSource> ();
		commonAudio.loop = false;
		commonAudio.playOnAwake = false;
		commonAudio.volume = 1;
		commonAudio.rolloffMode = AudioRolloffMode.Linear;
	}

	public void PlayWin ()
	{
		if (!GameR.bSound) {
			return;
		}
		commonAudio.clip = win;
		commonAudio.Play ();
	}

	public void PlayLost ()
	{
		if (!GameR.bSound) {
			return;
		}
		commonAudio.clip = lost;
		commonAudio.Play ();
	}
}
