/*
 * Drives a character's body, mouth and optional eyebrow animators through an integer "state"
 * parameter and plays random clips on timers. Start schedules PlayAudioRandom, which schedules
 * Default, which resets the states and schedules PlayAudioRandom again, forming an idle loop.
 * Smile cancels pending timers and rejoins the loop through Default two seconds later.
 */
using UnityEngine;

public class CharControl : MonoBehaviour {
	public AudioClip[] audio_smile = null;
	public AudioClip[] audio_random = null;

	public Animator MouthAni;
	public Animator Eyebrow;
	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes its maximum, so the first idle clip always comes after 5
		// seconds.
		Invoke ("PlayAudioRandom", Random.Range(5,6));
	}
	void Update(){

	}
	public void Smile(){
		// Play anmimation
		// Cancel audio random and a pending Default
		CancelInvoke ("PlayAudioRandom");
		CancelInvoke ("Default");
		this.GetComponent<Animator>().SetInteger ("state", 1);
		PlayAudioSmile ();
		MouthAni.SetInteger ("state", 1);
		if (Eyebrow != null) {
			Eyebrow.SetInteger ("state", 0);
		}
		Invoke ("Default", 2);
	}

	void PlayAudioSmile(){
		audio.Stop ();
		int rand = Random.Range (0, audio_smile.Length);
		// The clip plays only when IsSound is stored as 0, which is also what GetInt returns when
		// the key is absent.
		if (PlayerPrefs.GetInt ("IsSound") == 0 && audio_smile[rand]!=null) {
			audio.clip = audio_smile[rand];
			audio.volume = 1.0f;
			audio.loop = false;
			audio.Play ();
		}
	}
	void PlayAudioRandom(){
		GetComponent<Animator> ().SetInteger ("state", 2);
		int rand = Random.Range (0, audio_random.Length);
		if (PlayerPrefs.GetInt ("IsSound") == 0 && audio_random [rand]!=null) {
			audio.clip = audio_random [rand];
			audio.volume = 1.0f;
			audio.loop = false;
			audio.Play ();
		}
		Invoke ("Default", 1);
	}
	public void Default(){
		this.GetComponent<Animator> ().SetInteger ("state", 0);
		audio.Stop ();
		if (Eyebrow != null) {
			Eyebrow.SetInteger ("state", 0);
		}
		MouthAni.SetInteger ("state", 0);
		// The next idle clip comes after 5 or 6 seconds.
		Invoke ("PlayAudioRandom",Random.Range(5,7));
	}

	public void Sad(){
		PlayAudioSmile ();
		MouthAni.SetInteger ("state", 3);
		if (Eyebrow != null) {
			Eyebrow.SetInteger ("state", 1);
		}
	}
}
