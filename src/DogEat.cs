/*
 * One step of a feeding sequence. A click plays this object's eating animation (state 3) while the
 * head's Animator and HeadDog script are paused; five seconds later Done spawns a clone of
 * NPCCloneOJ if one is set, sends the food object back through its TweenManager, plays the finish
 * sound and effect and restores the head, and one second after that NextItem is activated.
 */
using UnityEngine;

public class DogEat : MonoBehaviour {

	public GameObject Head;
	public GameObject myhelp;
	public ActiveToPlay NextItem;
	
	public SoundEffect SoundPlay;	
	public EffDoneAction EffManager;
	public AudioClip audioeat;
	
    public GameObject Thucan;
    public GameObject NPCCloneOJ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void PlayAudio()
	{
		// Sound plays only when the IsSound pref is 0, which is also what a missing key returns; a
		// clip already playing is not interrupted.
		if(PlayerPrefs.GetInt("IsSound") == 0)
		{
			if(audioeat != null)
			{
				if(!audio.isPlaying)
				{
					audio.clip = audioeat;
					audio.volume = 1;
					audio.loop = false;
					audio.Play();
				}
			}			
		}
	}
	
	void OnMouseDown(){
		// Clicks are ignored while the game is paused through a timeScale of 0.
		if(Time.timeScale == 0)
			{ return;}
		
		// Turning the collider off stops the sequence from restarting during its five seconds;
		// nothing here turns it back on.
		collider2D.enabled = false;
		myhelp.SetActive(false);
		Head.GetComponent<Animator>().enabled = false;
		Head.GetComponent<HeadDog>().enabled = false;
		GetComponent<Animator>().SetInteger("state",3);
		
		Invoke("Done",5f);
		
	}
    void Done()
    {
		if(NPCCloneOJ != null) {
			GameObject npc = (GameObject)Instantiate(NPCCloneOJ, NPCCloneOJ.transform.position, Quaternion.identity);
			npc.SetActive(true);	
		}
		
		Thucan.GetComponent<TweenManager>().MoveBackPositionDefault(true);
		
		SoundPlay.PlayAudioFinishAction();
		EffManager.CreatEff(transform);
		
		GetComponent<Animator>().SetInteger("state",0);	
		Head.GetComponent<Animator>().enabled = true;
		Head.GetComponent<HeadDog>().enabled = true;
		Invoke("Next",1f);
    }

    void Next()
    {
        NextItem.Active();
    }

}
