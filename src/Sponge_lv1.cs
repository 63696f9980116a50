/*
 * A drag item that cleans a target. While the sponge overlaps Target, it plays the cleaning sound
 * and fades the cleanser out and the bubbles in. When Bubbles.FadeIn reports true, it finishes the
 * step: the character smiles, the cleanser is destroyed, the drag item stops and returns home, the
 * done effect and a finish sound play, and the next item is activated.
 */
using UnityEngine;

public class Sponge_lv1 : MonoBehaviour {
	public Collider2D Target;
	public SoundEffect SoundPlay;
	public EffDoneAction effManger;
	public BubblesFaceManager Cleanser;
	public BubblesFaceManager Bubbles;
	public AudioClip audioClean;
	public ActiveToPlay NextItem;
	public CharControl Char;
	
	void Start () {
	
	}
	
	void Update () {
		
	}
	
	/// <summary>
	/// Runs on every physics step of the overlap, so the fades advance only while the sponge is
	/// held on the target.
	/// </summary>
	private void OnTriggerStay2D(Collider2D other){
		if(other.Equals(Target)){
		   PlayAudioClean();
		   Cleanser.FadeOut();
		   if(Bubbles.FadeIn()){
			 Char.Smile();
		     // Destroying the cleanser here matters because Cleanser.FadeOut is called at the
		     // start of every later overlap step.
		     Destroy(Cleanser.gameObject);	
			 // Stops the drag and snaps the item back to its default position without the move
			 // effect.
			 GetComponent<DrapItem>().StopMove(true);
			 GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
		     effManger.CreatEff(Target.transform);
		     SoundPlay.PlayAudioFinishAction();
		     NextItem.Active();
		  }
	  }
	}
	
	private void PlayAudioClean(){
      // Starts the clip only when nothing is playing, so the many overlap callbacks don't restart
      // it each step.
      if(PlayerPrefs.GetInt("IsSound") == 0 && audioClean != null && !audio.isPlaying){
		   audio.clip = audioClean;
		   audio.volume = 1.0f;
		   audio.loop = false;
		   audio.Play();
	   }
	
	}
}
