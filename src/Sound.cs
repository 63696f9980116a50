/*
 * Works as a persistent audio object. It survives scene loads, plays an intro clip, and after 5
 * seconds starts the background music and loads the "Home" scene. While it exists, every unpaused
 * left click spawns the touch particle at the clicked world point. Other scripts use it to play,
 * switch or stop the background track.
 */
using UnityEngine;

/// <summary>
/// Sound.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class Sound : MonoBehaviour {
	//Background
	public AudioSource audioBG;
	/// <summary>
	/// Background tracks selected by SetMusicBG using an index.
	/// </summary>
	public AudioClip[] soundBG;
	//touch
	public AudioSource audioTouch;
	public AudioSource audio_NPT;
	public GameObject particlesTouch;
	/// <summary>
	/// Starts at 0, so SetMusicBG(0) does nothing until a different index has been set.
	/// </summary>
	private int currentIndex;
	
	private void Awake () {
		// Keeping this object across scenes lets the background music keep playing after the level
		// change in NextScreen.
		DontDestroyOnLoad(gameObject);
	}

    void Start()
    {
		if(PlayerPrefs.GetInt("IsSound") == 0 && audio_NPT != null){
			audio_NPT.Play();
		}
		Invoke("NextScreen", 5f);
    }
	
	private void NextScreen(){
		PlayAudioBG();
		Application.LoadLevel("Home");
	}
	
	private void Update () {	
		if(Time.timeScale == 0){
			return;
		}
		if(Input.GetMouseButtonDown(0)){
			// ScreenToWorldPoint depends on Camera.main, and the particle is placed at z 0 so it
			// stays in the 2D plane.
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(particlesTouch != null){
				Instantiate(particlesTouch, new Vector3( pos.x, pos.y, 0), Quaternion.identity);
			}
		}
	}
	
	/// <summary>
	/// Plaies the audio BG.
	/// </summary>
	public void PlayAudioBG(){
       if(PlayerPrefs.GetInt("IsSound") == 0 && audioBG != null){
            audioBG.Play();
        }
	}
	
    /// <summary>
    ///  play sound touch
    /// </summary>
	public void PlaySoundTouch(){
		if(PlayerPrefs.GetInt("IsSound") == 0 && audioTouch != null){
			if(!audioTouch.isPlaying)
			  audioTouch.Play();
		}
	}
	
	/// <summary>
	/// Sets the music BG.
	/// </summary>
	public void SetMusicBG(int index){
		// Asking for the track already selected neither restarts it nor reassigns the clip.
		if(currentIndex != index){
		 currentIndex = index;
	     audioBG.clip = soundBG[index];
		 if(PlayerPrefs.GetInt("IsSound") == 0 && audioBG != null){
            audioBG.Play();
          }
		}
	}
	
	/// <summary>
	/// Turnoffs the sound BG.
	/// </summary>
   public void TurnoffSoundBG(){
      // Stopping does not depend on the IsSound setting, so SoundSetting can silence the music
      // right after turning sound off.
      if(audioBG != null)
	     audioBG.Stop();
	}
}
