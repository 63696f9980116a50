/*
 * While the object is held down, shows the water effect and loops the xanuoc clip, provided sound
 * is on. Releasing it hides the effect and stops the AudioSource.
 */
using UnityEngine;

public class Voisen : MonoBehaviour {
	public AudioClip audio_xanuoc;
	public GameObject effWater;

	private void Start () {

	}
	
	private void Update () {
	
	}
	
	private void ActiveVoisen(){
		GetComponent<GetLocalPosToUseDrap>().GetLocal();
		GetComponent<ActiveToPlay>().Active();
	}
	
	private void OnMouseDown(){
		if(Time.timeScale == 0){
			return;
		}
		effWater.SetActive(true);
		PlayAudio();
	}
	
	private void OnMouseUp(){
		effWater.SetActive(false);
		// The stop happens even when sound is off.
		audio.Stop();
	}
	
	public void PlayAudio(){
       if(PlayerPrefs.GetInt("IsSound") == 0 && audio_xanuoc != null){
		   audio.clip = audio_xanuoc;
		   audio.volume = 1.0f;
		   audio.loop = true;
		   audio.Play();
	   }
	}
}
