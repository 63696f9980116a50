// Stand-in for Unity's sound: AudioClip (a name and a length, made by the host), AudioSource
// (plays silently; isPlaying follows the clip's length on unscaled time) and AudioListener.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
		public float length { get; private set; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		bool playing;
		double startedAt;

		// From Play until Stop, or until a non-looping clip's length has passed.
		public bool isPlaying
		{
			get { return playing && clip != null && (loop || Engine.realTime - startedAt < clip.length); }
		}

		public void Play() { playing = true; startedAt = Engine.realTime; }
		public void Stop() { playing = false; }
	}

	public static class AudioListener
	{
		public static bool pause { get; set; }
	}
}
