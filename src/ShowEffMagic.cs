/*
 * A click plays a star sound, hides the help marker and shows the magic effect. The collider is
 * turned off, so only one click counts. Five seconds later the finish screen is triggered.
 */
using UnityEngine;

public class ShowEffMagic : MonoBehaviour {
  public GameObject effMagic;
  public FinishScreen finishSc;
  public GameObject myHelp;
  public AudioClip audioeff;

	private void Start () {
	
	}
	
	private void Update () {
	
	}
	
	private void PlayAudioStar(){
       // An IsSound value of 0 means sound is on. The isPlaying check means a clip already playing
       // is never cut off; the click is silent in that case.
       if(PlayerPrefs.GetInt("IsSound") == 0 && audioeff != null && !audio.isPlaying){
		   audio.clip = audioeff;
		   audio.volume = 1.0f;
		   audio.loop = false;
		   audio.Play();
	   }
	}
	
	private void OnMouseDown(){
		if(Time.timeScale == 0){
			return;
		}
		PlayAudioStar();
		collider2D.enabled = false;
		myHelp.SetActive(false);
		effMagic.SetActive(true);
		Invoke("Done", 5);
	}
	
	private void Done(){
		finishSc.Finish();
	}
}
