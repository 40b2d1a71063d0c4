// Stand-in for the Unity engine's audio (AudioClip, AudioSource): no sound is made; Play prints
// the clip's name, and the source plays for the clip's length.
namespace UnityEngine
{
	public enum AudioRolloffMode
	{
		Logarithmic,
		Linear
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop = false;
		public bool playOnAwake = true;
		public float volume = 1f;
		public AudioRolloffMode rolloffMode = AudioRolloffMode.Logarithmic;
		float playedAt = float.NegativeInfinity;

		public bool isPlaying {
			get {
				return clip != null && Time.time < playedAt + clip.length;
			}
		}

		public void Play ()
		{
			playedAt = Time.time;
			Debug.Log ("Play " + clip.name);
		}
	}
}
