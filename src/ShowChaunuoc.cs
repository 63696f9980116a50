/*
 * Plays an action when the object is clicked, then finishes it 5 seconds later. After that delay
 * it shows the water group, plays a random finish sound, spawns the done effect at the action's
 * position, destroys the action object and activates the next item. Disabling the collider on
 * click stops a second click from starting the sequence again.
 */
using UnityEngine;

public class ShowChaunuoc : MonoBehaviour {
  public GameObject PlayAction;
  public EffDoneAction effManager;
  public SoundEffect SoundPlay;
  public ActiveToPlay NextItem;
  public GameObject myHelp;
  public GameObject GrWater;

	private void Start () {
	
	}
	
	private void Update () {
	
	}
	
	private void OnMouseDown(){
		// A time scale of 0 means the game is paused, so clicks are ignored.
		if(Time.timeScale == 0){
			return;
		}
		GetComponent<Animator>().enabled = false;
		myHelp.SetActive(false);
		collider2D.enabled = false;
	    PlayAction.SetActive(true);
		Invoke("Done", 5);
	}
	
	private void Done(){
		GrWater.SetActive(true);
		SoundPlay.PlayAudioFinishAction();
		effManager.CreatEff(PlayAction.transform);
	    // Done runs only once, because the collider is off after the first click, so PlayAction is
	    // not used again after it is destroyed.
	    Destroy(PlayAction);
	    NextItem.Active();
	}
}
