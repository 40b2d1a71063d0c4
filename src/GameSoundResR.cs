/*
 * Plays interface sound effects on two AudioSources added in Start, so a clip on one source does
 * not cut off a clip on the other. Button sounds and the upgrading sound use the first source;
 * back, equip, unlock, upgrade and bullet purchase use the second. Every play method returns at
 * once while GameR.bSound is false. Each call replaces whatever clip its source was playing.
 */
using UnityEngine;

public class GameSoundResR : MonoBehaviour
{
	public static GameSoundResR gameSoundRes;
	public static string d = "Vk";
	public AudioClip button;
	public AudioClip kehuanBtn;
	public AudioClip menuSound;
	public AudioClip upgrade;
	public AudioClip buyBullet;
	public AudioClip back;
	public AudioClip equip;
	public AudioClip unlock;
	public AudioClip upgrading;
	private AudioSource commonAudio;
	private AudioSource commonAudio2;

	/// <summary>
	/// The sources exist only after Start, so calling a play method earlier hits a null source.
	/// </summary>
	void Start ()
	{
		gameSoundRes = this;
		commonAudio = gameObject.AddComponent<AudioSource> ();
		commonAudio.loop = false;
		commonAudio.playOnAwake = false;
		commonAudio.volume = 1;
		commonAudio.rolloffMode = AudioRolloffMode.Linear;
		
		commonAudio2 = gameObject.AddComponent<AudioSource> ();
		commonAudio2.loop = false;
		commonAudio2.playOnAwake = false;
		commonAudio2.volume = 1;
		commonAudio2.rolloffMode = AudioRolloffMode.Linear;
	}

	void Update ()
	{
	
	}

	public void ButtonClick ()
	{
		if (!GameR.bSound) {
			return;
		}
		commonAudio.clip = button;
		commonAudio.Play ();
	}

	public void PlayButtonClick ()
	{
		if (!GameR.bSound) {
			return;
		}
		commonAudio.clip = kehuanBtn;
		commonAudio.Play ();
	}

	public void PlayBack ()
	{
		if (!GameR.bSound) {
			return;
		}
		commonAudio2.clip = back;
		commonAudio2.Play ();
	}

	public void PlayEquip ()
	{
		if (!GameR.bSound) {
			return;
		}
		commonAudio2.clip = equip;
		commonAudio2.Play ();
	}

	public void PlayUnlock ()
	{
		if (!GameR.bSound) {
			return;
		}
		commonAudio2.clip = unlock;
		commonAudio2.Play ();
	}

	public void PlayUpgrading ()
	{
		if (!GameR.bSound) {
			return;
		}
		// Starts only when the first source is idle, so repeated calls do not restart the clip.
		if (!commonAudio.isPlaying) {
			commonAudio.clip = upgrading;
			commonAudio.Play ();
		}
	}

	public void PlayUpgrade ()
	{
		if (!GameR.bSound) {
			return;
		}
		commonAudio2.clip = upgrade;
		commonAudio2.Play ();
		Debug.Log ("PlayUpgrade");
	}

	public void PlayBuyBullet ()
	{
		if (!GameR.bSound) {
			return;
		}
		commonAudio2.clip = buyBullet;
		commonAudio2.Play ();
	}

	void OnDestroy() {
		Debug.Log ("GameSoundResR Destroy");
		// Clears the reference that GameR.Awake stored for this component.
		GameR.gameSoundRes = null;
	}
}
