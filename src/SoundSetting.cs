/*
 * Shows a music on or off sprite that matches the stored IsSound preference. Setting flips the
 * preference: 1 means off and 0 means on. It also stops or resumes the background music on the
 * object named "BG".
 */
using UnityEngine;

public class SoundSetting : MonoBehaviour {
	public Sprite sprite_music;
	public Sprite sprite_nomusic;
	private SpriteRenderer render;
	
	void Start () {
	  render = GetComponent<SpriteRenderer>();
	  // An unset preference reads as 0, so sound starts enabled.
	  if(PlayerPrefs.GetInt("IsSound") == 0){
	     render.sprite = sprite_music;
	   }else{
		 render.sprite = sprite_nomusic;	
	   }
	}
	
	private void Update () {
	
	}
	
	private void Setting(){
       if(PlayerPrefs.GetInt("IsSound") == 0){
		   render.sprite = sprite_nomusic;
		   PlayerPrefs.SetInt("IsSound", 1);
		   // Looks the object up by name so the call only happens when the object named "BG" is
		   // present in the scene. GetComponent<Sound> on that object is expected to succeed.
		   if(GameObject.Find("BG") != null){
		     GameObject.Find("BG").GetComponent<Sound>().TurnoffSoundBG();
		   }
	   }else{
		   render.sprite = sprite_music;
		   PlayerPrefs.SetInt("IsSound", 0);
		   if(GameObject.Find("BG") != null){
		     GameObject.Find("BG").GetComponent<Sound>().PlayAudioBG();
		   }
	   }
	}
}
