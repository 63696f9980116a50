/*
 * Plays one-shot or looping effect clips through the single AudioSource on this object. Each
 * PlayAudio method assigns its clip, sets full volume and a loop flag, and plays it, so it
 * replaces whatever was playing. Most methods do nothing while IsSound is non-zero (sound off) or
 * their clip is unassigned. The start clip plays automatically in Start.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundEffect : MonoBehaviour {
	public AudioClip audio_start;
	public bool LoopSoundStart;
	public AudioClip audio_Finish;
	public AudioClip audio_showChecklist;
	public AudioClip audio_xanuoc;
	public AudioClip audio_Cap;
	public AudioClip audio_star1;
	public AudioClip audio_star2;
	public AudioClip audio_eat;
	public AudioClip audio_drink;
	public AudioClip audio_CapSucess;
	/// <summary>
	/// The pool that PlayAudioFinishAction picks from at random.
	/// </summary>
	public AudioClip[] audio_DoneAction;
	public bool ShowBanner;

	private void Awake () {

	}
	
	/// <summary>
	/// Unlike the other play methods, this one ignores the IsSound setting and does not check a
	/// null clip.
	/// </summary>
	public void PlayAudioStep(AudioClip a, bool loop){
		audio.clip = a;
		audio.volume = 1.0f;
		audio.loop = loop;
		audio.Play();
	}
	
	private void Start () {
		PlayAudioStart();
	}
	
	
	private void Update () {
	}

	/// <summary>
    ///  audios the start.
    /// </summary>
    public void PlayAudioStart(){
       if(PlayerPrefs.GetInt("IsSound") == 0 && audio_start != null){
		   audio.clip = audio_start;
		   audio.volume = 1.0f;
		   // The inspector flag LoopSoundStart decides whether the start clip repeats until
		   // something replaces it or stops it.
		   if(LoopSoundStart){
		     audio.loop = true;
		   }else{
			audio.loop = false; 
		   }	
		   audio.Play();
	   }
	}
   
   /// <summary>
   /// Plaies the audio star1.
   /// </summary>
   public void PlayAudioStar1(){
       if(PlayerPrefs.GetInt("IsSound") == 0 && audio_star1 != null){
		   audio.clip = audio_star1;
		   audio.volume = 1.0f;
		   audio.loop = false;
		   audio.Play();
	   }
	}
	/// <summary>
	/// Plaies the audio star2.
	/// </summary>
   public void PlayAudioStar2(){
       if(PlayerPrefs.GetInt("IsSound") == 0 && audio_star2 != null){
		   audio.clip = audio_star2;
		   audio.volume = 1.0f;
		   audio.loop = false;
		   audio.Play();
	   }
	}
	
	
	/// <summary>
	/// Plaies the audio cap.
	/// </summary>
    public void PlayAudioCap(){
       if(PlayerPrefs.GetInt("IsSound") == 0 && audio_Cap != null){
		   audio.clip = audio_Cap;
		   audio.volume = 1.0f;
		   audio.loop = false;
		   audio.Play();
	   }
	}
	
	/// <summary>
	/// Plaies the audio eat.
	/// </summary>
	public void PlayAudioEat(){
       if(PlayerPrefs.GetInt("IsSound") == 0 && audio_eat != null){
		   audio.clip = audio_eat;
		   audio.volume = 1.0f;
		   // Eating, drinking and the xanuoc clip loop, so they keep playing until StopAudioEffect
		   // is called or another clip replaces them.
		   audio.loop = true;
		   audio.Play();
	   }
	}
	
	/// <summary>
	/// Plaies the audio drink.
	/// </summary>
	public void PlayAudioDrink(){
       if(PlayerPrefs.GetInt("IsSound") == 0 && audio_drink != null){
		   audio.clip = audio_drink;
		   audio.volume = 1.0f;
		   audio.loop = true;
		   audio.Play();
	   }
	}
	
	/// <summary>
	///  Plaies the audio xanuoc.
	/// </summary>
	public void PlayAudioXanuoc(){
       if(PlayerPrefs.GetInt("IsSound") == 0 && audio_xanuoc != null){
		   audio.clip = audio_xanuoc;
		   audio.volume = 1.0f;
		   audio.loop = true;
		   audio.Play();
	   }
	}
	
	/// <summary>
	/// Plaies the audio capsucess.
	/// </summary>
    public void PlayAudioCapSucess(){
       if(PlayerPrefs.GetInt("IsSound") == 0 && audio_CapSucess != null){
		   audio.clip = audio_CapSucess;
		   audio.volume = 1.0f;
		   audio.loop = false;
		   audio.Play();
	   }
	}
	
	/// <summary>
	/// Plaies the audio finish.
	/// </summary>
    public void PlayAudioFinishScreen(){
       if(PlayerPrefs.GetInt("IsSound") == 0 && audio_Finish != null){
		   audio.clip = audio_Finish;
		   audio.volume = 1.0f;
		   audio.loop = false;
		   audio.Play();
	   }
	}
	
	public void PlayAudioShowChecklist(){
       if(PlayerPrefs.GetInt("IsSound") == 0 && audio_showChecklist != null){
		   audio.clip = audio_showChecklist;
		   audio.volume = 1.0f;
		   audio.loop = false;
		   audio.Play();
	   }
	}
	
	public void PlayAudioFinishAction(){
		// Random.Range with ints excludes the upper bound, so a pool of 3 clips yields 0, 1 or 2.
		int index = Random.Range(0, audio_DoneAction.Length);
		    // Skipped while the AudioSource is busy, so a finish sound never interrupts a clip
		    // that is already playing, such as a looping one.
		    if(PlayerPrefs.GetInt("IsSound") == 0 && audio_DoneAction[index] != null && !audio.isPlaying){
		   audio.clip = audio_DoneAction[index];
		   audio.volume = 1.0f;
		   audio.loop = false;
		   audio.Play();
		}
	}
	
	/// <summary>
	/// Stops the audio effect.
	/// </summary>
	public void StopAudioEffect(){
		// Stops whatever is playing on the shared source, whatever the IsSound setting.
		audio.Stop();
	}
}
