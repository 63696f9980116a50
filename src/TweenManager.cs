/*
 * Moves its object between a default local position, recorded in Awake, and posNew with HOTween,
 * taking TimeMove seconds. The bool passed to either move decides whether the object is destroyed
 * when that tween completes. Moving back also plays a move-back sound.
 */
using UnityEngine;
using Holoville.HOTween;


[RequireComponent(typeof(AudioSource))]
public class TweenManager : MonoBehaviour {
	public Vector3 posNew;
	private Vector3 posDf;
	public float TimeMove;
	public EaseType easeType;
	public AudioClip audio_moveback; 
	private bool destroy;

	private void Awake () {
     // Recorded in Awake so the default is the scene position before any tween moves the object.
     posDf = transform.localPosition;
	}
	
	private void Start () {

	}
	
	private void Update () {
	}
	
	public void PlaySoundMoveBackEffect(){
		if(PlayerPrefs.GetInt("IsSound") == 0 && audio_moveback != null){
		    audio.clip = audio_moveback;
		    audio.volume = 1.0f;
		    audio.loop = false;
		    audio.Play();
	   }
	}
	
	
	/// <summary>
	/// Moves to new position.
	/// </summary>
	public void MoveToNewPosition(bool des){
		// Stored in a field because Kill reads it only when the tween finishes. A later call
		// overwrites it.
		destroy = des;
		// The easeType from the inspector applies only to this forward move; the move back uses
		// HOTween's default ease.
		TweenParms par = new TweenParms().Prop("localPosition", posNew).Ease(easeType);
		HOTween.To(transform, TimeMove , par).ApplyCallback(CallbackType.OnComplete, Kill);
    }
   
   public void MoveBackPositionDefault(bool des){
	PlaySoundMoveBackEffect();
	destroy = des;
    TweenParms par = new TweenParms().Prop("localPosition", posDf);
    HOTween.To(transform, TimeMove, par).ApplyCallback(CallbackType.OnComplete, Kill);
   }
   
   private void Kill(){
		if(destroy){
		   Destroy(gameObject);
		}
	}
   
   /// <summary>
   /// Snaps to the default at once without tweening; a running tween is not stopped here.
   /// </summary>
   public void SetPositionDefault(){
	  transform.localPosition = posDf;
	}
}
